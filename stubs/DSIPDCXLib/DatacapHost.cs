// The Datacap host's side of the stand-ins for the DSIPDCX and DSIEMVX ActiveX controls, compiled into both (stubs/DSIPDCXLib,
// stubs/DSIEMVXLib): reads the TStream request XML, keeps the approved transactions per merchant in this process, and builds the
// RStream replies (approval with an auth code and a record number and the amounts of the request; adjust and void of a kept
// transaction; batch summary and close).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Datacap
{
    internal static class Host
    {
        internal class Tran { public string RecordNo, RefNo, AuthCode, AcctNo, CardType, TranType; public bool Return; public decimal Purchase, Gratuity, CashBack; }

        private static readonly Dictionary<string, List<Tran>> batches = new Dictionary<string, List<Tran>>();
        private static readonly Dictionary<string, int> batchNos = new Dictionary<string, int>();
        private static int lastRecord;

        /// <summary>Reads the TStream and hands its values to admin (an Admin request) or transaction, one request at a time.</summary>
        public static string Process(string tStream, Func<Func<string, string>, string> admin, Func<Func<string, string>, string> transaction)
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
                return req.Name.LocalName == "Admin" ? admin(v) : transaction(v);
            }
        }

        public static List<Tran> Batch(Func<string, string> v) { return batches[v("MerchantID")]; }

        /// <summary>The amounts of the request, or the error reply when Purchase is not a number.</summary>
        public static string Amounts(Func<string, string> v, out decimal purchase, out decimal gratuity, out decimal cashBack)
        {
            // "Prompt" (or any other text) in Gratuity or CashBack asks the pad to prompt; no one answers here, so it is 0.
            Amount(v("Gratuity"), out gratuity);
            Amount(v("CashBack"), out cashBack);
            return Amount(v("Purchase"), out purchase) ? null : Reply("Error", "004017", "INVALID AMOUNT", v("SequenceNo"));
        }

        /// <summary>A new approved transaction with the next record number, not yet kept in the batch.</summary>
        public static Tran New(Func<string, string> v, bool isReturn, decimal purchase, decimal cashBack)
        {
            return new Tran { RecordNo = (++lastRecord).ToString("D10"), RefNo = v("RefNo"), AcctNo = Mask(v("AcctNo")), CardType = CardType(v("AcctNo")),
                AuthCode = "A" + (lastRecord % 100000).ToString("D5"),
                TranType = v("TranType") == "" ? "Credit" : v("TranType"), Return = isReturn, Purchase = purchase, CashBack = cashBack };
        }

        /// <summary>Sets the gratuity of the kept sale the request points at.</summary>
        public static string Adjust(Func<string, string> v, string code, decimal gratuity, string readEntry)
        {
            Tran t = Find(v, false);
            if (t == null)
                return Reply("Declined", "000000", "RECORD NOT FOUND", v("SequenceNo"));
            t.Gratuity = gratuity;
            return Approved(v, code, t, readEntry);
        }

        /// <summary>Takes the kept sale (or return) the request points at out of the batch.</summary>
        public static string Void(Func<string, string> v, string code, bool isReturn, string readEntry)
        {
            Tran t = Find(v, isReturn);
            if (t == null)
                return Reply("Declined", "000000", "RECORD NOT FOUND", v("SequenceNo"));
            Batch(v).Remove(t);
            return Approved(v, code, t, readEntry);
        }

        public static string Summary(Func<string, string> v)
        {
            return Reply("Success", "000000", "BATCH SUMMARY", v("SequenceNo"), Totals(v("MerchantID")));
        }

        public static string Close(Func<string, string> v)
        {
            string merchant = v("MerchantID");
            XElement summary = Totals(merchant);
            decimal sent;
            // The totals of the request must be there and match the batch held here.
            if (v("BatchNo") != (string)summary.Element("BatchNo") || v("BatchItemCount") != (string)summary.Element("BatchItemCount")
                || v("NetBatchTotal") == "" || !Amount(v("NetBatchTotal"), out sent) || sent != (decimal)summary.Element("NetBatchTotal"))
                return Reply("Error", "003327", "BATCH TOTALS MISMATCH", v("SequenceNo"), summary);
            batches[merchant].Clear();
            batchNos[merchant]++;
            return Reply("Success", "000000", "BATCH CLOSED", v("SequenceNo"), summary);
        }

        private static Tran Find(Func<string, string> v, bool isReturn)
        {
            List<Tran> batch = Batch(v);
            return batch.FirstOrDefault(t => t.Return == isReturn && t.RecordNo == v("RecordNo"))
                ?? batch.FirstOrDefault(t => t.Return == isReturn && v("RefNo") != "" && t.RefNo == v("RefNo") && (v("AuthCode") == "" || t.AuthCode == v("AuthCode")));
        }

        private static XElement Totals(string merchant)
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

        /// <summary>The approval of t; readEntry is the entry method of a card the pad read (the number came back masked).</summary>
        public static string Approved(Func<string, string> v, string code, Tran t, string readEntry)
        {
            DateTime now = DateTime.Now;
            return Reply("Approved", "000000", "AP", v("SequenceNo"), new XElement("TranResponse",
                new XElement("MerchantID", v("MerchantID")), new XElement("AcctNo", t.AcctNo), new XElement("CardType", t.CardType),
                new XElement("TranCode", code), new XElement("AuthCode", t.AuthCode), new XElement("CaptureStatus", "Captured"),
                new XElement("RefNo", t.RefNo), new XElement("InvoiceNo", v("InvoiceNo")), new XElement("OperatorID", v("OperatorID")),
                new XElement("Amount", new XElement("Purchase", Money(t.Purchase)), new XElement("Authorize", Money(t.Purchase + t.Gratuity + t.CashBack)),
                    new XElement("Gratuity", Money(t.Gratuity)), new XElement("CashBack", Money(t.CashBack))),
                new XElement("AcqRefData", "K" + t.RecordNo), new XElement("RecordNo", t.RecordNo), new XElement("ProcessData", "|00|" + t.RecordNo),
                new XElement("EntryMethod", t.AcctNo.EndsWith("X") ? readEntry : "KEYED"),
                new XElement("Date", now.ToString("MMddyy")), new XElement("Time", now.ToString("HHmmss"))));
        }

        public static string Reply(string status, string code, string text, string sequenceNo, params XElement[] body)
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
}
