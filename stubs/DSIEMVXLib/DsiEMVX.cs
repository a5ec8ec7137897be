// Stand-in for the Datacap DSIEMVX ActiveX control (DSIEMVXLib COM interop): the EMV driver that passes a TStream
// request to the PIN pad and the Datacap host and returns an RStream reply. No pad or host is reached here: the request
// XML is read and the reply is built from it (approval with an auth code and a record number, the amounts and TranCode
// of the request), and the approved transactions are kept per merchant in this process for the batch summary and close
// (../DSIPDCXLib/DatacapHost.cs, shared with the DSIPDCX stand-in).
using System;
using System.Xml.Linq;
using Datacap;

namespace DSIEMVXLib
{
    public class DsiEMVX
    {
        public string ProcessTransaction(string tStream)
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
                case "EMVSale":
                case "EMVReturn":
                case "EMVVoiceAuth":
                case "EMVZeroAuth":
                    if (purchase <= 0 && code != "EMVZeroAuth")
                        return Host.Reply("Declined", "000000", "INVALID AMOUNT", v("SequenceNo"));
                    Host.Tran t = Host.New(v, code == "EMVReturn", purchase, cashBack);
                    if (code == "EMVVoiceAuth" && v("AuthCode") != "")
                        t.AuthCode = v("AuthCode");
                    if (code != "EMVZeroAuth")
                        Host.Batch(v).Add(t);
                    return Host.Approved(v, code, t, "CHIP");
                case "AdjustByRecordNo":
                    return Host.Adjust(v, code, gratuity, "CHIP");
                case "EMVVoidSale":
                case "VoidSaleByRecordNo":
                case "EMVVoidReturn":
                case "VoidReturnByRecordNo":
                    return Host.Void(v, code, code.Contains("Return"), "CHIP");
                case "EMVPadReset":
                    return Host.Reply("Success", "000000", "PAD RESET", v("SequenceNo"));
                default:
                    return Host.Reply("Error", "003003", "INVALID TRANCODE " + code, v("SequenceNo"));
            }
        }

        private static string Admin(Func<string, string> v)
        {
            switch (v("TranCode"))
            {
                case "ServerVersion":
                    return Host.Reply("Success", "500000", "SERVER VERSION", v("SequenceNo"), new XElement("ServerVersion",
                        new XElement("ProductName", "DSIEMVX stand-in"), new XElement("ProductClass", "EMV"),
                        new XElement("Provider", "stubs/DSIEMVXLib"), new XElement("ProductVersion", typeof(DsiEMVX).Assembly.GetName().Version.ToString())));
                case "EMVParamDownload":
                    return Host.Reply("Success", "000000", "PARAMETERS DOWNLOADED", v("SequenceNo"), new XElement("TranResponse",
                        new XElement("MerchantID", v("MerchantID")), new XElement("TranCode", "EMVParamDownload")));
                case "BatchSummary":
                    return Host.Summary(v);
                case "BatchClose":
                    return Host.Close(v);
                default:
                    return Host.Reply("Error", "003003", "INVALID TRANCODE " + v("TranCode"), v("SequenceNo"));
            }
        }
    }

    public class DsiEMVXClass : DsiEMVX { }
}
