// Example of the PrinoLix payment library: fills a CardInfo from the command line, runs it through one processor
// against the stand-in gateways (stubs/Gateways) and prints the result.
//   Payments.exe PROCESSOR TRANTYPE AMOUNT BRAND CARDNUMBER EXPIRY [--track2 DATA] [--orig-auth AUTHID] [--url URL]
//   e.g. Payments.exe firstdata Sale 12.50 Visa 4012000033330026 203012
using System;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;
using PrinoLix;

namespace Payments
{
    public static class Program
    {
        /// <summary>
        /// The return value is the process exit code: 2 for too few arguments or an unknown
        /// processor name, otherwise whatever the chosen branch returns.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 6)
            {
                Console.Error.WriteLine("usage: Payments.exe PROCESSOR TRANTYPE AMOUNT BRAND CARDNUMBER EXPIRY [--track2 DATA] [--orig-auth AUTHID] [--url URL]");
                return 2;
            }
            // The positional arguments map in order: type, amount, brand, number and expiry from
            // args[1] to args[5]. The two options stay null when absent.
            CardInfo ci = new CardInfo
            {
                m_tenderType = "Credit",
                m_tranType = args[1],
                Amount = args[2],
                CardType = args[3],
                CardNumber = args[4],
                ExpDate = args[5],
                Track2Data = Option(args, "--track2"),
                OrigAuthID = Option(args, "--orig-auth"),
            };
            // A track-2 value marks the card as swiped, otherwise as manual; the GMF branch later
            // takes its entry mode from this.
            ci.m_CardUse = ci.Track2Data != null ? CardUse.Swipe : CardUse.Manual;
            string url = Option(args, "--url");
            // The name is compared lowercased, so matching ignores case; the four terminal names
            // share one handler, which also receives the lowered name.
            switch (args[0].ToLower())
            {
                case "firstdata":
                    // Without --url the request goes to a fixed local default address.
                    return FirstData(ci, url ?? "http://127.0.0.1:18080/datawire");
                case "worldpay":
                    return SoapJobs.WorldPay(ci, args);
                case "merchantware":
                    return SoapJobs.MerchantWare(ci, args);
                case "gift":
                    return SoapJobs.Gift(ci, args);
                case "datacap":
                case "datacapemv":
                case "poslink":
                case "precidia":
                    return Terminals.Run(args[0].ToLower(), ci, args);
                default:
                    Console.Error.WriteLine("unknown processor " + args[0]);
                    return 2;
            }
        }

        /// <summary>The value after an option (--name VALUE) that follows the six arguments, or null.</summary>
        internal static string Option(string[] args, string name)
        {
            // The search starts at index 6, so an option name among the six positional arguments
            // is ignored. An option given last with no value yields null, and a repeated option
            // uses its first occurrence.
            int i = Array.IndexOf(args, name, 6);
            return i >= 6 && i + 1 < args.Length ? args[i + 1] : null;
        }

        /// <summary>GMF credit request over Datawire, with the sample merchant of the stand-in.</summary>
        static int FirstData(CardInfo ci, string url)
        {
            // One clock reading feeds the STAN, the order number and both timestamps, so they
            // agree. The STAN is the six-digit HHmmss, so two runs in the same second reuse it.
            DateTime now = DateTime.Now;
            string stan = now.ToString("HHmmss");
            // GMF amounts carry two implied decimals: 12.50 is sent as 1250.
            ci.Amount = ((long)Math.Round(decimal.Parse(ci.Amount, CultureInfo.InvariantCulture) * 100)).ToString();
            // A completion reports the authorized amount as the first and the total authorized amount.
            ci.AddAmt = ci.Amount;
            ci.AddAmtType = "FirstAuthAmt";
            ci.AddAmtType2 = "TotalAuthAmt";
            ci.DatawireURL = url;
            // The merchant, group, terminal and project identifiers are fixed values of this
            // example, not read from the arguments.
            ci.DatawireID = "00010000000000000000";
            ci.GroupID = "10001";
            ci.MerchantID = "RCTST0000000001";
            ci.TerminalID = "00000001";
            ci.ProjectID = "RSO001";
            ci.MerchCatCode = "5399";
            ci.AppName = "Payments";
            ci.AppVersionNum = "1.0";
            ci.Timeout = 30;
            ci.LocalDateTime = now.ToString("yyyyMMddHHmmss");
            ci.TrnmsnDateTime = now.ToUniversalTime().ToString("yyyyMMddHHmmss");
            ci.STAN = stan;
            ci.OrderNum = stan;
            ci.TxnCrncy = "840";
            ci.POSEntryMode = ci.m_CardUse == CardUse.Swipe ? "901" : "011";
            ci.POSCondCode = "00";
            ci.TermCatCode = "01";
            ci.TermEntryCapablt = "01";
            ci.TermLocInd = "0";
            ci.CardCaptCap = "1";
            ci.VisaBID = "";
            ci.VisaAUAR = "";
            // Must run after STAN, AppName and AppVersionNum are set, since the client reference
            // is built from them.
            ci.ClientRef = CreditSaleRequest.GetClientRef(stan, ci.AppName, ci.AppVersionNum);

            string request = new CreditSaleRequest(ci).GetXMLData();
            string status, returnCode;
            // The reply body is returned, while status and return code come back through out
            // parameters and are printed before the reply is checked.
            string reply = new HttpPostHandler().SendMessage(request, ci, out status, out returnCode);
            Console.WriteLine("Datawire status " + status + ", return code " + returnCode);
            if (string.IsNullOrEmpty(reply))
                return 1;
            // A reply that is not valid XML for GMFMessageVariants makes Deserialize throw, and
            // nothing here catches it.
            GMFMessageVariants gmf = (GMFMessageVariants)new XmlSerializer(typeof(GMFMessageVariants)).Deserialize(new StringReader(reply));
            CreditResponseDetails credit = gmf.Item as CreditResponseDetails;
            // Only a credit response is read; any other variant is printed and the run exits with
            // 1.
            if (credit == null)
            {
                Console.WriteLine("GMF reply " + gmf.Item);
                return 1;
            }
            RespGrp resp = credit.RespGrp;
            Console.WriteLine(credit.CommonGrp.TxnType + " " + credit.CommonGrp.TxnAmt + ": " + resp.RespCode + " " + resp.AddtlRespData
                + (resp.AuthID != null ? ", auth code " + resp.AuthID : ""));
            // Exit code 0 only for response code "000"; any other code gives 1.
            return resp.RespCode == "000" ? 0 : 1;
        }
    }
}
