// Stand-in for the RapidConnect Datawire host (First Data): reads the GMF request inside the Datawire envelope and
// answers a GMF response for it, from the card and amount it is sent and the authorizations it has approved before.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;
using Firstdata.RapidConnect.Datawire.Xml;

namespace Gateways
{
    public class Datawire
    {
        static readonly XNamespace Gmf = "com/firstdata/Merchant/gmfV2.08";

        class Txn { public string Type, Amount, RespCode, AuthID; }
        readonly List<Txn> seen = new List<Txn>();

        public string Handle(string body)
        {
            Request req = (Request)new XmlSerializer(typeof(Request)).Deserialize(new StringReader(body));
            Response resp = new Response { Version = "3", Status = new StatusType { StatusCode = "OK" } };
            // Any non-empty DID and Auth pass here, and no client is looked up, unlike the real
            // Datawire service, which refuses a DID it has not registered.
            if (req.ReqClientID == null || string.IsNullOrEmpty(req.ReqClientID.DID) || string.IsNullOrEmpty(req.ReqClientID.Auth))
                resp.Status = new StatusType { StatusCode = "AuthenticationError", Value = "unknown DID or Auth" };
            else if (req.Transaction == null || req.Transaction.ServiceID != "160")
                resp.Status = new StatusType { StatusCode = "UnknownServiceID", Value = "unknown ServiceID" };
            else
            {
                resp.RespClientID = new RespClientIDType { DID = req.ReqClientID.DID, ClientRef = req.ReqClientID.ClientRef };
                resp.TransactionResponse = new TransactionResponseType
                {
                    ReturnCode = "000",
                    Payload = new PayloadType { Encoding = PayloadTypeEncoding.xml_escape, Value = Answer(req.Transaction.Payload.Value) },
                };
            }
            StringWriter sw = new StringWriter();
            new XmlSerializer(typeof(Response)).Serialize(sw, resp);
            return sw.ToString();
        }

        /// <summary>The GMF reply to one GMF request: XxxRequest gets XxxResponse with its CommonGrp and a RespGrp.</summary>
        string Answer(string gmfRequest)
        {
            XElement request = XDocument.Parse(gmfRequest).Root.Elements().First();
            XElement common = request.Element(Gmf + "CommonGrp");
            XElement card = request.Element(Gmf + "CardGrp");
            Txn txn = new Txn { Type = (string)common.Element(Gmf + "TxnType"), Amount = (string)common.Element(Gmf + "TxnAmt") };
            string text;
            DateTime? expiry = Expiry(card);
            string origAuth = (string)request.Element(Gmf + "OrigAuthGrp")?.Element(Gmf + "OrigAuthID");
            // Only the expiry date decides the answer here, plus a matching earlier approval for a
            // Completion. The card number and amount are never checked, so any card with a valid
            // future expiry is approved, where a real host asks the card issuer and can decline.
            if (expiry == null)
            { txn.RespCode = "100"; text = "INVALID EXPIRY"; }
            else if (expiry < DateTime.Today)
            { txn.RespCode = "101"; text = "EXPIRED CARD"; }
            else if (txn.Type == "Completion" && !seen.Any(t => t.Type == "Authorization" && t.RespCode == "000" && t.AuthID == origAuth))
            { txn.RespCode = "100"; text = "NO ORIGINAL AUTH"; }
            else
            { txn.RespCode = "000"; text = "APPROVAL"; txn.AuthID = (seen.Count + 1).ToString("D6"); }
            seen.Add(txn);
            Console.WriteLine("datawire " + txn.Type + " " + txn.Amount + " -> " + txn.RespCode + " " + text + " " + txn.AuthID);

            XElement respGrp = new XElement(Gmf + "RespGrp", new XElement(Gmf + "RespCode", txn.RespCode));
            if (txn.AuthID != null) respGrp.Add(new XElement(Gmf + "AuthID", txn.AuthID));
            respGrp.Add(new XElement(Gmf + "AddtlRespData", text));
            string kind = request.Name.LocalName.Replace("Request", "Response");
            return new XElement(Gmf + "GMF", new XElement(Gmf + kind, common, respGrp)).ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>The last day the card is valid: keyed CardExpiryDate (YYYYMMDD, YYYYMM or YYMM), or YYMM after '=' in Track2Data.</summary>
        static DateTime? Expiry(XElement card)
        {
            string date = (string)card?.Element(Gmf + "CardExpiryDate");
            string track = (string)card?.Element(Gmf + "Track2Data");
            if (date == null && track != null && track.IndexOf('=') >= 0)
                date = new string(track.Substring(track.IndexOf('=') + 1).Take(4).ToArray());
            DateTime d;
            if (date == null) return null;
            if (date.Length == 8 && DateTime.TryParseExact(date, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
            if ((date.Length == 6 && DateTime.TryParseExact(date, "yyyyMM", CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                || (date.Length == 4 && DateTime.TryParseExact("20" + date, "yyyyMM", CultureInfo.InvariantCulture, DateTimeStyles.None, out d)))
                return d.AddMonths(1).AddDays(-1);
            return null;
        }
    }
}
