// The WorldPay and MerchantWare jobs of the example: the SOAP services' URLs come from Payments.exe.config (PrinoLix.Properties.Settings),
// the card terminal's address from --terminal IP:PORT; the reply of the processor is printed field by field.
using System;
using System.Collections.Generic;
using System.Linq;
using PrinoLix;

namespace Payments
{
    public static class SoapJobs
    {
        /// <summary>WorldPay: TRANTYPE Sale, TipAdjust (--ref ORDERID --acq HISTORYID [--history HISTORYID of the last post]), Void or Return (--ref ORDERID --history HISTORYID).</summary>
        public static int WorldPay(CardInfo ci, string[] args)
        {
            ci.ExpYear = ci.ExpDate.Length >= 6 ? ci.ExpDate.Substring(0, 4) : null;
            ci.ExpMonth = ci.ExpDate.Length >= 6 ? ci.ExpDate.Substring(4, 2) : null;
            ci.Track2Info = ci.Track2Data;
            ci.RefNum = Program.Option(args, "--ref");
            ci.AcqRefData = Program.Option(args, "--acq");
            ci.HistoryID = Program.Option(args, "--history") ?? ci.AcqRefData;
            ci.InvoiceNum = DateTime.Now.ToString("HHmmss");
            return Print(new ProcessWorldPay().ProcessTransaction(ci));
        }

        /// <summary>MerchantWare credit: TRANTYPE Sale, Level2Sale or PreAuth (--terminal), TransportKey, Cancel (--terminal),
        /// Adjust, Void or Return (--ref TOKEN), Settlement.</summary>
        public static int MerchantWare(CardInfo ci, string[] args)
        {
            Merchant(ci, args);
            ProcessMerchantWarehouse mw = new ProcessMerchantWarehouse();
            switch (ci.m_tranType.ToUpperInvariant())
            {
                case "TRANSPORTKEY":
                    ci.m_tranType = "SALE";
                    ci.EntryMethod = ci.m_CardUse == CardUse.Swipe ? "Swiped" : "Keyed";
                    Console.WriteLine("TransportKey=" + mw.GetTransportKey(ci));
                    return 0;
                case "CANCEL":
                    return Print(mw.CancelTransaction(ci));
                default:
                    return Print(mw.ProcessTransaction(ci));
            }
        }

        /// <summary>MerchantWare gift card: TRANTYPE is the method: ActivateCard[Keyed], AddValue[Keyed], Sale[Keyed], VoidSale (--ref TOKEN),
        /// ApplyTip (--ref TOKEN), GetBalance[Keyed].</summary>
        public static int Gift(CardInfo ci, string[] args)
        {
            Merchant(ci, args);
            ProcessMerchantWarehouse mw = new ProcessMerchantWarehouse();
            Dictionary<string, Func<CardInfo, ResponseResult>> jobs = new Dictionary<string, Func<CardInfo, ResponseResult>>(StringComparer.OrdinalIgnoreCase)
            {
                { "ActivateCard", mw.ActivateCard }, { "ActivateCardKeyed", mw.ActivateCardKeyed }, { "AddValue", mw.AddValue },
                { "AddValueKeyed", mw.AddValueKeyed }, { "Sale", mw.Sale }, { "SaleKeyed", mw.SaleKeyed }, { "VoidSale", mw.VoidSale },
                { "ApplyTip", mw.ApplyTip }, { "GetBalance", mw.GetBalance }, { "GetBalanceKeyed", mw.GetBalanceKeyed },
            };
            Func<CardInfo, ResponseResult> job;
            if (!jobs.TryGetValue(ci.m_tranType, out job))
            {
                Console.Error.WriteLine("unknown gift card job " + ci.m_tranType + "; one of " + string.Join(", ", jobs.Keys));
                return 2;
            }
            return Print(job(ci));
        }

        /// <summary>The sample merchant, the invoice number, the original token (--ref) and the terminal's address (--terminal IP:PORT).</summary>
        static void Merchant(CardInfo ci, string[] args)
        {
            ci.MerchantName = "Payments Example";
            ci.MerchantSiteID = "SITE0001";
            ci.MerchantNumber = "KEY00-00001";
            ci.InvoiceNum = DateTime.Now.ToString("HHmmss");
            ci.SoftwareName = "Payments";
            ci.SoftwareVersion = "1.0";
            ci.RefNum = Program.Option(args, "--ref");
            string terminal = Program.Option(args, "--terminal");
            if (terminal != null)
            {
                ci.IP = terminal.Substring(0, terminal.LastIndexOf(':'));
                ci.Port = terminal.Substring(terminal.LastIndexOf(':') + 1);
            }
        }

        /// <summary>Prints the fields the processor filled; 0 unless the reply refuses.</summary>
        static int Print(ResponseResult result)
        {
            Console.WriteLine(string.Join(" ", typeof(ResponseResult).GetProperties()
                .Select(p => new { p.Name, Value = p.GetValue(result) as string })
                .Where(p => !string.IsNullOrEmpty(p.Value) && p.Value != "0")
                .Select(p => p.Name + "=" + p.Value)));
            string code = (result.ResultCode ?? "").ToUpperInvariant();
            return code.Length == 0 || code.StartsWith("DECLINED") || code.StartsWith("DENIED") ? 1 : 0;
        }
    }
}
