/*
 * Wraps the POSLink SDK for a terminal: a caller fills a request from a CardInfo, sends it, then
 * reads the terminal's reply into a ResponseResult. Payments run ProcessTransaction, then
 * ProcessCredit, then GetPaymentResponse, and batches run ProcessBatch, then SettleCredit, then
 * GetBatchResponse. Each reading step only sees what pg holds after the send. The pg,
 * paymentRequest and batchRequest fields belong to the instance and are reused across calls, so a
 * request keeps any field an earlier call set and a later call does not overwrite.
 * SetCommunication is static and stores the connection settings through the SDK's saveFile.
 */
using POSLink;

namespace PrinoLix
{
    public class ProcessPOSLink
    {
        /// <summary>
        /// This ID is used as an identifier for the UI layer incase multiple instances of this class are running
        /// </summary>
        private string _strGUID;
        
        /// <summary>
        /// The GUID is only stored and returned here; nothing in this class reads it.
        /// </summary>
        public string strGUID
        {
            get { return _strGUID; }
            set { _strGUID = value; }
        }

        /// <summary>
        /// NameSpace provided by POSLink SDK
        /// </summary>
        public POSLink.PosLink pg = new POSLink.PosLink();

        /// <summary>
        /// NameSpace provided by POSLink SDK, used to Request sales, adjustments, refunds, void transactions
        /// </summary>
        public POSLink.PaymentRequest paymentRequest = new POSLink.PaymentRequest();

        /// <summary>
        /// NameSpace provided by POSLink SDK Used to process batch close
        /// </summary>
        public POSLink.BatchRequest batchRequest = new POSLink.BatchRequest();

        public ProcessPOSLink()
        {
        }

        /// <summary>
        /// This class is used to setup the communication setting for the terminal
        /// </summary>
        /// <param name="strCommType"></param>
        /// <param name="strTimeOut"></param>
        /// <param name="strSerialPort"></param>
        /// <param name="strDestIP"></param>
        /// <param name="strDestPort"></param>
        /// <returns></returns>
        public static bool SetCommunication(string strCommType, string strTimeOut, string strSerialPort, string strDestIP, string strDestPort)
        {
            // Any exception from building or saving the settings is swallowed by the empty catch,
            // so the caller only sees false; true means saveFile returned without throwing. The
            // strings go to the SDK unchecked.
            try
            {
                POSLink.CommSetting CS = new POSLink.CommSetting();
                CS.CommType = strCommType;
                CS.TimeOut = strTimeOut;
                CS.SerialPort = strSerialPort;
                CS.DestIP = strDestIP;
                CS.DestPort = strDestPort;
                CS.saveFile();
                return true;
            }
            catch
            {
            }
            return false;
        }

        public void ProcessTransaction(CardInfo cardInfo)
        {
            // The match is on the exact string form of m_tranType, so only RETURN, SALE, ADJUST
            // and VOID change the request; any other type leaves paymentRequest as it was. Each
            // branch parses the tender and transaction types through the SDK from those same
            // names.
            switch (cardInfo.m_tranType.ToString())
            {
                case "RETURN":
                case "SALE":
                    paymentRequest.TenderType = paymentRequest.ParseTenderType(cardInfo.m_tenderType.ToString());
                    paymentRequest.TransType = paymentRequest.ParseTransType(cardInfo.m_tranType.ToString());
                    paymentRequest.Amount = cardInfo.Amount;
                    paymentRequest.ECRRefNum = cardInfo.ECRRefNum;
                    paymentRequest.Zip = cardInfo.Zipcode;
                    paymentRequest.Street = cardInfo.Street;
                    paymentRequest.ExtData = cardInfo.ExtData;
                    break;
                // An adjust names the original transaction by OrigRefNum and sends the new amount.
                // It does not set Zip, Street or ExtData, so on a reused instance those keep
                // whatever an earlier sale put there.
                case "ADJUST":
                    paymentRequest.TenderType = paymentRequest.ParseTenderType(cardInfo.m_tenderType.ToString());
                    paymentRequest.TransType = paymentRequest.ParseTransType(cardInfo.m_tranType.ToString());
                    paymentRequest.Amount = cardInfo.Amount;
                    paymentRequest.OrigRefNum = cardInfo.RefNum;
                    paymentRequest.ECRRefNum = cardInfo.ECRRefNum;
                    break;
                // A void names the original by OrigRefNum and sets no Amount, so the request still
                // carries the amount from any earlier call on this instance.
                case "VOID":
                    paymentRequest.TenderType = paymentRequest.ParseTenderType(cardInfo.m_tenderType.ToString());
                    paymentRequest.TransType = paymentRequest.ParseTransType(cardInfo.m_tranType.ToString());
                    paymentRequest.OrigRefNum = cardInfo.RefNum;
                    paymentRequest.ECRRefNum = cardInfo.ECRRefNum;
                    break;
            }
        }

        public ResponseResult ProcessCredit()
        {
            ResponseResult resResult = new ResponseResult();

            // The request object is handed to pg before ProcessTrans, so ProcessTransaction must
            // have filled it first. Only the code and message of ProcessTrans are copied here;
            // approval details are read afterwards by GetPaymentResponse.
            pg.PaymentRequest = this.paymentRequest; // Set POSLink Payment Request

            ProcessTransResult Res = pg.ProcessTrans();

            resResult.ProcessTransCode = Res.Code.ToString();
            resResult.ProcessTransMsg = Res.Msg.ToString();

            return resResult;
        }

        /// <summary>
        /// This method return the Payment responses from the terminal
        /// </summary>
        /// <returns></returns>
        public ResponseResult GetPaymentResponse()
        {
            // Reads the response pg holds now, so it reflects the last ProcessTrans on this
            // instance and belongs after ProcessCredit. Fields are copied one to one, except that
            // Message goes to HostMessage, BogusAccountNum to CardNumber and AvsResponse to AVS.
            POSLink.PaymentResponse resPayment = pg.PaymentResponse;            

            ResponseResult result = new ResponseResult();
            
            result.ResultCode = resPayment.ResultCode;
            result.ResultTxt = resPayment.ResultTxt;
            result.Timestamp = resPayment.Timestamp;
            result.RefNum = resPayment.RefNum;
            result.ApprovedAmount = resPayment.ApprovedAmount;

            result.HostCode = resPayment.HostCode;
            result.HostMessage = resPayment.Message;
            result.HostResponse = resPayment.HostResponse;
            result.ExtData = resPayment.ExtData;
            result.CardNumber = resPayment.BogusAccountNum;
            result.CardType = resPayment.CardType;
            result.AuthCode = resPayment.AuthCode;
            result.AVS = resPayment.AvsResponse;

            return result;
        }

        public ResponseResult GetBatchResponse()
        {
            // Takes pg.BatchResponse as it stands, so call it after SettleCredit. Totals are
            // copied per tender type as count and amount pairs, and TID and MID land in TerminalID
            // and MerchantID.
            POSLink.BatchResponse resBatch = pg.BatchResponse;
            
            ResponseResult result = new ResponseResult();
            
            result.ResultCode = resBatch.ResultCode;
            result.ResultTxt = resBatch.ResultTxt;
            result.CreditCount = resBatch.CreditCount;
            result.CreditAmount = resBatch.CreditAmount;
            result.DebitCount = resBatch.DebitCount;
            result.DebitAmount = resBatch.DebitAmount;
            result.EBTCount = resBatch.EBTCount;
            result.EBTAmount = resBatch.EBTAmount;
            result.GiftCount = resBatch.GiftCount;
            result.GiftAmount = resBatch.GiftAmount;
            result.LoyaltyCount = resBatch.LoyaltyCount;
            result.LoyaltyAmount = resBatch.LoyaltyAmount;
            result.CashCount = resBatch.CashCount;
            result.CashAmount = resBatch.CashAmount;
            result.CHECKCount = resBatch.CHECKCount;
            result.CHECKAmount = resBatch.CHECKAmount;
            result.Timestamp = resBatch.Timestamp;
            result.TerminalID = resBatch.TID;
            result.MerchantID = resBatch.MID;
            result.HostTraceNum = resBatch.HostTraceNum;
            result.BatchNum = resBatch.BatchNum;
            result.AuthCode = resBatch.AuthCode;
            result.HostCode = resBatch.HostCode;
            result.HostResponse = resBatch.HostResponse;
            result.HostMessage = resBatch.Message;
            result.ExtData = resBatch.ExtData;
            result.HostCode = resBatch.HostCode;
            result.HostMessage = resBatch.Message;
            result.HostResponse = resBatch.HostResponse;
            return result;
        }

        /// <summary>
        /// This method is used to process batch close
        /// </summary>
        /// <param name="cardInfo"></param>
        public void ProcessBatch(CardInfo cardInfo)
        {
            // BATCHCLOSE and FORCEBATCHCLOSE share a branch, and BATCHCLEAR sets the same three
            // fields, so the three differ only by the TransType the SDK parses from the name. Any
            // other batch type leaves batchRequest unchanged. The EDC type comes from the card's
            // tender type and the timestamp from TranDate.
            switch (cardInfo.m_batchTranType.ToString())
            {
                case "BATCHCLOSE":
                case "FORCEBATCHCLOSE":
                    batchRequest.TransType = batchRequest.ParseTransType(cardInfo.m_batchTranType.ToString());
                    batchRequest.EDCType = batchRequest.ParseEDCType(cardInfo.m_tenderType.ToString());
                    batchRequest.Timestamp = cardInfo.TranDate;
                    break;
                case "BATCHCLEAR":
                    batchRequest.TransType = batchRequest.ParseTransType(cardInfo.m_batchTranType.ToString());
                    batchRequest.EDCType = batchRequest.ParseEDCType(cardInfo.m_tenderType.ToString());
                    batchRequest.Timestamp = cardInfo.TranDate;
                    break;
            }
        }

        /// <summary>
        /// This method is used to process batch close
        /// </summary>
        /// <returns></returns>
        public ResponseResult SettleCredit()
        {
            ResponseResult resResult = new ResponseResult();

            // As in ProcessCredit, the batch request is assigned to pg before ProcessTrans. Only
            // the send's code and message are returned; GetBatchResponse reads the totals.
            pg.BatchRequest = this.batchRequest; //Set POSLink Batch Request

            ProcessTransResult Res = pg.ProcessTrans();

            resResult.ProcessTransCode = Res.Code.ToString();
            resResult.ProcessTransMsg = Res.Msg.ToString();

            return resResult;
        }
    }
}
