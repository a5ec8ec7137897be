// Stand-in for the Datacap DSIPDCX ActiveX control (DSIPDCXLib COM interop): the driver that passes a TStream request
// to the PIN pad and the Datacap host (set by ServerIPConfig) and returns an RStream reply. No pad or host is reached here: the request
// XML is read and the reply is built from it (approval with an auth code and a record number, the amounts and TranCode
// of the request), and the approved transactions are kept per merchant in this process for the batch summary and close (DatacapHost.cs).
using System;
using Datacap;

namespace DSIPDCXLib
{
    public class DsiPDCX
    {
        private string hostList = "";

        public string ServerIPConfig(string hostList, short control)
        {
            this.hostList = hostList ?? "";
            return Host.Reply("Success", "000000", "HOST LIST " + this.hostList, "");
        }

        public string ProcessTransaction(string tStream, short control)
        {
            return Host.Process(tStream, Admin, Transaction);
        }

        private static string Transaction(Func<string, string> v)
        {
            string code = v("TranCode");
            decimal purchase, gratuity, cashBack;
            string error = Host.Amounts(v, out purchase, out gratuity, out cashBack);
            if (error != null)
                return error;
            switch (code)
            {
                case "Sale":
                case "Return":
                    if (purchase <= 0)
                        return Host.Reply("Declined", "000000", "INVALID AMOUNT", v("SequenceNo"));
                    Host.Tran t = Host.New(v, code == "Return", purchase, cashBack);
                    Host.Batch(v).Add(t);
                    return Host.Approved(v, code, t, "SWIPED");
                case "Adjust":
                case "AdjustByRecordNo":
                    return Host.Adjust(v, code, gratuity, "SWIPED");
                case "VoidSale":
                case "VoidSaleByRecordNo":
                    return Host.Void(v, code, false, "SWIPED");
                default:
                    return Host.Reply("Error", "003003", "INVALID TRANCODE " + code, v("SequenceNo"));
            }
        }

        private static string Admin(Func<string, string> v)
        {
            switch (v("TranCode"))
            {
                case "BatchSummary":
                    return Host.Summary(v);
                case "BatchClose":
                    return Host.Close(v);
                case "BatchClear":
                    Host.Batch(v).Clear();
                    return Host.Reply("Success", "000000", "BATCH CLEARED", v("SequenceNo"));
                default:
                    // Device set-up commands (the TranCode InitializeDevice is given): there is no pad here to set up.
                    return Host.Reply("Success", "000000", v("TranCode") + " OK", v("SequenceNo"));
            }
        }
    }

    public class DsiPDCXClass : DsiPDCX { }
}
