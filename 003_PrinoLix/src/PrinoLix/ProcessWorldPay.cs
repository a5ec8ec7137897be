/*
 * Sends card transactions to a SOAP transaction service through the
 * TransactionSOAPBindingImplService proxy and maps each ProcessResult reply into a ResponseResult.
 * ProcessTransaction picks a request object and service call from the upper-cased transaction
 * type, and LoadResponseResult does the mapping for every case. The bindings proxy and the pResult
 * field are kept per instance, and each call overwrites pResult. An unlisted type returns an empty
 * ResponseResult, and parse or service exceptions are not caught.
 */
using System;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;

using PrinoLix.us.worldpay.trans;

namespace PrinoLix
{
    public class ProcessWorldPay
    {
        /// <summary>
        /// This ID is used as an identifier for the UI layer incase multiple instances of this class are running
        /// </summary>
        private string _strGUID;
        /// <summary>
        /// This ID is used as an identifier for the UI layer incase multiple instances of this class are running
        /// </summary>
        public string strGUID
        {
            get { return _strGUID; }
            set { _strGUID = value; }
        }

        TransactionSOAPBindingImplService bindings = new TransactionSOAPBindingImplService();
        ProcessResult pResult = new ProcessResult();

        public ProcessWorldPay()
        {
        }

        public ResponseResult ProcessTransaction(CardInfo cardInfo)
        {
            ResponseResult resResult = new ResponseResult();
            // ToUpper makes the match case-insensitive, so "sale" and "SALE" both reach the SALE
            // case.
            string strTransType = cardInfo.m_tranType.ToString().ToUpper();

            switch (strTransType)
            {
                case "SALE":

                    CreditCardInfo wp = new CreditCardInfo();
                    wp.acctid = cardInfo.UserID;
                    wp.ccname = cardInfo.NameOnCard;
                    wp.ccnum = cardInfo.CardNumber;
                    wp.track1 = cardInfo.Track1Info;
                    wp.track2 = cardInfo.Track2Info;
                    // Track 2 data is sent twice, as track2 and as swipedata.
                    wp.swipedata = cardInfo.Track2Info;
                    // float.Parse throws FormatException on a non-numeric amount and
                    // ArgumentNullException on null, and it reads the decimal separator of the
                    // current culture. Convert.ToInt32 below turns a null month or year into 0 but
                    // throws on non-numeric text.
                    wp.amount = float.Parse(cardInfo.Amount);
                    wp.expmon = Convert.ToInt32(cardInfo.ExpMonth);
                    wp.expyear = Convert.ToInt32(cardInfo.ExpYear);
                    wp.subid = cardInfo.SubID;
                    wp.merchantpin = cardInfo.MerchantSiteID;
                    wp.merchantordernumber = cardInfo.InvoiceNum;
                    wp.cvv2_cid = cardInfo.CVC;
                    wp.ipaddress = cardInfo.IP;

                    pResult = bindings.processCCAuth(wp);
                    resResult = LoadResponseResult(pResult);
                    break;
                case "TIPADJUST":
                    VoidCreditPost tp = new VoidCreditPost();

                    tp.acctid = cardInfo.UserID;
                    tp.subid = cardInfo.SubID;
                    tp.merchantpin = cardInfo.MerchantSiteID;
                    tp.merchantordernumber = cardInfo.InvoiceNum;
                    tp.ipaddress = cardInfo.IP;
                    tp.orderid = cardInfo.RefNum;

                    // When the history ID differs from AcqRefData, the earlier entry is voided
                    // first; a void that is not approved ends the adjust with its result, so the
                    // earlier post is not charged beside the new one.
                    if (cardInfo.HistoryID != cardInfo.AcqRefData)
                    {
                        tp.amount = float.Parse(cardInfo.Amount);
                        tp.historyid = cardInfo.HistoryID;
                        pResult = bindings.processVoid(tp);
                        // The comparison uses OrdinalIgnoreCase, so "APPROVED" also counts as
                        // approved. Any other status, including null, stops the adjust here.
                        if (!string.Equals(pResult.status, "Approved", StringComparison.OrdinalIgnoreCase))
                        {
                            resResult = LoadResponseResult(pResult);
                            break;
                        }
                    }

                    // The post is made against AcqRefData, with no void before it or after an
                    // approved one.
                    tp.historyid = cardInfo.AcqRefData;
                    tp.amount = float.Parse(cardInfo.Amount);

                    // Example: with HistoryID "B" and AcqRefData "A", B is voided and then A is
                    // posted. With both set to "A", only the post is made. Both calls send the
                    // same Amount.
                    pResult = bindings.processCCPost(tp);
                    resResult = LoadResponseResult(pResult);
                    break;
                // VOID and RETURN fill the same fields from the card and differ only in the call:
                // processVoid for VOID and processCredit for RETURN.
                case "VOID":
                    VoidCreditPost vc = new VoidCreditPost();

                    vc.acctid = cardInfo.UserID;
                    vc.subid = cardInfo.SubID;
                    vc.amount = float.Parse(cardInfo.Amount);
                    vc.orderid = cardInfo.RefNum;
                    vc.historyid = cardInfo.HistoryID;
                    vc.merchantpin = cardInfo.MerchantSiteID;
                    vc.merchantordernumber = cardInfo.InvoiceNum;
                    vc.ipaddress = cardInfo.IP;

                    pResult = bindings.processVoid(vc);
                    resResult = LoadResponseResult(pResult);
                    break;
                case "RETURN":
                    VoidCreditPost vc2 = new VoidCreditPost();

                    vc2.acctid = cardInfo.UserID;
                    vc2.subid = cardInfo.SubID;
                    vc2.amount = float.Parse(cardInfo.Amount);
                    vc2.orderid = cardInfo.RefNum;
                    vc2.historyid = cardInfo.HistoryID;
                    vc2.merchantpin = cardInfo.MerchantSiteID;
                    vc2.merchantordernumber = cardInfo.InvoiceNum;
                    vc2.ipaddress = cardInfo.IP;

                    pResult = bindings.processCredit(vc2);
                    resResult = LoadResponseResult(pResult);
                    break;
            }

            return resResult;
        }

        private ResponseResult LoadResponseResult(ProcessResult pResult)
        {
            ResponseResult resResult = new ResponseResult();
            resResult.ResultCode = pResult.status;
            resResult.ResultTxt = pResult.result;
            // N2 formats with two decimals and the culture's group separator; for example, 1234.5
            // becomes "1,234.50" under a culture that groups with commas.
            resResult.ApprovedAmount = pResult.total.ToString("N2"); // Total Amount
            resResult.RefNum = pResult.orderid;
            resResult.HistoryID = pResult.historyid;
            resResult.AuthCode = pResult.authcode;
            resResult.InvoiceNumber = pResult.merchantordernumber;
            resResult.AccID = pResult.acctid;
            resResult.SubID = pResult.subid;
            // transdate, duplicate and partialapproval become text through ToString, so their
            // format follows their types and the current culture.
            resResult.TransactionDate = pResult.transdate.ToString();
            resResult.CardType = pResult.paytype;
            resResult.Duplicate = pResult.duplicate.ToString();
            resResult.AVS = pResult.avsresult;
            resResult.CVV2 = pResult.cvv2result;
            resResult.BatchNum = pResult.batchnumber;
            // CardNumber receives last4digits, so it holds only what the service returns in that
            // field.
            resResult.CardNumber = pResult.last4digits;
            resResult.EntryMode = pResult.entrymethod;
            resResult.PartialApproval = pResult.partialapproval.ToString();
            resResult.ActionCode = pResult.actioncode;
            resResult.CardBalance = pResult.balance;

            return resResult;
        }
    }
}
