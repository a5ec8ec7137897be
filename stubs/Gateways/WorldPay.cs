// Stand-in for the WorldPay (PrismPay "MPTransProcess") SOAP transaction service, rpc/encoded: answers processCCAuth, processCCPost,
// processVoid and processCredit from the request, keeping the orders it has approved (an order is voided, posted or credited by its
// historyid and orderid; one it has not seen is refused).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Gateways
{
    public class WorldPay
    {
        public static readonly XNamespace SoapEnv = "http://schemas.xmlsoap.org/soap/envelope/", Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        static readonly XNamespace SoapEnc = "http://schemas.xmlsoap.org/soap/encoding/", Service = "https://trans.worldpay.us/Web/services/TransactionService",
            Types = "urn:MPTransProcess";

        class Entry { public string OrderId, HistoryId, Kind, Card; public float Amount; public bool Voided; }
        readonly List<Entry> seen = new List<Entry>();
        int history = 1000, orders = 5000;

        public string Handle(string body)
        {
            XElement call = XDocument.Parse(body).Root.Element(SoapEnv + "Body").Elements().First();
            XElement arg = call.Elements().First();
            string href = (string)arg.Attribute("href");
            if (href != null)
                arg = call.Parent.Elements().First(e => (string)e.Attribute("id") == href.TrimStart('#'));
            Func<string, string> f = name => (string)arg.Elements().FirstOrDefault(e => e.Name.LocalName == name);
            float amount = float.Parse(f("amount") ?? "0", CultureInfo.InvariantCulture);
            Entry orig = seen.LastOrDefault(e => e.HistoryId == f("historyid") && (string.IsNullOrEmpty(f("orderid")) || e.OrderId == f("orderid")));
            Entry entry = new Entry { Kind = call.Name.LocalName, Amount = amount };
            string refusal = null;
            switch (entry.Kind)
            {
                case "processCCAuth":
                    entry.Card = string.IsNullOrEmpty(f("ccnum")) ? new string((f("track2") ?? "").TrimStart(';').TakeWhile(char.IsDigit).ToArray()) : f("ccnum");
                    // Only a card number shorter than 12 digits is refused here, with no Luhn,
                    // expiry or funds check, whereas a live authorization can be declined by the
                    // issuer.
                    if (entry.Card.Length < 12) refusal = "NO CARD NUMBER";
                    else entry.OrderId = (++orders).ToString();
                    break;
                case "processCCPost":
                    if (orig == null || orig.Kind != "processCCAuth" || orig.Voided) refusal = "NO AUTHORIZATION FOR THIS ORDER";
                    break;
                case "processVoid":
                    if (orig == null || orig.Voided) refusal = "NO SUCH TRANSACTION";
                    else { orig.Voided = true; entry.Amount = orig.Amount; }
                    break;
                case "processCredit":
                    orig = seen.LastOrDefault(e => e.OrderId == f("orderid") && !e.Voided);
                    if (orig == null) refusal = "UNKNOWN ORDER";
                    break;
                default:
                    throw new NotSupportedException(entry.Kind);
            }
            if (orig != null) { entry.OrderId = orig.OrderId; entry.Card = orig.Card; }
            if (refusal == null) { entry.HistoryId = (++history).ToString(); seen.Add(entry); }
            Console.WriteLine("worldpay " + entry.Kind + " " + amount + " -> " + (refusal ?? "approved " + entry.OrderId + "/" + entry.HistoryId));

            XElement result = new XElement("multiRef", new XAttribute("id", "id0"), new XAttribute(SoapEnc + "root", 0),
                new XAttribute(Xsi + "type", "ns2:ProcessResult"), new XAttribute(XNamespace.Xmlns + "ns2", Types.NamespaceName),
                Typed("status", "string", refusal == null ? "Approved" : "Declined"),
                Typed("result", "string", refusal ?? "APPROVED"),
                Typed("total", "float", refusal == null ? entry.Amount.ToString(CultureInfo.InvariantCulture) : "0"),
                Typed("transdate", "dateTime", DateTime.Now.ToString("s")),
                Typed("duplicate", "int", "0"), Typed("partialapproval", "int", "0"),
                Typed("acctid", "string", f("acctid")), Typed("subid", "string", f("subid")),
                Typed("merchantordernumber", "string", f("merchantordernumber")));
            // The authcode is the history id padded to six digits, so the first approval after
            // start-up gives history 1001 and authcode 001001; a live approval carries the code
            // the card issuer returned.
            if (refusal == null)
                result.Add(Typed("historyid", "string", entry.HistoryId), Typed("orderid", "string", entry.OrderId),
                    Typed("authcode", "string", entry.HistoryId.PadLeft(6, '0')), Typed("paytype", "string", Precidia.Brand(entry.Card)),
                    Typed("last4digits", "string", entry.Card.Substring(Math.Max(0, entry.Card.Length - 4))));
            return Envelope(new XAttribute(SoapEnv + "encodingStyle", SoapEnc.NamespaceName),
                new XElement(Service + (entry.Kind + "Response"), new XAttribute(XNamespace.Xmlns + "ns1", Service.NamespaceName),
                    new XElement(entry.Kind + "Return", new XAttribute("href", "#id0"))),
                result);
        }

        static XElement Typed(string name, string type, string value)
        {
            return value == null ? null : new XElement(name, new XAttribute(Xsi + "type", "xsd:" + type), value);
        }

        /// <summary>A SOAP 1.1 envelope around the given body content.</summary>
        public static string Envelope(params object[] body)
        {
            return new XElement(SoapEnv + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", SoapEnv.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "xsi", Xsi.NamespaceName), new XAttribute(XNamespace.Xmlns + "xsd", "http://www.w3.org/2001/XMLSchema"),
                new XAttribute(XNamespace.Xmlns + "soapenc", SoapEnc.NamespaceName),
                new XElement(SoapEnv + "Body", body)).ToString(SaveOptions.DisableFormatting);
        }
    }
}
