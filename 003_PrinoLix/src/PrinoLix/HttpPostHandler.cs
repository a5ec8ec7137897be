/*
 * Wraps a GMF request string in a Datawire XML envelope, posts it over HTTP, and returns the GMF
 * reply text. SendMessage builds the Request from the payload, fixed service and version values,
 * and client identity fields taken from CardInfo. It serializes the Request, posts it
 * synchronously to cardInfo.DatawireURL, and deserializes the reply into a Response. It then
 * returns the payload along with the Datawire status code and return code through its out
 * parameters.
 */
using System;
using System.Net;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Firstdata.RapidConnect.Datawire.Xml;

namespace PrinoLix
{
    public class HttpPostHandler
    {
        private string Guid_Value;
        public string strGUID
        {
            get { return Guid_Value; }
            set { Guid_Value = value; }
        }

        public HttpPostHandler()
        {
        }

        public string SendMessage(string gmfRequest, CardInfo cardInfo, out string strStatusCode, out string strReturnCode)
        {
            string stringOutData = "";
            Request requestData = new Request(); // TransType 
            TransactionType transactionData = new TransactionType();
            PayloadType payloadData = new PayloadType();
            // With xml_escape, the GMF markup travels as escaped text inside Payload, and
            // XmlSerializer escapes it when the envelope is written.
            payloadData.Encoding = PayloadTypeEncoding.xml_escape;
            payloadData.Value = gmfRequest;
            transactionData.Payload = payloadData;
            transactionData.ServiceID = "160";
            requestData.Transaction = transactionData;

            ReqClientIDType reqClient = new ReqClientIDType();
            reqClient.App = "RAPIDCONNECTVXN";
            // GroupID and MerchantID are joined with no separator, and only the terminal ID
            // follows a "|". For example, "G1", "M1" and "T1" give "G1M1|T1".
            reqClient.Auth = cardInfo.GroupID + cardInfo.MerchantID + "|" + cardInfo.TerminalID;
            reqClient.ClientRef = cardInfo.ClientRef;
            reqClient.DID = cardInfo.DatawireID;

            requestData.ReqClientID = reqClient;
            // Timeout is sent in its default ToString form, with no unit conversion.
            requestData.ClientTimeout = cardInfo.Timeout.ToString();
            requestData.Version = "3";
            string XMLString = null;

            //Obtain XML form Request class instance
            MemoryStream MemStream = new MemoryStream();
            XmlSerializer XMLSerializer = new XmlSerializer(requestData.GetType());
            XmlTextWriter XMLWriter = new XmlTextWriter(MemStream, Encoding.UTF8);

            XMLSerializer.Serialize(XMLWriter, requestData);
            MemStream = (MemoryStream)XMLWriter.BaseStream;
            //Get the string 
            UTF8Encoding utf8encoder = new UTF8Encoding();
            XMLString = utf8encoder.GetString(MemStream.ToArray());
            
            //Post message to Datawire
            string url = cardInfo.DatawireURL;
            WebRequest req = WebRequest.Create(url);
            req.Method = "POST";
            // The body is encoded once into bytes so that ContentLength counts bytes rather than
            // characters, which matters when the text contains multi-byte UTF-8 characters.
            byte[] sentData = Encoding.UTF8.GetBytes(XMLString);
            req.ContentType = "text/xml";
            req.ContentLength = sentData.Length;

            /** Set the user agent for logging on Datawire server **/
            ((HttpWebRequest)req).UserAgent = cardInfo.AppName + "_" + cardInfo.AppVersionNum;
            // The request body must be fully written and the stream closed before GetResponse is
            // called. GetResponse throws a WebException on HTTP error statuses, so the out
            // parameters are never set in that case.
            Stream sendStream = req.GetRequestStream();
            sendStream.Write(sentData, 0, sentData.Length);
            sendStream.Close();

            WebResponse res = req.GetResponse();
            sendStream = res.GetResponseStream();
            StreamReader sr = new StreamReader(sendStream);
            //Returns the datawire response
            string responseMessage = sr.ReadToEnd();
            sr.Close();
            sendStream.Close();
            res.Close();

            //Deserialize Datawire response to Datawire response object
            Response dwResp = new Response();
            XmlSerializer parser = new XmlSerializer(dwResp.GetType());
            StringReader tr = new StringReader(responseMessage);
            XmlTextReader xr = new XmlTextReader(tr);
            // A null XmlResolver stops the reader from fetching external DTDs or entities
            // referenced by the response.
            xr.XmlResolver = null;
            Response dwResponse = (Response)parser.Deserialize(xr);

            // Both out parameters start as "" so they are assigned on every path that returns
            // normally, even when the reply lacks a status.
            strStatusCode = "";
            strReturnCode = "";
            if (dwResponse != null && dwResponse.Status != null && dwResponse.Status.StatusCode != null)
                strStatusCode = dwResponse.Status.StatusCode;

            if (dwResponse != null && dwResponse.Status != null && dwResponse.Status.StatusCode != null)
            {
                //Do not parse Status.StatusDesc for "ok". It is not reliable
                // Only an OK reply carries a GMF payload; any other status returns "" and the
                // caller reads strStatusCode. XmlSerializer has already unescaped the payload text.
                if (dwResponse.Status.StatusCode.Equals("OK", StringComparison.CurrentCultureIgnoreCase))
                    {
                    // ReturnCode is read only when a TransactionResponse exists; a missing Payload
                    // still leaves the returned text as "".
                    if (dwResponse.TransactionResponse != null)
                    {
                        strReturnCode = dwResponse.TransactionResponse.ReturnCode;
                        if (dwResponse.TransactionResponse.Payload != null)
                            stringOutData = dwResponse.TransactionResponse.Payload.Value;
                    }
                }
            }
            return stringOutData;
        }
    }
}
