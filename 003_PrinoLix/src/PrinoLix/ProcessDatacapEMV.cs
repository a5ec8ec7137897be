/*
 * Builds TStream XML requests from a CardInfo, passes each one to a DsiEMVX control through
 * ProcessTransaction, and turns the RStream XML reply into a ResponseResult. The constructor
 * decides once whether EMV requests may be sent: it stores IsAppRunning and, when that is true,
 * strGUID, and ProcessEMVTran checks both before building anything. Device resets and EMV
 * transactions share ParseTranResponse, the server version query uses ParseServerVersionResponse,
 * and the two batch calls use ParseBatchResponse. Every public method that reaches the control
 * also returns the raw reply through its out parameter. Each parser reads CmdResponse first and
 * reads its detail section only when DSIXReturnCode matches one specific code.
 */
using System.Text;
using System.Xml;
using System.Web;
using DSIEMVXLib;
using PrinoLix.App_Code;
using System;

namespace PrinoLix
{
    /// <summary>
    /// Callers construct it once, fill a CardInfo with connection, device and amount fields, then
    /// call one public method per request; each method returns a new ResponseResult and never
    /// changes the CardInfo it was given.
    /// </summary>
    public class ProcessDatacapEMV
    {
        /// <summary>
        /// Control instance shared by ProcessEMVTran, GetBatchSummary and CloseBatch for the life
        /// of this object; ResetDevice builds its own local instance with the same name instead of
        /// using this one.
        /// </summary>
        private DsiEMVX dsi = new DsiEMVXClass();
        /// <summary>
        /// Set by the constructor from AppRunning.CheckAppRunning and later read by ProcessEMVTran
        /// as the first half of its send gate; the public setter lets a caller change it after
        /// construction.
        /// </summary>
        private bool _IsAppRunning = false;
        /// <summary>
        /// Starts empty and is only filled by the constructor when the running check succeeds, so
        /// with a failed check it stays empty and the GUID comparison in ProcessEMVTran cannot
        /// match.
        /// </summary>
        private string _GUID = "";
        /// <summary>
        /// Records the tran code of the latest request: ResetDevice writes the fixed pad reset code
        /// and ProcessEMVTran writes the card's tran type, but only after its gate passes.
        /// </summary>
        private string strTranType = string.Empty;

        /// <summary>
        /// Public wrapper over _IsAppRunning; writing it bypasses the constructor's check, and
        /// ProcessEMVTran reads it on every call.
        /// </summary>
        public bool IsAppRunning
        {
            get { return _IsAppRunning; }
            set { _IsAppRunning = value; }
        }

        /// <summary>
        /// Public wrapper over _GUID; ProcessEMVTran compares it with a fixed GUID literal, so both
        /// this and IsAppRunning must hold the right values before any EMV request is sent.
        /// </summary>
        public string strGUID
        {
            get { return _GUID; }
            set { _GUID = value; }
        }

        /// <summary>
        /// Runs the running check once at construction, so a later change in the result of
        /// AppRunning.CheckAppRunning is not seen unless the caller sets IsAppRunning again or
        /// makes a new instance.
        /// </summary>
        public ProcessDatacapEMV()
        {
            IsAppRunning = AppRunning.CheckAppRunning();
            // The assembly GUID is fetched only after a true check, which keeps strGUID empty
            // whenever the check fails.
            if (IsAppRunning)
                strGUID = AppRunning.GetAssemblyGUID();
        }

        /// <summary>
        /// Used to issue a reset command to DSI Client
        /// </summary>
        /// <param name="cardInfo"></param>
        /// <param name="XmlResult"></param>
        /// <returns>ResponseResult</returns>
        public ResponseResult ResetDevice(CardInfo cardInfo, out string XmlResult)
        {
            // This local control hides the shared field for the whole method, so the reset goes
            // through a fresh instance rather than the one used by the other requests.
            DsiEMVX dsi = new DsiEMVXClass();
            XmlResult = string.Empty;
            // Overwrites the shared tran code field before the request is sent, even though the
            // code below writes the same literal straight into the TranCode element.
            strTranType = "EMVPadReset";

            // Builds one unbroken XML string with no line breaks between elements; each CardInfo
            // value is concatenated as it stands, and a null value becomes an empty element
            // because string concatenation treats null as empty. For example, SequenceNo
            // "0010010010" produces <SequenceNo>0010010010</SequenceNo>.
            string strPadReset = "<?xml version=\"1.0\" ?><TStream><Transaction>" +
                        "<HostOrIP>" + cardInfo.HostName + "</HostOrIP>" +
                        "<IpPort>" + cardInfo.Port + "</IpPort>" +
                        "<MerchantID>" + cardInfo.MerchantNumber + "</MerchantID>" +
                        "<TerminalID>" + cardInfo.TerminalID + "</TerminalID>" +
                        "<OperatorID>" + cardInfo.OperatorID + "</OperatorID>" +
                        "<UserTrace>" + cardInfo.AppName + "</UserTrace>" +
                        "<TranCode>" + "EMVPadReset" + "</TranCode>" +
                        "<SecureDevice>" + cardInfo.SecureDeviceID + "</SecureDevice>" +
                        "<ComPort>" + cardInfo.ComPort + "</ComPort>" +
                        "<SequenceNo>" + cardInfo.SequenceNo + "</SequenceNo>" +
                        "</Transaction></TStream>";

            // The raw reply is stored in the out parameter before parsing, so the caller still
            // receives it if ParseTranResponse throws on malformed XML.
            XmlResult = dsi.ProcessTransaction(strPadReset.ToString());
            // Parse XML Response from Datacap
            return ParseTranResponse(XmlResult);
        }

        /// <summary>
        /// Used to process a EMV / Smart Card transaction
        /// </summary>
        /// <param name="cardInfo"></param>
        /// <param name="XmlResult"></param>
        /// <returns>ResponseResult</returns>
        public ResponseResult ProcessEMVTran(CardInfo cardInfo, out string XmlResult)
        {

            // Starts as an empty result; it is either replaced by a parsed reply or given the not
            // running status below, and the same object is returned in both cases.
            ResponseResult tmp = new ResponseResult();
            // The out parameter must be assigned on every path; on the not running path it stays
            // empty because the control is never called.
            XmlResult = string.Empty;
            // Sends only when the constructor's check succeeded and strGUID equals this exact
            // literal (an ordinal, case sensitive comparison). Otherwise the else branch returns
            // CmdStatus POS999 with TextResponse APP NOT RUNNING, no XML is built and ResultCode
            // is left at its default.
            if (IsAppRunning && strGUID == "9967aa1c-6e06-4c64-8291-c6f682b7aa00")
            {
                // Written here, inside the gate, so a blocked call leaves the previous tran code
                // in place.
                strTranType = cardInfo.m_tranType.ToString();
                StringBuilder xmlToSend = new StringBuilder();

                // Each case builds a complete request for one tran code; a case label must match
                // the string form of m_tranType exactly, including letter case.
                switch (cardInfo.m_tranType.ToString())
                {
                    // Sale request under Transaction; it is one of two cases, with EMVVoiceAuth,
                    // that send PartialAuth Allow, and it ends with a trailing line break after
                    // the closing TStream tag that the other cases omit.
                    case "EMVSale":
                        #region EMV Sale
                        xmlToSend.Append("<?xml version=\"1.0\" ?>").AppendLine();
                        xmlToSend.Append("<TStream>").AppendLine();
                        xmlToSend.Append("<Transaction>").AppendLine();
                        xmlToSend.Append("<HostOrIP>" + cardInfo.HostName + "</HostOrIP>").AppendLine();
                        xmlToSend.Append("<IpPort>" + cardInfo.Port + "</IpPort>").AppendLine();
                        xmlToSend.Append("<MerchantID>" + cardInfo.MerchantNumber + "</MerchantID>").AppendLine();
                        xmlToSend.Append("<TerminalID>" + cardInfo.TerminalID + "</TerminalID>").AppendLine();
                        xmlToSend.Append("<OperatorID>" + cardInfo.OperatorID + "</OperatorID>").AppendLine();
                        xmlToSend.Append("<UserTrace>" + cardInfo.AppName + "</UserTrace>").AppendLine();
                        xmlToSend.Append("<TranCode>" + cardInfo.m_tranType + "</TranCode>").AppendLine();
                        xmlToSend.Append("<SecureDevice>" + cardInfo.SecureDeviceID + "</SecureDevice>").AppendLine();
                        xmlToSend.Append("<ComPort>" + cardInfo.ComPort + "</ComPort>").AppendLine();
                        xmlToSend.Append("<Account>").AppendLine();
                        // Keyin goes inside the Account wrapper as AcctNo; when it is empty the
                        // element is still sent, just with no content.
                        xmlToSend.Append("<AcctNo>" + cardInfo.Keyin + "</AcctNo>").AppendLine();
                        xmlToSend.Append("</Account>").AppendLine();
                        xmlToSend.Append("<InvoiceNo>" + cardInfo.InvoiceNum + "</InvoiceNo>").AppendLine();
                        // In this case RefNo carries InvoiceNum, while every other case that sends
                        // RefNo uses cardInfo.RefNum.
                        xmlToSend.Append("<RefNo>" + cardInfo.InvoiceNum + "</RefNo>").AppendLine();
                        xmlToSend.Append("<Amount>").AppendLine();
                        xmlToSend.Append("<Purchase>" + cardInfo.Amount + "</Purchase>").AppendLine();
                        // Sale sends the prompt fields GratuityPrompt and CashBackPrompt here,
                        // whereas the void cases send the Gratuity and CashBack amounts.
                        xmlToSend.Append("<Gratuity>" + cardInfo.GratuityPrompt + "</Gratuity>").AppendLine();
                        xmlToSend.Append("<CashBack>" + cardInfo.CashBackPrompt + "</CashBack>").AppendLine();
                        xmlToSend.Append("</Amount>").AppendLine();
                        xmlToSend.Append("<LaneID>" + cardInfo.ECRRefNum + "</LaneID>").AppendLine();
                        xmlToSend.Append("<SequenceNo>" + cardInfo.SequenceNo + "</SequenceNo>").AppendLine();
                        xmlToSend.Append("<PartialAuth>Allow</PartialAuth>").AppendLine();
                        // New sale requests send RecordNoRequest; the ByRecordNo and Adjust cases
                        // instead send RecordNo, the record number from an earlier reply.
                        xmlToSend.Append("<RecordNo>" + cardInfo.RecordNoRequest + "</RecordNo>").AppendLine();
                        xmlToSend.Append("<Frequency>" + cardInfo.Frequency + "</Frequency>").AppendLine();
                        xmlToSend.Append("<Memo>" + cardInfo.Memo + "</Memo>").AppendLine();
                        xmlToSend.Append("</Transaction>").AppendLine();
                        xmlToSend.Append("</TStream>").AppendLine();
                        #endregion
                        break;
                    // Void of a sale; unlike the sale request it adds AuthCode, AcqRefData and an
                    // optional ProcessData, and it takes RefNo from RefNum.
                    case "EMVVoidSale":
                        #region EMV Void Sale
                        xmlToSend.Append("<?xml version=\"1.0\" ?>").AppendLine();
                        xmlToSend.Append("<TStream>").AppendLine();
                        xmlToSend.Append("<Transaction>").AppendLine();
                        xmlToSend.Append("<HostOrIP>" + cardInfo.HostName + "</HostOrIP>").AppendLine();
                        xmlToSend.Append("<IpPort>" + cardInfo.Port + "</IpPort>").AppendLine();
                        xmlToSend.Append("<MerchantID>" + cardInfo.MerchantNumber + "</MerchantID>").AppendLine();
                        xmlToSend.Append("<TerminalID>" + cardInfo.TerminalID + "</TerminalID>").AppendLine();
                        xmlToSend.Append("<OperatorID>" + cardInfo.OperatorID + "</OperatorID>").AppendLine();
                        xmlToSend.Append("<UserTrace>" + cardInfo.AppName + "</UserTrace>").AppendLine();
                        xmlToSend.Append("<TranCode>" + cardInfo.m_tranType + "</TranCode>").AppendLine();
                        xmlToSend.Append("<SecureDevice>" + cardInfo.SecureDeviceID + "</SecureDevice>").AppendLine();
                        xmlToSend.Append("<ComPort>" + cardInfo.ComPort + "</ComPort>").AppendLine();
                        xmlToSend.Append("<Account>").AppendLine();
                        xmlToSend.Append("<AcctNo>" + cardInfo.Keyin + "</AcctNo>").AppendLine();
                        xmlToSend.Append("</Account>").AppendLine();
                        xmlToSend.Append("<InvoiceNo>" + cardInfo.InvoiceNum + "</InvoiceNo>").AppendLine();
                        xmlToSend.Append("<RefNo>" + cardInfo.RefNum + "</RefNo>").AppendLine();
                        xmlToSend.Append("<AuthCode>" + cardInfo.AuthCode + "</AuthCode>").AppendLine();
                        xmlToSend.Append("<Amount>").AppendLine();
                        xmlToSend.Append("<Purchase>" + cardInfo.Amount + "</Purchase>").AppendLine();
                        // Voids repeat the amounts of the original sale, so Gratuity and CashBack
                        // here come from the stored amount fields rather than the prompts.
                        xmlToSend.Append("<Gratuity>" + cardInfo.Gratuity + "</Gratuity>").AppendLine();
                        xmlToSend.Append("<CashBack>" + cardInfo.CashBack + "</CashBack>").AppendLine();
                        xmlToSend.Append("</Amount>").AppendLine();
                        xmlToSend.Append("<LaneID>" + cardInfo.ECRRefNum + "</LaneID>").AppendLine();
                        xmlToSend.Append("<SequenceNo>" + cardInfo.SequenceNo + "</SequenceNo>").AppendLine();
                        xmlToSend.Append("<Frequency>" + cardInfo.Frequency + "</Frequency>").AppendLine();
                        xmlToSend.Append("<AcqRefData>" + cardInfo.AcqRefData + "</AcqRefData>").AppendLine();
                        // ProcessData is left out only when it equals the empty string; a null
                        // value is not equal to "" and therefore still produces an empty
                        // ProcessData element, because null concatenates as empty.
                        if (cardInfo.ProcessData != "")
                            xmlToSend.Append("<ProcessData>" + cardInfo.ProcessData + "</ProcessData>").AppendLine();
                        xmlToSend.Append("<Memo>" + cardInfo.Memo + "</Memo>").AppendLine();
                        xmlToSend.Append("</Transaction>").AppendLine();
                        xmlToSend.Append("</TStream>");
                        #endregion
                        break;
                    // Void by record number: it adds a TranType element from m_tenderType and
                    // sends the stored RecordNo, and it has no Account or Memo element.
                    case "VoidSaleByRecordNo":
                        #region Void Sale By Record No
                        xmlToSend.Append("<?xml version=\"1.0\" ?>").AppendLine();
                        xmlToSend.Append("<TStream>").AppendLine();
                        xmlToSend.Append("<Transaction>").AppendLine();
                        xmlToSend.Append("<HostOrIP>" + cardInfo.HostName + "</HostOrIP>").AppendLine();
                        xmlToSend.Append("<IpPort>" + cardInfo.Port + "</IpPort>").AppendLine();
                        xmlToSend.Append("<MerchantID>" + cardInfo.MerchantNumber + "</MerchantID>").AppendLine();
                        xmlToSend.Append("<TerminalID>" + cardInfo.TerminalID + "</TerminalID>").AppendLine();
                        xmlToSend.Append("<OperatorID>" + cardInfo.OperatorID + "</OperatorID>").AppendLine();
                        xmlToSend.Append("<UserTrace>" + cardInfo.AppName + "</UserTrace>").AppendLine();
                        xmlToSend.Append("<TranType>" + cardInfo.m_tenderType + "</TranType>").AppendLine();
                        xmlToSend.Append("<TranCode>" + cardInfo.m_tranType + "</TranCode>").AppendLine();
                        xmlToSend.Append("<SecureDevice>" + cardInfo.SecureDeviceID + "</SecureDevice>").AppendLine();
                        xmlToSend.Append("<ComPort>" + cardInfo.ComPort + "</ComPort>").AppendLine();
                        xmlToSend.Append("<InvoiceNo>" + cardInfo.InvoiceNum + "</InvoiceNo>").AppendLine();
                        xmlToSend.Append("<RefNo>" + cardInfo.RefNum + "</RefNo>").AppendLine();
                        xmlToSend.Append("<AuthCode>" + cardInfo.AuthCode + "</AuthCode>").AppendLine();
                        xmlToSend.Append("<Amount>").AppendLine();
                        xmlToSend.Append("<Purchase>" + cardInfo.Amount + "</Purchase>").AppendLine();
                        xmlToSend.Append("<Gratuity>" + cardInfo.Gratuity + "</Gratuity>").AppendLine();
                        xmlToSend.Append("<CashBack>" + cardInfo.CashBack + "</CashBack>").AppendLine();
                        xmlToSend.Append("</Amount>").AppendLine();
                        xmlToSend.Append("<LaneID>" + cardInfo.ECRRefNum + "</LaneID>").AppendLine();
                        xmlToSend.Append("<SequenceNo>" + cardInfo.SequenceNo + "</SequenceNo>").AppendLine();
                        // Uses RecordNo, the value saved from a previous reply's RecordNo (see
                        // ParseTranResponse), to point at the transaction being voided.
                        xmlToSend.Append("<RecordNo>" + cardInfo.RecordNo + "</RecordNo>").AppendLine();
                        xmlToSend.Append("<Frequency>" + cardInfo.Frequency + "</Frequency>").AppendLine();
                        xmlToSend.Append("<AcqRefData>" + cardInfo.AcqRefData + "</AcqRefData>").AppendLine();
                        if (cardInfo.ProcessData != "")
                            xmlToSend.Append("<ProcessData>" + cardInfo.ProcessData + "</ProcessData>").AppendLine();
                        xmlToSend.Append("</Transaction>").AppendLine();
                        xmlToSend.Append("</TStream>");
                        #endregion
                        break;
                    // Return request; its Amount block holds only Purchase and it has no AuthCode,
                    // AcqRefData or ProcessData.
                    case "EMVReturn":
                        #region EMV Return
                        xmlToSend.Append("<?xml version=\"1.0\" ?>").AppendLine();
                        xmlToSend.Append("<TStream>").AppendLine();
                        xmlToSend.Append("<Transaction>").AppendLine();
                        xmlToSend.Append("<HostOrIP>" + cardInfo.HostName + "</HostOrIP>").AppendLine();
                        xmlToSend.Append("<IpPort>" + cardInfo.Port + "</IpPort>").AppendLine();
                        xmlToSend.Append("<MerchantID>" + cardInfo.MerchantNumber + "</MerchantID>").AppendLine();
                        xmlToSend.Append("<TerminalID>" + cardInfo.TerminalID + "</TerminalID>").AppendLine();
                        xmlToSend.Append("<OperatorID>" + cardInfo.OperatorID + "</OperatorID>").AppendLine();
                        xmlToSend.Append("<UserTrace>" + cardInfo.AppName + "</UserTrace>").AppendLine();
                        xmlToSend.Append("<TranCode>" + cardInfo.m_tranType + "</TranCode>").AppendLine();
                        xmlToSend.Append("<SecureDevice>" + cardInfo.SecureDeviceID + "</SecureDevice>").AppendLine();
                        xmlToSend.Append("<ComPort>" + cardInfo.ComPort + "</ComPort>").AppendLine();
                        xmlToSend.Append("<Account>").AppendLine();
                        xmlToSend.Append("<AcctNo>" + cardInfo.Keyin + "</AcctNo>").AppendLine();
                        xmlToSend.Append("</Account>").AppendLine();
                        xmlToSend.Append("<InvoiceNo>" + cardInfo.InvoiceNum + "</InvoiceNo>").AppendLine();
                        xmlToSend.Append("<RefNo>" + cardInfo.RefNum + "</RefNo>").AppendLine();
                        xmlToSend.Append("<Amount>").AppendLine();
                        xmlToSend.Append("<Purchase>" + cardInfo.Amount + "</Purchase>").AppendLine();
                        xmlToSend.Append("</Amount>").AppendLine();
                        xmlToSend.Append("<LaneID>" + cardInfo.ECRRefNum + "</LaneID>").AppendLine();
                        xmlToSend.Append("<SequenceNo>" + cardInfo.SequenceNo + "</SequenceNo>").AppendLine();
                        // A new return asks for a record number the same way a sale does, through
                        // RecordNoRequest.
                        xmlToSend.Append("<RecordNo>" + cardInfo.RecordNoRequest + "</RecordNo>").AppendLine();
                        xmlToSend.Append("<Frequency>" + cardInfo.Frequency + "</Frequency>").AppendLine();
                        xmlToSend.Append("<Memo>" + cardInfo.Memo + "</Memo>").AppendLine();
                        xmlToSend.Append("</Transaction>").AppendLine();
                        xmlToSend.Append("</TStream>");
                        #endregion
                        break;
                    // Void of a return; it carries AuthCode, AcqRefData and the optional
                    // ProcessData of the earlier return, plus Account and Memo.
                    case "EMVVoidReturn":
                        #region EMV Void Return
                        xmlToSend.Append("<?xml version=\"1.0\" ?>").AppendLine();
                        xmlToSend.Append("<TStream>").AppendLine();
                        xmlToSend.Append("<Transaction>").AppendLine();
                        xmlToSend.Append("<HostOrIP>" + cardInfo.HostName + "</HostOrIP>").AppendLine();
                        xmlToSend.Append("<IpPort>" + cardInfo.Port + "</IpPort>").AppendLine();
                        xmlToSend.Append("<MerchantID>" + cardInfo.MerchantNumber + "</MerchantID>").AppendLine();
                        xmlToSend.Append("<TerminalID>" + cardInfo.TerminalID + "</TerminalID>").AppendLine();
                        xmlToSend.Append("<OperatorID>" + cardInfo.OperatorID + "</OperatorID>").AppendLine();
                        xmlToSend.Append("<UserTrace>" + cardInfo.AppName + "</UserTrace>").AppendLine();
                        xmlToSend.Append("<TranCode>" + cardInfo.m_tranType + "</TranCode>").AppendLine();
                        xmlToSend.Append("<SecureDevice>" + cardInfo.SecureDeviceID + "</SecureDevice>").AppendLine();
                        xmlToSend.Append("<ComPort>" + cardInfo.ComPort + "</ComPort>").AppendLine();
                        xmlToSend.Append("<Account>").AppendLine();
                        xmlToSend.Append("<AcctNo>" + cardInfo.Keyin + "</AcctNo>").AppendLine();
                        xmlToSend.Append("</Account>").AppendLine();
                        xmlToSend.Append("<InvoiceNo>" + cardInfo.InvoiceNum + "</InvoiceNo>").AppendLine();
                        xmlToSend.Append("<RefNo>" + cardInfo.RefNum + "</RefNo>").AppendLine();
                        xmlToSend.Append("<AuthCode>" + cardInfo.AuthCode + "</AuthCode>").AppendLine();
                        xmlToSend.Append("<Amount>").AppendLine();
                        xmlToSend.Append("<Purchase>" + cardInfo.Amount + "</Purchase>").AppendLine();
                        xmlToSend.Append("</Amount>").AppendLine();
                        xmlToSend.Append("<LaneID>" + cardInfo.ECRRefNum + "</LaneID>").AppendLine();
                        xmlToSend.Append("<SequenceNo>" + cardInfo.SequenceNo + "</SequenceNo>").AppendLine();
                        xmlToSend.Append("<AcqRefData>" + cardInfo.AcqRefData + "</AcqRefData>").AppendLine();
                        // Here ProcessData comes before RecordNo, the reverse of the order used in
                        // the other void cases; a null value still yields an empty element.
                        if (cardInfo.ProcessData != "")
                            xmlToSend.Append("<ProcessData>" + cardInfo.ProcessData + "</ProcessData>").AppendLine();
                        xmlToSend.Append("<RecordNo>" + cardInfo.RecordNoRequest + "</RecordNo>").AppendLine();
                        xmlToSend.Append("<Frequency>" + cardInfo.Frequency + "</Frequency>").AppendLine();
                        xmlToSend.Append("<Memo>" + cardInfo.Memo + "</Memo>").AppendLine();
                        xmlToSend.Append("</Transaction>").AppendLine();
                        xmlToSend.Append("</TStream>");
                        #endregion
                        break;
                    // Void of a return by record number; like VoidSaleByRecordNo it sends TranType
                    // from m_tenderType and the stored RecordNo, and unlike it adds a Memo.
                    case "VoidReturnByRecordNo":
                        #region Void Return By Record No
                        xmlToSend.Append("<?xml version=\"1.0\" ?>").AppendLine();
                        xmlToSend.Append("<TStream>").AppendLine();
                        xmlToSend.Append("<Transaction>").AppendLine();
                        xmlToSend.Append("<HostOrIP>" + cardInfo.HostName + "</HostOrIP>").AppendLine();
                        xmlToSend.Append("<IpPort>" + cardInfo.Port + "</IpPort>").AppendLine();
                        xmlToSend.Append("<MerchantID>" + cardInfo.MerchantNumber + "</MerchantID>").AppendLine();
                        xmlToSend.Append("<TerminalID>" + cardInfo.TerminalID + "</TerminalID>").AppendLine();
                        xmlToSend.Append("<OperatorID>" + cardInfo.OperatorID + "</OperatorID>").AppendLine();
                        xmlToSend.Append("<UserTrace>" + cardInfo.AppName + "</UserTrace>").AppendLine();
                        xmlToSend.Append("<TranType>" + cardInfo.m_tenderType + "</TranType>").AppendLine();
                        xmlToSend.Append("<TranCode>" + cardInfo.m_tranType + "</TranCode>").AppendLine();
                        xmlToSend.Append("<SecureDevice>" + cardInfo.SecureDeviceID + "</SecureDevice>").AppendLine();
                        xmlToSend.Append("<ComPort>" + cardInfo.ComPort + "</ComPort>").AppendLine();
                        xmlToSend.Append("<InvoiceNo>" + cardInfo.InvoiceNum + "</InvoiceNo>").AppendLine();
                        xmlToSend.Append("<RefNo>" + cardInfo.RefNum + "</RefNo>").AppendLine();
                        xmlToSend.Append("<AuthCode>" + cardInfo.AuthCode + "</AuthCode>").AppendLine();
                        xmlToSend.Append("<Amount>").AppendLine();
                        xmlToSend.Append("<Purchase>" + cardInfo.Amount + "</Purchase>").AppendLine();
                        xmlToSend.Append("</Amount>").AppendLine();
                        xmlToSend.Append("<LaneID>" + cardInfo.ECRRefNum + "</LaneID>").AppendLine();
                        xmlToSend.Append("<SequenceNo>" + cardInfo.SequenceNo + "</SequenceNo>").AppendLine();
                        xmlToSend.Append("<RecordNo>" + cardInfo.RecordNo + "</RecordNo>").AppendLine();
                        xmlToSend.Append("<Frequency>" + cardInfo.Frequency + "</Frequency>").AppendLine();
                        xmlToSend.Append("<AcqRefData>" + cardInfo.AcqRefData + "</AcqRefData>").AppendLine();
                        if (cardInfo.ProcessData != "")
                            xmlToSend.Append("<ProcessData>" + cardInfo.ProcessData + "</ProcessData>").AppendLine();
                        xmlToSend.Append("<Memo>" + cardInfo.Memo + "</Memo>").AppendLine();
                        xmlToSend.Append("</Transaction>").AppendLine();
                        xmlToSend.Append("</TStream>");
                        #endregion
                        break;
                    // Voice authorization: it sends the AuthCode supplied by the caller together
                    // with the amount and allows partial approval, as the sale case does.
                    case "EMVVoiceAuth":
                        #region Voice Auth
                        xmlToSend.Append("<?xml version=\"1.0\" ?>").AppendLine();
                        xmlToSend.Append("<TStream>").AppendLine();
                        xmlToSend.Append("<Transaction>").AppendLine();
                        xmlToSend.Append("<HostOrIP>" + cardInfo.HostName + "</HostOrIP>").AppendLine();
                        xmlToSend.Append("<IpPort>" + cardInfo.Port + "</IpPort>").AppendLine();
                        xmlToSend.Append("<MerchantID>" + cardInfo.MerchantNumber + "</MerchantID>").AppendLine();
                        xmlToSend.Append("<TerminalID>" + cardInfo.TerminalID + "</TerminalID>").AppendLine();
                        xmlToSend.Append("<OperatorID>" + cardInfo.OperatorID + "</OperatorID>").AppendLine();
                        xmlToSend.Append("<UserTrace>" + cardInfo.AppName + "</UserTrace>").AppendLine();
                        xmlToSend.Append("<TranCode>" + cardInfo.m_tranType + "</TranCode>").AppendLine();
                        xmlToSend.Append("<SecureDevice>" + cardInfo.SecureDeviceID + "</SecureDevice>").AppendLine();
                        xmlToSend.Append("<ComPort>" + cardInfo.ComPort + "</ComPort>").AppendLine();
                        xmlToSend.Append("<Account>").AppendLine();
                        xmlToSend.Append("<AcctNo>" + cardInfo.Keyin + "</AcctNo>").AppendLine();
                        xmlToSend.Append("</Account>").AppendLine();
                        xmlToSend.Append("<InvoiceNo>" + cardInfo.InvoiceNum + "</InvoiceNo>").AppendLine();
                        xmlToSend.Append("<RefNo>" + cardInfo.RefNum + "</RefNo>").AppendLine();
                        xmlToSend.Append("<AuthCode>" + cardInfo.AuthCode + "</AuthCode>").AppendLine();
                        xmlToSend.Append("<Amount>").AppendLine();
                        xmlToSend.Append("<Purchase>" + cardInfo.Amount + "</Purchase>").AppendLine();
                        xmlToSend.Append("</Amount>").AppendLine();
                        xmlToSend.Append("<LaneID>" + cardInfo.ECRRefNum + "</LaneID>").AppendLine();
                        xmlToSend.Append("<SequenceNo>" + cardInfo.SequenceNo + "</SequenceNo>").AppendLine();
                        xmlToSend.Append("<PartialAuth>Allow</PartialAuth>").AppendLine();
                        xmlToSend.Append("<RecordNo>" + cardInfo.RecordNoRequest + "</RecordNo>").AppendLine();
                        xmlToSend.Append("<Frequency>" + cardInfo.Frequency + "</Frequency>").AppendLine();
                        xmlToSend.Append("<Memo>" + cardInfo.Memo + "</Memo>").AppendLine();
                        xmlToSend.Append("</Transaction>").AppendLine();
                        xmlToSend.Append("</TStream>");
                        #endregion
                        break;
                    // Zero amount authorization; the purchase amount is fixed in the XML, so
                    // cardInfo.Amount is ignored for this tran code.
                    case "EMVZeroAuth":
                        #region Zero Auth
                        xmlToSend.Append("<?xml version=\"1.0\" ?>").AppendLine();
                        xmlToSend.Append("<TStream>").AppendLine();
                        xmlToSend.Append("<Transaction>").AppendLine();
                        xmlToSend.Append("<HostOrIP>" + cardInfo.HostName + "</HostOrIP>").AppendLine();
                        xmlToSend.Append("<IpPort>" + cardInfo.Port + "</IpPort>").AppendLine();
                        xmlToSend.Append("<MerchantID>" + cardInfo.MerchantNumber + "</MerchantID>").AppendLine();
                        xmlToSend.Append("<TerminalID>" + cardInfo.TerminalID + "</TerminalID>").AppendLine();
                        xmlToSend.Append("<OperatorID>" + cardInfo.OperatorID + "</OperatorID>").AppendLine();
                        xmlToSend.Append("<UserTrace>" + cardInfo.AppName + "</UserTrace>").AppendLine();
                        xmlToSend.Append("<TranCode>" + cardInfo.m_tranType + "</TranCode>").AppendLine();
                        xmlToSend.Append("<SecureDevice>" + cardInfo.SecureDeviceID + "</SecureDevice>").AppendLine();
                        xmlToSend.Append("<ComPort>" + cardInfo.ComPort + "</ComPort>").AppendLine();
                        xmlToSend.Append("<Account>").AppendLine();
                        xmlToSend.Append("<AcctNo>" + cardInfo.Keyin + "</AcctNo>").AppendLine();
                        xmlToSend.Append("</Account>").AppendLine();
                        xmlToSend.Append("<InvoiceNo>" + cardInfo.InvoiceNum + "</InvoiceNo>").AppendLine();
                        xmlToSend.Append("<RefNo>" + cardInfo.RefNum + "</RefNo>").AppendLine();
                        xmlToSend.Append("<Amount>").AppendLine();
                        // Hard coded value; changing cardInfo.Amount has no effect on this
                        // request.
                        xmlToSend.Append("<Purchase>0.00</Purchase>").AppendLine();
                        xmlToSend.Append("</Amount>").AppendLine();
                        xmlToSend.Append("<LaneID>" + cardInfo.ECRRefNum + "</LaneID>").AppendLine();
                        xmlToSend.Append("<SequenceNo>" + cardInfo.SequenceNo + "</SequenceNo>").AppendLine();
                        xmlToSend.Append("<RecordNo>" + cardInfo.RecordNoRequest + "</RecordNo>").AppendLine();
                        xmlToSend.Append("<Frequency>" + cardInfo.Frequency + "</Frequency>").AppendLine();
                        xmlToSend.Append("<Memo>" + cardInfo.Memo + "</Memo>").AppendLine();
                        xmlToSend.Append("</Transaction>").AppendLine();
                        xmlToSend.Append("</TStream>");
                        #endregion
                        break;
                    // Adjusts a stored transaction by record number; its Amount block carries
                    // Purchase and Gratuity but no CashBack, and it sends TranType from
                    // m_tenderType.
                    case "AdjustByRecordNo":
                        #region Adjust By Record No
                        xmlToSend.Append("<?xml version=\"1.0\" ?>").AppendLine();
                        xmlToSend.Append("<TStream>").AppendLine();
                        xmlToSend.Append("<Transaction>").AppendLine();
                        xmlToSend.Append("<HostOrIP>" + cardInfo.HostName + "</HostOrIP>").AppendLine();
                        xmlToSend.Append("<IpPort>" + cardInfo.Port + "</IpPort>").AppendLine();
                        xmlToSend.Append("<MerchantID>" + cardInfo.MerchantNumber + "</MerchantID>").AppendLine();
                        xmlToSend.Append("<TerminalID>" + cardInfo.TerminalID + "</TerminalID>").AppendLine();
                        xmlToSend.Append("<OperatorID>" + cardInfo.OperatorID + "</OperatorID>").AppendLine();
                        xmlToSend.Append("<UserTrace>" + cardInfo.AppName + "</UserTrace>").AppendLine();
                        xmlToSend.Append("<TranType>" + cardInfo.m_tenderType + "</TranType>").AppendLine();
                        xmlToSend.Append("<TranCode>" + cardInfo.m_tranType + "</TranCode>").AppendLine();
                        xmlToSend.Append("<SecureDevice>" + cardInfo.SecureDeviceID + "</SecureDevice>").AppendLine();
                        xmlToSend.Append("<ComPort>" + cardInfo.ComPort + "</ComPort>").AppendLine();
                        xmlToSend.Append("<InvoiceNo>" + cardInfo.InvoiceNum + "</InvoiceNo>").AppendLine();
                        xmlToSend.Append("<RefNo>" + cardInfo.RefNum + "</RefNo>").AppendLine();
                        xmlToSend.Append("<AuthCode>" + cardInfo.AuthCode + "</AuthCode>").AppendLine();
                        xmlToSend.Append("<Amount>").AppendLine();
                        xmlToSend.Append("<Purchase>" + cardInfo.Amount + "</Purchase>").AppendLine();
                        // Gratuity is the adjusted value sent alongside the purchase amount for
                        // the record named below.
                        xmlToSend.Append("<Gratuity>" + cardInfo.Gratuity + "</Gratuity>").AppendLine();
                        xmlToSend.Append("</Amount>").AppendLine();
                        xmlToSend.Append("<LaneID>" + cardInfo.ECRRefNum + "</LaneID>").AppendLine();
                        xmlToSend.Append("<SequenceNo>" + cardInfo.SequenceNo + "</SequenceNo>").AppendLine();
                        xmlToSend.Append("<RecordNo>" + cardInfo.RecordNo + "</RecordNo>").AppendLine();
                        xmlToSend.Append("<Frequency>" + cardInfo.Frequency + "</Frequency>").AppendLine();
                        xmlToSend.Append("<AcqRefData>" + cardInfo.AcqRefData + "</AcqRefData>").AppendLine();
                        if (cardInfo.ProcessData != "")
                            xmlToSend.Append("<ProcessData>" + cardInfo.ProcessData + "</ProcessData>").AppendLine();
                        xmlToSend.Append("<Memo>" + cardInfo.Memo + "</Memo>").AppendLine();
                        xmlToSend.Append("</Transaction>").AppendLine();
                        xmlToSend.Append("</TStream>");
                        #endregion
                        break;
                    // Parameter download uses an Admin element instead of Transaction and carries
                    // only connection, device and sequence fields, with no account or amount data.
                    case "EMVParamDownload":
                        #region EMV Parameter Download
                        xmlToSend.Append("<?xml version=\"1.0\" ?>").AppendLine();
                        xmlToSend.Append("<TStream>").AppendLine();
                        xmlToSend.Append("<Admin>").AppendLine();
                        xmlToSend.Append("<HostOrIP>" + cardInfo.HostName + "</HostOrIP>").AppendLine();
                        xmlToSend.Append("<IpPort>" + cardInfo.Port + "</IpPort>").AppendLine();
                        xmlToSend.Append("<MerchantID>" + cardInfo.MerchantNumber + "</MerchantID>").AppendLine();
                        xmlToSend.Append("<TerminalID>" + cardInfo.TerminalID + "</TerminalID>").AppendLine();
                        xmlToSend.Append("<OperatorID>" + cardInfo.OperatorID + "</OperatorID>").AppendLine();
                        xmlToSend.Append("<UserTrace>" + cardInfo.AppName + "</UserTrace>").AppendLine();
                        xmlToSend.Append("<TranCode>" + cardInfo.m_tranType + "</TranCode>").AppendLine();
                        xmlToSend.Append("<SecureDevice>" + cardInfo.SecureDeviceID + "</SecureDevice>").AppendLine();
                        xmlToSend.Append("<ComPort>" + cardInfo.ComPort + "</ComPort>").AppendLine();
                        xmlToSend.Append("<SequenceNo>" + cardInfo.SequenceNo + "</SequenceNo>").AppendLine();
                        xmlToSend.Append("</Admin>").AppendLine();
                        xmlToSend.Append("</TStream>");
                        #endregion
                        break;
                    // Server version query, built like the parameter download; its reply is routed
                    // to ParseServerVersionResponse below instead of ParseTranResponse.
                    case "ServerVersion":
                        #region Server Version
                        xmlToSend.Append("<?xml version=\"1.0\" ?>").AppendLine();
                        xmlToSend.Append("<TStream>").AppendLine();
                        xmlToSend.Append("<Admin>").AppendLine();
                        xmlToSend.Append("<HostOrIP>" + cardInfo.HostName + "</HostOrIP>").AppendLine();
                        xmlToSend.Append("<IpPort>" + cardInfo.Port + "</IpPort>").AppendLine();
                        xmlToSend.Append("<MerchantID>" + cardInfo.MerchantNumber + "</MerchantID>").AppendLine();
                        xmlToSend.Append("<TerminalID>" + cardInfo.TerminalID + "</TerminalID>").AppendLine();
                        xmlToSend.Append("<OperatorID>" + cardInfo.OperatorID + "</OperatorID>").AppendLine();
                        xmlToSend.Append("<UserTrace>" + cardInfo.AppName + "</UserTrace>").AppendLine();
                        xmlToSend.Append("<TranCode>" + cardInfo.m_tranType + "</TranCode>").AppendLine();
                        xmlToSend.Append("<SecureDevice>" + cardInfo.SecureDeviceID + "</SecureDevice>").AppendLine();
                        xmlToSend.Append("<ComPort>" + cardInfo.ComPort + "</ComPort>").AppendLine();
                        xmlToSend.Append("<SequenceNo>" + cardInfo.SequenceNo + "</SequenceNo>").AppendLine();
                        xmlToSend.Append("</Admin>").AppendLine();
                        xmlToSend.Append("</TStream>");
                        #endregion
                        break;
                    default:
                        break;
                }
                // The raw reply is assigned before parsing so it reaches the caller even if
                // parsing throws. ServerVersion replies go to the version parser and all other
                // tran codes go to ParseTranResponse, which expects the transaction reply layout.
                XmlResult = dsi.ProcessTransaction(xmlToSend.ToString());
                //Parse XML Response from Datacap
                if (cardInfo.m_tranType == "ServerVersion")
                    tmp = ParseServerVersionResponse(XmlResult);
                else
                    tmp = ParseTranResponse(XmlResult);
            }
            else
            {
                //return application not running
                tmp.CmdStatus = "POS999";
                // Together with CmdStatus POS999, this text is the only marker a caller gets that
                // the gate blocked the request; XmlResult is still empty at this point.
                tmp.TextResponse = "APP NOT RUNNING";
            }
            // On the parsed path this is a fresh object from the parser, replacing the empty one
            // created at the start of the method.
            return tmp;
        }

        #region Admin Functions
        /// <summary>
        /// Asks for the current batch totals with an Admin request; the caller chooses the command
        /// through m_tranType. It calls the shared control directly, without the IsAppRunning and
        /// strGUID check used by ProcessEMVTran.
        /// </summary>
        public ResponseResult GetBatchSummary(CardInfo cardInfo, out string XmlResult)
        {
            XmlResult = string.Empty;

            StringBuilder xmlToSend = new StringBuilder();

            xmlToSend.Append("<?xml version=\"1.0\" ?>").AppendLine();
            xmlToSend.Append("<TStream>").AppendLine();
            xmlToSend.Append("<Admin>").AppendLine();
            xmlToSend.Append("<HostOrIP>" + cardInfo.HostName + "</HostOrIP>").AppendLine();
            xmlToSend.Append("<IpPort>" + cardInfo.Port + "</IpPort>").AppendLine();
            xmlToSend.Append("<MerchantID>" + cardInfo.MerchantNumber + "</MerchantID>").AppendLine();
            xmlToSend.Append("<TerminalID>" + cardInfo.TerminalID + "</TerminalID>").AppendLine();
            xmlToSend.Append("<OperatorID>" + cardInfo.OperatorID + "</OperatorID>").AppendLine();
            xmlToSend.Append("<UserTrace>" + cardInfo.AppName + "</UserTrace>").AppendLine();
            // TranType is fixed to Administrative for both batch calls, unlike the EMV cases where
            // it is either absent or taken from m_tenderType.
            xmlToSend.Append("<TranType>Administrative</TranType>").AppendLine();
            xmlToSend.Append("<TranCode>" + cardInfo.m_tranType + "</TranCode>").AppendLine();
            xmlToSend.Append("<SecureDevice>" + cardInfo.SecureDeviceID + "</SecureDevice>").AppendLine();
            xmlToSend.Append("<ComPort>" + cardInfo.ComPort + "</ComPort>").AppendLine();
            xmlToSend.Append("<SequenceNo>" + cardInfo.SequenceNo + "</SequenceNo>").AppendLine();
            xmlToSend.Append("</Admin>").AppendLine();
            xmlToSend.Append("</TStream>");

            // Batch replies go to ParseBatchResponse, which fills the batch fields only when
            // DSIXReturnCode is 000000.
            XmlResult = dsi.ProcessTransaction(xmlToSend.ToString());
            // Parse XML Response from Datacap
            return ParseBatchResponse(XmlResult);
        }

        /// <summary>
        /// Closes the batch; the caller is expected to fill BatchNo, BatchItemCount and
        /// NetBatchTotal, typically from a GetBatchSummary result, before calling. Like
        /// GetBatchSummary it skips the running and GUID check.
        /// </summary>
        public ResponseResult CloseBatch(CardInfo cardInfo, out string XmlResult)
        {
            XmlResult = string.Empty;

            StringBuilder xmlToSend = new StringBuilder();

            xmlToSend.Append("<?xml version=\"1.0\" ?>").AppendLine();
            xmlToSend.Append("<TStream>").AppendLine();
            xmlToSend.Append("<Admin>").AppendLine();
            xmlToSend.Append("<HostOrIP>" + cardInfo.HostName + "</HostOrIP>").AppendLine();
            xmlToSend.Append("<IpPort>" + cardInfo.Port + "</IpPort>").AppendLine();
            xmlToSend.Append("<MerchantID>" + cardInfo.MerchantNumber + "</MerchantID>").AppendLine();
            xmlToSend.Append("<TerminalID>" + cardInfo.TerminalID + "</TerminalID>").AppendLine();
            xmlToSend.Append("<OperatorID>" + cardInfo.OperatorID + "</OperatorID>").AppendLine();
            xmlToSend.Append("<UserTrace>" + cardInfo.AppName + "</UserTrace>").AppendLine();
            xmlToSend.Append("<TranType>Administrative</TranType>").AppendLine();
            xmlToSend.Append("<TranCode>" + cardInfo.m_tranType + "</TranCode>").AppendLine();
            xmlToSend.Append("<SecureDevice>" + cardInfo.SecureDeviceID + "</SecureDevice>").AppendLine();
            xmlToSend.Append("<ComPort>" + cardInfo.ComPort + "</ComPort>").AppendLine();
            xmlToSend.Append("<SequenceNo>" + cardInfo.SequenceNo + "</SequenceNo>").AppendLine();
            // These three elements are always sent, even when the CardInfo values are empty or
            // null, in which case the elements have no content.
            xmlToSend.Append("<BatchNo>" + cardInfo.BatchNo + "</BatchNo>").AppendLine();
            xmlToSend.Append("<BatchItemCount>" + cardInfo.BatchItemCount + "</BatchItemCount>").AppendLine();
            xmlToSend.Append("<NetBatchTotal>" + cardInfo.NetBatchTotal + "</NetBatchTotal>").AppendLine();

            // Each optional credit and debit total is added only when it is neither null nor
            // empty, so a caller can send just the headline totals. For example, with only
            // CreditPurchaseCount "3" set, exactly one optional element,
            // <CreditPurchaseCount>3</CreditPurchaseCount>, is added.
            if (!string.IsNullOrEmpty(cardInfo.CreditPurchaseCount))
                xmlToSend.Append("<CreditPurchaseCount>" + cardInfo.CreditPurchaseCount + "</CreditPurchaseCount>").AppendLine();
            if (!string.IsNullOrEmpty(cardInfo.CreditPurchaseAmount))
                xmlToSend.Append("<CreditPurchaseAmount>" + cardInfo.CreditPurchaseAmount + "</CreditPurchaseAmount>").AppendLine();
            if (!string.IsNullOrEmpty(cardInfo.CreditReturnCount))
                xmlToSend.Append("<CreditReturnCount>" + cardInfo.CreditReturnCount + "</CreditReturnCount>").AppendLine();
            if (!string.IsNullOrEmpty(cardInfo.CreditReturnAmount))
                xmlToSend.Append("<CreditReturnAmount>" + cardInfo.CreditReturnAmount + "</CreditReturnAmount>").AppendLine();
            if (!string.IsNullOrEmpty(cardInfo.DebitPurchaseCount))
                xmlToSend.Append("<DebitPurchaseCount>" + cardInfo.DebitPurchaseCount + "</DebitPurchaseCount>").AppendLine();
            if (!string.IsNullOrEmpty(cardInfo.DebitPurchaseAmount))
                xmlToSend.Append("<DebitPurchaseAmount>" + cardInfo.DebitPurchaseAmount + "</DebitPurchaseAmount>").AppendLine();
            if (!string.IsNullOrEmpty(cardInfo.DebitReturnCount))
                xmlToSend.Append("<DebitReturnCount>" + cardInfo.DebitReturnCount + "</DebitReturnCount>").AppendLine();
            if (!string.IsNullOrEmpty(cardInfo.DebitReturnAmount))
                xmlToSend.Append("<DebitReturnAmount>" + cardInfo.DebitReturnAmount + "</DebitReturnAmount>").AppendLine();

            xmlToSend.Append("</Admin>").AppendLine();
            xmlToSend.Append("</TStream>");

            // The raw reply is kept in XmlResult before parsing, as in the other methods.
            XmlResult = dsi.ProcessTransaction(xmlToSend.ToString());
            // Parse XML Response from Datacap
            return ParseBatchResponse(XmlResult);
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// Parse the Transaction Response XML from Datacap Response
        /// </summary>
        /// <param name="strResult"></param>
        /// <returns></returns>
        private ResponseResult ParseTranResponse(string strResult)
        {

            // Fields that are not present in the reply keep whatever default ResponseResult gives
            // them, so callers cannot tell a missing element from one that was never set.
            ResponseResult tmp = new ResponseResult();
            XmlDocument xmlResult = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities named in the
            // reply.
            xmlResult.XmlResolver = null;
            // Malformed or non-XML input makes LoadXml throw an XmlException; nothing here catches
            // it, so it reaches the public method's caller.
            xmlResult.LoadXml(strResult);
            XmlNodeList xmllist;
            XmlNode xmlnode;

            // Reads the status block; if more than one CmdResponse node exists, later nodes
            // overwrite values taken from earlier ones.
            xmllist = xmlResult.SelectNodes("/RStream/CmdResponse");
            foreach (var item in xmllist)
            {
                xmlnode = (XmlNode)item;
                // The indexer returns the first child element with that name, or null, so each
                // field is copied only when its element exists.
                if (xmlnode["DSIXReturnCode"] != null) tmp.ResultCode = xmlnode["DSIXReturnCode"].InnerText.ToString();
                if (xmlnode["CmdStatus"] != null) tmp.CmdStatus = xmlnode["CmdStatus"].InnerText.ToString();
                if (xmlnode["TextResponse"] != null) tmp.TextResponse = xmlnode["TextResponse"].InnerText.ToString();
                if (xmlnode["SequenceNo"] != null) tmp.SequenceNo = xmlnode["SequenceNo"].InnerText.ToString();
            }
            // Card and amount details are read only when the return code is exactly "000000"; on
            // any other code the result carries only the four CmdResponse values.
            if (tmp.ResultCode == "000000")
            {
                // Each TranResponse node overwrites the values set by the one before it, so with
                // several nodes the last one wins.
                xmllist = xmlResult.SelectNodes("/RStream/TranResponse");
                foreach (var item in xmllist)
                {
                    xmlnode = (XmlNode)item;
                    // The reply's AcctNo is stored as CardNumber, and the fields below are copied
                    // as raw text with no trimming.
                    if (xmlnode["AcctNo"] != null)
                        tmp.CardNumber = xmlnode["AcctNo"].InnerText.ToString();
                    if (xmlnode["CardType"] != null)
                        tmp.CardType = xmlnode["CardType"].InnerText.ToString();
                    if (xmlnode["AuthCode"] != null)
                        tmp.AuthCode = xmlnode["AuthCode"].InnerText.ToString();
                    if (xmlnode["CaptureStatus"] != null)
                        tmp.CaptureStatus = xmlnode["CaptureStatus"].InnerText.ToString();
                    if (xmlnode["RefNo"] != null)
                        tmp.RefNum = xmlnode["RefNo"].InnerText.ToString();
                    if (xmlnode["TranCode"] != null)
                        tmp.TranCode = xmlnode["TranCode"].InnerText.ToString();
                    // The decision uses the TranCode read from this reply, not the request's tran
                    // code, so the Amount block is skipped only when the reply names
                    // EMVParamDownload.
                    if (tmp.TranCode != "EMVParamDownload")
                    {
                        // Goes through every child of the first Amount element and matches on
                        // local names; child elements with other names are ignored.
                        foreach (XmlNode item2 in xmlnode.SelectSingleNode("Amount").ChildNodes)
                        {
                            // Authorize maps to ApprovedAmount; with a partial approval it can
                            // differ from Purchase. For example, Purchase 20.00 with Authorize
                            // 15.00 gives PurchaseAmount "20.00" and ApprovedAmount "15.00".
                            if (item2.LocalName == "Authorize")
                                tmp.ApprovedAmount = item2.InnerText.ToString();
                            if (item2.LocalName == "Purchase")
                                tmp.PurchaseAmount = item2.InnerText.ToString();
                            if (item2.LocalName == "Gratuity")
                                tmp.Gratuity = item2.InnerText.ToString();
                            if (item2.LocalName == "CashBack")
                                tmp.Cashback = item2.InnerText.ToString();
                        }
                    }
                    // RecordNo, AcqRefData and ProcessData are the values a caller copies back
                    // into CardInfo for later void, adjust and ByRecordNo requests.
                    if (xmlnode["RecordNo"] != null)
                        tmp.RecordNo = xmlnode["RecordNo"].InnerText.ToString();
                    if (xmlnode["AcqRefData"] != null)
                        tmp.AcqRefData = xmlnode["AcqRefData"].InnerText.ToString();
                    if (xmlnode["ProcessData"] != null)
                        tmp.ProcessData = xmlnode["ProcessData"].InnerText.ToString();
                    // The reply's EntryMethod is stored as EntryMode; Date and Time below are kept
                    // as the raw strings from the reply.
                    if (xmlnode["EntryMethod"] != null)
                        tmp.EntryMode = xmlnode["EntryMethod"].InnerText.ToString();
                    if (xmlnode["Date"] != null)
                        tmp.TransactionDate = xmlnode["Date"].InnerText.ToString();
                    if (xmlnode["Time"] != null)
                        tmp.TransactionTime = xmlnode["Time"].InnerText.ToString();
                    // The EMV tag fields (ApplicationLabel through CVM) are copied as raw text,
                    // for example for printing on a receipt.
                    if (xmlnode["ApplicationLabel"] != null)
                        tmp.ApplicationLabel = xmlnode["ApplicationLabel"].InnerText.ToString();
                    if (xmlnode["AID"] != null)
                        tmp.AID = xmlnode["AID"].InnerText.ToString();
                    if (xmlnode["TVR"] != null)
                        tmp.TVR = xmlnode["TVR"].InnerText.ToString();
                    if (xmlnode["IAD"] != null)
                        tmp.IAD = xmlnode["IAD"].InnerText.ToString();
                    if (xmlnode["TSI"] != null)
                        tmp.TSI = xmlnode["TSI"].InnerText.ToString();
                    if (xmlnode["ARC"] != null)
                        tmp.ARC = xmlnode["ARC"].InnerText.ToString();
                    if (xmlnode["CVM"] != null)
                        tmp.CVM = xmlnode["CVM"].InnerText.ToString();
                }
                // PrintData is read only inside the success branch, so on a non-000000 code
                // DeclinedCardNum is never set here.
                xmllist = xmlResult.SelectNodes("/RStream/PrintData");
                foreach (var item in xmllist)
                {
                    xmlnode = (XmlNode)item;
                    if (xmlnode["Line6"] != null)
                        tmp.DeclinedCardNum = xmlnode["Line6"].InnerText.ToString();  //6th line contains card information
                }
            }
            // Returns the populated result; this parser never throws on a missing element other
            // than a missing Amount under TranResponse.
            return tmp;
        }

        /// <summary>
        /// Parse the Server Version Response XML from Datacap Response
        /// </summary>
        /// <param name="strResult"></param>
        /// <returns></returns>
        private ResponseResult ParseServerVersionResponse(string strResult)
        {

            // Same status parsing as ParseTranResponse, but the detail section is the
            // ServerVersion element.
            ResponseResult tmp = new ResponseResult();
            XmlDocument xmlResult = new XmlDocument();
            // As in the other parsers, no resolver is used while loading the reply.
            xmlResult.XmlResolver = null;
            // Malformed input throws from LoadXml and is not caught here.
            xmlResult.LoadXml(strResult);
            XmlNodeList xmllist;
            XmlNode xmlnode;

            xmllist = xmlResult.SelectNodes("/RStream/CmdResponse");
            foreach (var item in xmllist)
            {
                xmlnode = (XmlNode)item;
                if (xmlnode["DSIXReturnCode"] != null) tmp.ResultCode = xmlnode["DSIXReturnCode"].InnerText.ToString();
                if (xmlnode["CmdStatus"] != null) tmp.CmdStatus = xmlnode["CmdStatus"].InnerText.ToString();
                if (xmlnode["TextResponse"] != null) tmp.TextResponse = xmlnode["TextResponse"].InnerText.ToString();
                if (xmlnode["SequenceNo"] != null) tmp.SequenceNo = xmlnode["SequenceNo"].InnerText.ToString();
            }
            // The version details are read only when DSIXReturnCode equals "500000", a different
            // code from the one the transaction and batch parsers test, so a 000000 reply returns
            // no version fields.
            if (tmp.ResultCode == "500000")
            {
                // Each ServerVersion node overwrites the product fields from the previous one.
                xmllist = xmlResult.SelectNodes("/RStream/ServerVersion");
                foreach (var item in xmllist)
                {
                    xmlnode = (XmlNode)item;
                    if (xmlnode["ProductName"] != null)
                        tmp.ProductName = xmlnode["ProductName"].InnerText.ToString();
                    if (xmlnode["ProductClass"] != null)
                        tmp.ProductClass = xmlnode["ProductClass"].InnerText.ToString();
                    if (xmlnode["Provider"] != null)
                        tmp.Provider = xmlnode["Provider"].InnerText.ToString();
                    if (xmlnode["ProductVersion"] != null)
                        tmp.ProductVersion = xmlnode["ProductVersion"].InnerText.ToString();
                }
            }
            // On any other return code, only the four CmdResponse fields are set on the result.
            return tmp;
        }

        /// <summary>
        /// Parse the Batch Response XML from Datacap Response
        /// </summary>
        /// <param name="strResult"></param>
        /// <returns></returns>
        private ResponseResult ParseBatchResponse(string strResult)
        {

            // Same status parsing as the other parsers; the detail section is BatchSummary.
            ResponseResult tmp = new ResponseResult();
            XmlDocument xmlResult = new XmlDocument();
            xmlResult.XmlResolver = null;
            xmlResult.LoadXml(strResult);
            XmlNodeList xmllist;
            XmlNode xmlnode;

            // Multiple CmdResponse nodes overwrite each other in document order.
            xmllist = xmlResult.SelectNodes("/RStream/CmdResponse");
            foreach (var item in xmllist)
            {
                xmlnode = (XmlNode)item;
                if (xmlnode["DSIXReturnCode"] != null) tmp.ResultCode = xmlnode["DSIXReturnCode"].InnerText.ToString();
                if (xmlnode["CmdStatus"] != null) tmp.CmdStatus = xmlnode["CmdStatus"].InnerText.ToString();
                if (xmlnode["TextResponse"] != null) tmp.TextResponse = xmlnode["TextResponse"].InnerText.ToString();
                if (xmlnode["SequenceNo"] != null) tmp.SequenceNo = xmlnode["SequenceNo"].InnerText.ToString();
            }
            // Batch totals are read only on "000000", the same success code as ParseTranResponse.
            if (tmp.ResultCode == "000000")
            {
                xmllist = xmlResult.SelectNodes("/RStream/BatchSummary");
                foreach (var item in xmllist)
                {
                    xmlnode = (XmlNode)item;
                    // Unlike the other parsers, these values are trimmed, so surrounding
                    // whitespace in the reply does not reach the result; for example " 12 "
                    // becomes "12".
                    if (xmlnode["BatchNo"] != null)
                        tmp.BatchNo = xmlnode["BatchNo"].InnerText.Trim();
                    if (xmlnode["BatchItemCount"] != null)
                        tmp.BatchItemCount = xmlnode["BatchItemCount"].InnerText.Trim();
                    // NetBatchTotal from the reply is stored as BatchTotalAmount, while CloseBatch
                    // reads cardInfo.NetBatchTotal, so the caller has to copy it across under its
                    // new name.
                    if (xmlnode["NetBatchTotal"] != null)
                        tmp.BatchTotalAmount = xmlnode["NetBatchTotal"].InnerText.Trim();
                    if (xmlnode["CreditPurchaseCount"] != null)
                        tmp.CreditPurchaseCount = xmlnode["CreditPurchaseCount"].InnerText.Trim();
                    if (xmlnode["CreditPurchaseAmount"] != null)
                        tmp.CreditPurchaseAmount = xmlnode["CreditPurchaseAmount"].InnerText.Trim();
                    if (xmlnode["CreditReturnCount"] != null)
                        tmp.CreditReturnCount = xmlnode["CreditReturnCount"].InnerText.Trim();
                    if (xmlnode["CreditReturnAmount"] != null)
                        tmp.CreditReturnAmount = xmlnode["CreditReturnAmount"].InnerText.Trim();
                    if (xmlnode["DebitPurchaseCount"] != null)
                        tmp.DebitPurchaseCount = xmlnode["DebitPurchaseCount"].InnerText.Trim();
                    if (xmlnode["DebitPurchaseAmount"] != null)
                        tmp.DebitPurchaseAmount = xmlnode["DebitPurchaseAmount"].InnerText.Trim();
                    if (xmlnode["DebitReturnCount"] != null)
                        tmp.DebitReturnCount = xmlnode["DebitReturnCount"].InnerText.Trim();
                    if (xmlnode["DebitReturnAmount"] != null)
                        tmp.DebitReturnAmount = xmlnode["DebitReturnAmount"].InnerText.Trim();
                }
            }
            // Each optional credit and debit total stays at its default when the reply omits that
            // element, and CloseBatch then leaves the matching element out of the request if the
            // caller passes that value on.
            return tmp;
        }
        #endregion
    }
}
