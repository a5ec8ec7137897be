// Stand-in for the PAX POSLink SDK (PosLink.dll): the library that sends payment and batch requests to a PAX PIN-pad
// terminal (over TCP or serial, per CommSetting) and reads its reply. No terminal is reached here: ProcessTrans answers the
// request it is given (approval with a reference number and auth code for the requested amount; voids and adjustments
// of the transactions it has approved), and the approved transactions are kept in this process for the batch close.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace POSLink
{
    public enum ProcessTransResultCode { OK, TimeOut, ERROR }

    public class ProcessTransResult
    {
        public ProcessTransResultCode Code;
        public string Msg = "";
    }

    public class CommSetting
    {
        public string CommType, TimeOut, SerialPort, DestIP, DestPort;

        // Saves the settings as CommSetting.ini beside the program; a setting that cannot be used throws.
        public void saveFile()
        {
            if (!new[] { "TCP", "SSL", "HTTP", "HTTPS", "UART", "SERIAL", "USB" }.Contains((CommType ?? "").ToUpperInvariant()))
                throw new ArgumentException("Unknown CommType: " + CommType);
            if (!int.TryParse(TimeOut, out _))
                throw new ArgumentException("TimeOut is not a number: " + TimeOut);
            File.WriteAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CommSetting.ini"), new[] { "[COMMUNICATE]",
                "CommType=" + CommType, "TimeOut=" + TimeOut, "SerialPort=" + SerialPort, "DestIP=" + DestIP, "DestPort=" + DestPort });
        }
    }

    public class PaymentRequest
    {
        internal static readonly string[] TenderTypes = { "CREDIT", "DEBIT", "CHECK", "EBT", "GIFT", "LOYALTY", "CASH" };
        internal static readonly string[] TransTypes = { "SALE", "RETURN", "ADJUST", "VOID" };

        public int TenderType, TransType;
        public string Amount, ECRRefNum, Zip, Street, ExtData, OrigRefNum;

        // 0 is "not set"; a name the terminal does not know parses to 0 as well.
        public int ParseTenderType(string tenderType) { return Array.IndexOf(TenderTypes, (tenderType ?? "").ToUpperInvariant()) + 1; }
        public int ParseTransType(string transType) { return Array.IndexOf(TransTypes, (transType ?? "").ToUpperInvariant()) + 1; }
    }

    public class BatchRequest
    {
        internal static readonly string[] TransTypes = { "BATCHCLOSE", "FORCEBATCHCLOSE", "BATCHCLEAR" };
        internal static readonly string[] EDCTypes = { "ALL", "CREDIT", "DEBIT", "CHECK", "EBT", "GIFT", "LOYALTY", "CASH" };

        public int TransType, EDCType;
        public string Timestamp;

        public int ParseTransType(string transType) { return Array.IndexOf(TransTypes, (transType ?? "").ToUpperInvariant()) + 1; }
        public int ParseEDCType(string edcType) { return Array.IndexOf(EDCTypes, (edcType ?? "").ToUpperInvariant()) + 1; }
    }

    public class PaymentResponse
    {
        public string ResultCode, ResultTxt, Timestamp, RefNum, ApprovedAmount, HostCode, Message, HostResponse, ExtData, BogusAccountNum, CardType, AuthCode, AvsResponse;
    }

    public class BatchResponse
    {
        public string ResultCode, ResultTxt, CreditCount, CreditAmount, DebitCount, DebitAmount, EBTCount, EBTAmount, GiftCount, GiftAmount,
            LoyaltyCount, LoyaltyAmount, CashCount, CashAmount, CHECKCount, CHECKAmount, Timestamp, TID, MID, HostTraceNum, BatchNum,
            AuthCode, HostCode, HostResponse, Message, ExtData;
    }

    public class PosLink
    {
        private class Tran { public string RefNum, AuthCode, Tender; public bool Return; public decimal Amount; }

        /// <summary>
        /// Kept in static memory of this process, so the approved transactions are shared by every
        /// PosLink object and lost when the program ends, while a real terminal keeps its open
        /// batch itself.
        /// </summary>
        private static readonly List<Tran> batch = new List<Tran>();
        private static int lastRefNum, batchNum = 1;

        public PaymentRequest PaymentRequest;
        public BatchRequest BatchRequest;
        public PaymentResponse PaymentResponse = new PaymentResponse();
        public BatchResponse BatchResponse = new BatchResponse();

        // Sends the payment request if one is set, else the batch request; the request is used up by the send.
        public ProcessTransResult ProcessTrans()
        {
            lock (batch)
            {
                // Nothing here waits on a device, so ProcessTrans never returns TimeOut, which the
                // SDK gives when the terminal does not answer in time.
                if (PaymentRequest != null)
                {
                    PaymentRequest request = PaymentRequest;
                    PaymentRequest = null;
                    if (request.TenderType == 0 || request.TransType == 0)
                        return new ProcessTransResult { Code = ProcessTransResultCode.ERROR, Msg = "TenderType or TransType not set" };
                    PaymentResponse = Pay(request);
                    return new ProcessTransResult { Code = ProcessTransResultCode.OK, Msg = "OK" };
                }
                if (BatchRequest != null)
                {
                    BatchRequest request = BatchRequest;
                    BatchRequest = null;
                    if (request.TransType == 0 || request.EDCType == 0)
                        return new ProcessTransResult { Code = ProcessTransResultCode.ERROR, Msg = "TransType or EDCType not set" };
                    BatchResponse = Close(request);
                    return new ProcessTransResult { Code = ProcessTransResultCode.OK, Msg = "OK" };
                }
                return new ProcessTransResult { Code = ProcessTransResultCode.ERROR, Msg = "No request to send" };
            }
        }

        private static PaymentResponse Pay(PaymentRequest request)
        {
            string tender = PaymentRequest.TenderTypes[request.TenderType - 1], trans = PaymentRequest.TransTypes[request.TransType - 1];
            var response = new PaymentResponse { Timestamp = DateTime.Now.ToString("yyyyMMddHHmmss"), ExtData = request.ExtData ?? "", BogusAccountNum = "",
                CardType = "", HostCode = "", HostResponse = "", AuthCode = "", RefNum = "", ApprovedAmount = "", AvsResponse = "" };
            decimal amount = 0;
            // No card is read: every SALE, RETURN or ADJUST with a positive amount is approved,
            // and BogusAccountNum and CardType stay empty.
            if (trans != "VOID" && (!decimal.TryParse(request.Amount, NumberStyles.Number, CultureInfo.InvariantCulture, out amount) || amount <= 0))
                return Result(response, "100001", "INVALID AMOUNT");
            Tran tran;
            if (trans == "SALE" || trans == "RETURN")
            {
                tran = new Tran { RefNum = (++lastRefNum).ToString(), Tender = tender, Return = trans == "RETURN", Amount = amount };
                // The auth code comes from the reference counter, not from a card host: reference
                // 1234567 gives 234567, and reference 5 gives 000005.
                tran.AuthCode = (lastRefNum % 1000000).ToString("D6");
                batch.Add(tran);
            }
            else
            {
                tran = batch.FirstOrDefault(t => t.RefNum == request.OrigRefNum);
                if (tran == null)
                    return Result(response, "100023", "ORIGINAL TRANS NOT FOUND");
                if (trans == "VOID")
                    batch.Remove(tran);
                else
                    tran.Amount = amount;
            }
            response.RefNum = tran.RefNum;
            response.AuthCode = tran.AuthCode;
            response.ApprovedAmount = tran.Amount.ToString(CultureInfo.InvariantCulture);
            response.HostCode = "H" + tran.RefNum;
            response.HostResponse = "00";
            response.AvsResponse = string.IsNullOrEmpty(request.Zip) && string.IsNullOrEmpty(request.Street) ? "" : "Y";
            return Result(response, "000000", "OK");
        }

        private static PaymentResponse Result(PaymentResponse response, string code, string text)
        {
            response.ResultCode = code;
            response.ResultTxt = text;
            response.Message = code == "000000" ? "APPROVED" : text;
            return response;
        }

        private static BatchResponse Close(BatchRequest request)
        {
            string edc = BatchRequest.EDCTypes[request.EDCType - 1];
            List<Tran> closed = batch.Where(t => edc == "ALL" || t.Tender == edc).ToList();
            Func<string, string> count = tender => closed.Count(t => t.Tender == tender).ToString();
            Func<string, string> net = tender => closed.Where(t => t.Tender == tender).Sum(t => t.Return ? -t.Amount : t.Amount).ToString(CultureInfo.InvariantCulture);
            var response = new BatchResponse { ResultCode = "000000", ResultTxt = "OK", Timestamp = DateTime.Now.ToString("yyyyMMddHHmmss"),
                CreditCount = count("CREDIT"), CreditAmount = net("CREDIT"), DebitCount = count("DEBIT"), DebitAmount = net("DEBIT"),
                EBTCount = count("EBT"), EBTAmount = net("EBT"), GiftCount = count("GIFT"), GiftAmount = net("GIFT"),
                LoyaltyCount = count("LOYALTY"), LoyaltyAmount = net("LOYALTY"), CashCount = count("CASH"), CashAmount = net("CASH"),
                CHECKCount = count("CHECK"), CHECKAmount = net("CHECK"), TID = "", MID = "", HostTraceNum = "", BatchNum = batchNum.ToString(),
                AuthCode = "", HostCode = "", HostResponse = "00", ExtData = "" };
            string trans = BatchRequest.TransTypes[request.TransType - 1];
            response.Message = trans == "BATCHCLEAR" ? "BATCH CLEARED" : trans == "FORCEBATCHCLOSE" ? "BATCH FORCE CLOSED" : "BATCH CLOSED";
            batch.RemoveAll(closed.Contains);
            if (trans != "BATCHCLEAR")
                batchNum++;
            return response;
        }
    }
}
