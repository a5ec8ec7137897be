// Stand-in for the Datacap DSIEMVX ActiveX control (DSIEMVXLib COM interop): the EMV driver that passes a TStream
// request to the PIN pad and the Datacap host and returns an RStream reply. No pad or host is reached here: the request
// XML is read and the reply is built from it (approval with an auth code and a record number, the amounts and TranCode
// of the request), and the approved transactions are kept per merchant in this process for the batch summary and close.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace DSIEMVXLib
{
    public class DsiEMVX
    {
        private class Tran { public string RecordNo, RefNo, AuthCode, AcctNo, CardType, TranType; public bool Return; public decimal Purchase, Gratuity, CashBack; }

        private static readonly Dictionary<string, List<Tran>> batches = new Dictionary<string, List<Tran>>();
        private static readonly Dictionary<string, int> batchNos = new Dictionary<string, int>();
        private static int lastRecord;

        public string ProcessTransaction(string tStream)
        {
            XElement req;
            try { req = XElement.Parse(tStream).Elements().First(); }
            catch (Exception ex) when (ex is System.Xml.XmlException || ex is InvalidOperationException)
            {
                return Reply("Error", "003006", "INVALID TSTREAM XML", "");
            }
            Func<string, string> v = name => (string)req.Descendants(name).FirstOrDefault() ?? "";
            lock (batches)
            {
                if (!batches.ContainsKey(v("MerchantID"))) { batches[v("MerchantID")] = new List<Tran>(); batchNos[v("MerchantID")] = 1; }
                return req.Name.LocalName == "Admin" ? Admin(v) : Transaction(v);
            }
        }

        private static string Transaction(Func<string, string> v)
        {
            string code = v("TranCode");
            List<Tran> batch = batches[v("MerchantID")];
            decimal purchase, gratuity, cashBack;
            if (!Amount(v("Purchase"), out purchase))
                return Reply("Error", "004017", "INVALID AMOUNT", v("SequenceNo"));
            // "Prompt" (or any other text) in Gratuity or CashBack asks the pad to prompt; no one answers here, so it is 0.
            Amount(v("Gratuity"), out gratuity);
            Amount(v("CashBack"), out cashBack);
            Tran t;
            switch (code)
            {
                case "EMVSale":
                case "EMVReturn":
                case "EMVVoiceAuth":
                case "EMVZeroAuth":
                    if (purchase <= 0 && code != "EMVZeroAuth")
                        return Reply("Declined", "000000", "INVALID AMOUNT", v("SequenceNo"));
                    t = new Tran { RecordNo = (++lastRecord).ToString("D10"), RefNo = v("RefNo"), AcctNo = Mask(v("AcctNo")), CardType = CardType(v("AcctNo")),
                        AuthCode = code == "EMVVoiceAuth" && v("AuthCode") != "" ? v("AuthCode") : "A" + (lastRecord % 100000).ToString("D5"),
                        TranType = v("TranType") == "" ? "Credit" : v("TranType"), Return = code == "EMVReturn", Purchase = purchase, CashBack = cashBack };
                    if (code != "EMVZeroAuth")
                        batch.Add(t);
                    return Approved(v, code, t);
                case "AdjustByRecordNo":
                    t = Find(batch, v, false);
                    if (t == null)
                        return Reply("Declined", "000000", "RECORD NOT FOUND", v("SequenceNo"));
                    t.Gratuity = gratuity;
                    return Approved(v, code, t);
                case "EMVVoidSale":
                case "VoidSaleByRecordNo":
                case "EMVVoidReturn":
                case "VoidReturnByRecordNo":
                    t = Find(batch, v, code.Contains("Return"));
                    if (t == null)
                        return Reply("Declined", "000000", "RECORD NOT FOUND", v("SequenceNo"));
                    batch.Remove(t);
                    return Approved(v, code, t);
                case "EMVPadReset":
                    return Reply("Success", "000000", "PAD RESET", v("SequenceNo"));
                default:
                    return Reply("Error", "003003", "INVALID TRANCODE " + code, v("SequenceNo"));
            }
        }

        private static string Admin(Func<string, string> v)
        {
            string merchant = v("MerchantID");
            switch (v("TranCode"))
            {
                case "ServerVersion":
                    return Reply("Success", "500000", "SERVER VERSION", v("SequenceNo"), new XElement("ServerVersion",
                        new XElement("ProductName", "DSIEMVX stand-in"), new XElement("ProductClass", "EMV"),
                        new XElement("Provider", "stubs/DSIEMVXLib"), new XElement("ProductVersion", typeof(DsiEMVX).Assembly.GetName().Version.ToString())));
                case "EMVParamDownload":
                    return Reply("Success", "000000", "PARAMETERS DOWNLOADED", v("SequenceNo"), new XElement("TranResponse",
                        new XElement("MerchantID", merchant), new XElement("TranCode", "EMVParamDownload")));
                case "BatchSummary":
                    return Reply("Success", "000000", "BATCH SUMMARY", v("SequenceNo"), Summary(merchant));
                case "BatchClose":
                    XElement summary = Summary(merchant);
                    decimal sent;
                    // Totals that the request carries must match the batch held here; empty ones are not compared.
                    if ((v("BatchNo") != "" && v("BatchNo") != (string)summary.Element("BatchNo"))
                        || (v("BatchItemCount") != "" && v("BatchItemCount") != (string)summary.Element("BatchItemCount"))
                        || (v("NetBatchTotal") != "" && (!Amount(v("NetBatchTotal"), out sent) || sent != (decimal)summary.Element("NetBatchTotal"))))
                        return Reply("Error", "003327", "BATCH TOTALS MISMATCH", v("SequenceNo"), summary);
                    batches[merchant].Clear();
                    batchNos[merchant]++;
                    return Reply("Success", "000000", "BATCH CLOSED", v("SequenceNo"), summary);
                default:
                    return Reply("Error", "003003", "INVALID TRANCODE " + v("TranCode"), v("SequenceNo"));
            }
        }

        private static Tran Find(List<Tran> batch, Func<string, string> v, bool isReturn)
        {
            return batch.FirstOrDefault(t => t.Return == isReturn && t.RecordNo == v("RecordNo"))
                ?? batch.FirstOrDefault(t => t.Return == isReturn && v("RefNo") != "" && t.RefNo == v("RefNo") && (v("AuthCode") == "" || t.AuthCode == v("AuthCode")));
        }

        private static XElement Summary(string merchant)
        {
            var batch = batches[merchant];
            Func<bool, bool, IEnumerable<Tran>> of = (debit, ret) => batch.Where(t => t.Return == ret && string.Equals(t.TranType, "Debit", StringComparison.OrdinalIgnoreCase) == debit);
            Func<IEnumerable<Tran>, decimal> sum = ts => ts.Sum(t => t.Purchase + t.Gratuity);
            var s = new XElement("BatchSummary", new XElement("MerchantID", merchant), new XElement("BatchNo", batchNos[merchant]),
                new XElement("BatchItemCount", batch.Count), new XElement("NetBatchTotal", Money(sum(batch.Where(t => !t.Return)) - sum(batch.Where(t => t.Return)))));
            foreach (var kind in new[] { "Credit", "Debit" })
                foreach (var ret in new[] { false, true })
                {
                    string name = kind + (ret ? "Return" : "Purchase");
                    s.Add(new XElement(name + "Count", of(kind == "Debit", ret).Count()), new XElement(name + "Amount", Money(sum(of(kind == "Debit", ret)))));
                }
            return s;
        }

        private static string Approved(Func<string, string> v, string code, Tran t)
        {
            DateTime now = DateTime.Now;
            return Reply("Approved", "000000", "AP", v("SequenceNo"), new XElement("TranResponse",
                new XElement("MerchantID", v("MerchantID")), new XElement("AcctNo", t.AcctNo), new XElement("CardType", t.CardType),
                new XElement("TranCode", code), new XElement("AuthCode", t.AuthCode), new XElement("CaptureStatus", "Captured"),
                new XElement("RefNo", t.RefNo), new XElement("InvoiceNo", v("InvoiceNo")), new XElement("OperatorID", v("OperatorID")),
                new XElement("Amount", new XElement("Purchase", Money(t.Purchase)), new XElement("Authorize", Money(t.Purchase + t.Gratuity + t.CashBack)),
                    new XElement("Gratuity", Money(t.Gratuity)), new XElement("CashBack", Money(t.CashBack))),
                new XElement("AcqRefData", "K" + t.RecordNo), new XElement("RecordNo", t.RecordNo), new XElement("ProcessData", "|00|" + t.RecordNo),
                new XElement("EntryMethod", t.AcctNo.EndsWith("X") ? "CHIP" : "KEYED"),
                new XElement("Date", now.ToString("MMddyy")), new XElement("Time", now.ToString("HHmmss"))));
        }

        private static string Reply(string status, string code, string text, string sequenceNo, params XElement[] body)
        {
            return new XElement("RStream", new XElement("CmdResponse", new XElement("ResponseOrigin", status == "Error" ? "Client" : "Processor"), new XElement("DSIXReturnCode", code),
                new XElement("CmdStatus", status), new XElement("TextResponse", text), new XElement("SequenceNo", sequenceNo)), body).ToString(SaveOptions.DisableFormatting);
        }

        private static bool Amount(string s, out decimal amount)
        {
            amount = 0;
            return s == "" || decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out amount);
        }

        private static string Money(decimal d) { return d.ToString("0.00", CultureInfo.InvariantCulture); }

        // A keyed number is masked to its last four digits; otherwise the pad read the card, which this stand-in cannot see.
        private static string Mask(string acctNo)
        {
            return acctNo.Length >= 12 && acctNo.All(char.IsDigit) ? "XXXXXXXXXXXX" + acctNo.Substring(acctNo.Length - 4) : "XXXXXXXXXXXX";
        }

        private static string CardType(string acctNo)
        {
            switch (acctNo.Length >= 12 && acctNo.All(char.IsDigit) ? acctNo[0] : ' ')
            {
                case '4': return "VISA";
                case '5': return "M/C";
                case '3': return "AMEX";
                case '6': return "DCVR";
                default: return "";
            }
        }
    }

    public class DsiEMVXClass : DsiEMVX { }
}
