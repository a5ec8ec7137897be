// The card-terminal processors of the example: Datacap (DSIPDCX), Datacap EMV (DSIEMVX), POSLink and Precidia.
//   Payments.exe datacap|datacapemv|poslink|precidia STEP[,STEP...] AMOUNT BRAND CARDNUMBER EXPIRY [--track2 DATA]
//                [--tip AMOUNT] [--ref REF] [--host IP] [--port PORT]
// The steps run in order in this one process, as a POS would run them: the record and reference numbers of each approved reply
// are carried into the next step (a void or adjust of the sale before it), and the totals of a batch summary into the close.
//   datacap:    InitializeDevice, Sale, Return, Adjust, AdjustByRecordNo, VoidSale, VoidSaleByRecordNo, BatchSummary, BatchClose, BatchClear
//   datacapemv: EMVPadReset, EMVSale, EMVReturn, EMVVoidSale, VoidSaleByRecordNo, EMVVoidReturn, VoidReturnByRecordNo, EMVVoiceAuth,
//               EMVZeroAuth, AdjustByRecordNo, EMVParamDownload, ServerVersion, BatchSummary, BatchClose
//   poslink:    SALE, RETURN, ADJUST, VOID, BATCHCLOSE, FORCEBATCHCLOSE, BATCHCLEAR (after the communication setup to --host:--port)
//   precidia:   CCSALE, CCREFUND, CCVOID, CCADJUSTTIP, BATCHSUMMARY, BATCHCLOSE, to the terminal stand-in at --host:--port
//               (stubs/Gateways started with --precidia PORT)
using System;
using System.Xml.Linq;
using PrinoLix;

namespace Payments
{
    public static class Terminals
    {
        public static int Run(string processor, CardInfo ci, string[] args)
        {
            string host = Program.Option(args, "--host") ?? "127.0.0.1", stamp = DateTime.Now.ToString("HHmmss");
            ci.HostName = ci.IP = host;
            ci.Port = Program.Option(args, "--port") ?? "18082";
            ci.Gratuity = Program.Option(args, "--tip") ?? "0.00";
            ci.RefNum = ci.RecordNo = Program.Option(args, "--ref");
            ci.MerchantNumber = ci.TerminalID = "PAYMENTS";
            ci.OperatorID = ci.ECRRefNum = "1";
            ci.InvoiceNum = ci.SequenceNo = stamp;
            ci.RecordNoRequest = "RecordNumberRequested";
            ci.Frequency = "OneTime";
            ci.GratuityPrompt = ci.CashBackPrompt = "0.00";
            ci.Keyin = ci.m_CardUse == CardUse.Swipe ? "SecureDevice" : "Prompt";
            ci.Track2Info = ci.Track2Data;
            ci.MacAddress = "02:00:00:00:00:01";
            ci.OperationMode = "1";
            ci.AppName = "Payments";
            ci.SecureDeviceID = "StandInPad";
            ci.ComPort = "1";
            ProcessDatacapEMV emv = processor == "datacapemv" ? new ProcessDatacapEMV() : null;
            ProcessPOSLink posLink = processor == "poslink" ? new ProcessPOSLink() : null;
            if (posLink != null)
                Console.WriteLine("communication setup TCP " + host + ":" + ci.Port + ": " + ProcessPOSLink.SetCommunication("TCP", "30000", "", host, ci.Port));
            bool ok = true;
            foreach (string step in ci.m_tranType.Split(','))
            {
                ci.m_tranType = ci.m_batchTranType = step;
                ResponseResult r;
                string xml;
                switch (processor)
                {
                    case "datacap":
                        ci.EntryMethod = ci.Keyin;
                        ProcessDatacap datacap = new ProcessDatacap();
                        if (step == "InitializeDevice" || step.StartsWith("Batch"))
                        {
                            xml = step == "InitializeDevice" ? ProcessDatacap.InitializeDevice(host, ci.Port, ci.MerchantNumber, ci.OperatorID, "SecureDeviceInit", "Setup", "", ci.SecureDeviceID, ci.ComPort, ci.TerminalID, "1", "Payments 1.0")
                                : step == "BatchSummary" ? datacap.GetBatchSummary(ci) : step == "BatchClose" ? datacap.CloseBatch(ci) : datacap.ClearBatch(ci);
                            Console.WriteLine(step + ": " + xml);
                            ok &= xml.Contains("<CmdStatus>Success</CmdStatus>");
                            XElement summary = step == "BatchSummary" ? XElement.Parse(xml).Element("BatchSummary") : null;
                            if (summary != null)
                            {
                                ci.BatchNo = (string)summary.Element("BatchNo");
                                ci.BatchItemCount = (string)summary.Element("BatchItemCount");
                                ci.NetBatchTotal = (string)summary.Element("NetBatchTotal");
                            }
                            continue;
                        }
                        r = datacap.ProcessTransaction(ci, out xml);
                        ok &= r.CmdStatus == "Approved";
                        break;
                    case "datacapemv":
                        r = step == "EMVPadReset" ? emv.ResetDevice(ci, out xml) : step == "BatchSummary" ? emv.GetBatchSummary(ci, out xml)
                            : step == "BatchClose" ? emv.CloseBatch(ci, out xml) : emv.ProcessEMVTran(ci, out xml);
                        bool admin = step.StartsWith("Batch") || step == "EMVPadReset" || step == "EMVParamDownload" || step == "ServerVersion";
                        ok &= r.ResultCode == (step == "ServerVersion" ? "500000" : "000000") && r.CmdStatus == (admin ? "Success" : "Approved");
                        if (step == "BatchSummary")
                        {
                            // The summary's NetBatchTotal comes back as BatchTotalAmount; the close sends it as NetBatchTotal.
                            ci.BatchNo = r.BatchNo;
                            ci.BatchItemCount = r.BatchItemCount;
                            ci.NetBatchTotal = r.BatchTotalAmount;
                        }
                        break;
                    case "poslink":
                        if (step.Contains("BATCH"))
                        {
                            posLink.ProcessBatch(ci);
                            r = posLink.SettleCredit();
                            if (r.ProcessTransCode == "OK")
                                r = posLink.GetBatchResponse();
                        }
                        else
                        {
                            posLink.ProcessTransaction(ci);
                            r = posLink.ProcessCredit();
                            if (r.ProcessTransCode == "OK")
                                r = posLink.GetPaymentResponse();
                        }
                        ok &= r.ResultCode == "000000";
                        break;
                    case "precidia":
                        ci.EntryMethod = ci.m_CardUse == CardUse.Swipe ? "SWIPE" : "MANUAL";
                        r = new ProcessPrecidia().ProcessTransaction(ci);
                        ok &= r.ResultCode == "APPROVED";
                        break;
                    default:
                        Console.Error.WriteLine("unknown processor " + processor);
                        return 2;
                }
                Print(step, r);
                if (!string.IsNullOrEmpty(r.RecordNo)) ci.RecordNo = r.RecordNo;
                if (!string.IsNullOrEmpty(r.RefNum)) ci.RefNum = r.RefNum;
                if (!string.IsNullOrEmpty(r.AuthCode)) ci.AuthCode = r.AuthCode;
                if (!string.IsNullOrEmpty(r.AcqRefData)) ci.AcqRefData = r.AcqRefData;
                if (!string.IsNullOrEmpty(r.ProcessData)) ci.ProcessData = r.ProcessData;
            }
            return ok ? 0 : 1;
        }

        static void Print(string step, ResponseResult r)
        {
            Console.WriteLine(step + ": " + Join(r.ProcessTransCode, r.ProcessTransMsg, r.ResultCode, r.CmdStatus, r.ResultTxt, r.TextResponse, r.HostMessage)
                + Field("amount", r.ApprovedAmount) + Field("auth", r.AuthCode) + Field("record", r.RecordNo) + Field("ref", r.RefNum) + Field("card", r.CardNumber)
                + Field("batch", r.BatchNo ?? r.BatchNum) + Field("items", r.BatchItemCount ?? r.TotalItemCount ?? r.CreditCount) + Field("total", r.BatchTotalAmount ?? r.TotalAmount ?? r.CreditAmount)
                + Field("server", Join(r.ProductName, r.ProductVersion)));
            foreach (string line in new[] { r.Receipt1, r.Receipt2, r.Receipt3, r.Receipt4, r.Receipt5, r.Receipt6, r.Receipt7, r.Receipt8, r.Receipt9 })
                if (!string.IsNullOrEmpty(line))
                    Console.WriteLine("  | " + line);
        }

        static string Join(params string[] parts) { return string.Join(" ", Array.FindAll(parts, p => !string.IsNullOrEmpty(p))); }

        static string Field(string name, string value) { return string.IsNullOrEmpty(value) ? "" : ", " + name + " " + value; }
    }
}
