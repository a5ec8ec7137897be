// Stand-in for the RapidConnect Datawire transport XML binding (Request/Response envelope around a GMF payload),
// serialised as on the wire: namespace http://securetransport.dw/rcservice/xml.
using System.Xml.Serialization;

namespace Firstdata.RapidConnect.Datawire.Xml
{
    [XmlType(Namespace = Ns.Rc)]
    [XmlRoot(Namespace = Ns.Rc, IsNullable = false)]
    public class Request
    {
        public ReqClientIDType ReqClientID;
        public TransactionType Transaction;
        [XmlAttribute] public string Version;
        [XmlAttribute] public string ClientTimeout;
    }

    [XmlType(Namespace = Ns.Rc)]
    public class ReqClientIDType
    {
        public string DID;
        public string App;
        public string Auth;
        public string ClientRef;
    }

    [XmlType(Namespace = Ns.Rc)]
    public class TransactionType
    {
        public string ServiceID;
        public PayloadType Payload;
    }

    [XmlType(Namespace = Ns.Rc)]
    public class PayloadType
    {
        [XmlAttribute] public PayloadTypeEncoding Encoding;
        [XmlText] public string Value;
    }

    [XmlType(Namespace = Ns.Rc)]
    public enum PayloadTypeEncoding
    {
        [XmlEnum("xml_escape")] xml_escape,
        [XmlEnum("cdata")] cdata,
    }

    [XmlType(Namespace = Ns.Rc)]
    [XmlRoot(Namespace = Ns.Rc, IsNullable = false)]
    public class Response
    {
        public RespClientIDType RespClientID;
        public StatusType Status;
        public TransactionResponseType TransactionResponse;
        [XmlAttribute] public string Version;
    }

    [XmlType(Namespace = Ns.Rc)]
    public class RespClientIDType
    {
        public string DID;
        public string ClientRef;
    }

    [XmlType(Namespace = Ns.Rc)]
    public class StatusType
    {
        [XmlAttribute] public string StatusCode;
        [XmlText] public string Value;
    }

    [XmlType(Namespace = Ns.Rc)]
    public class TransactionResponseType
    {
        public string ReturnCode;
        public PayloadType Payload;
    }

    static class Ns
    {
        public const string Rc = "http://securetransport.dw/rcservice/xml";
    }
}
