/*
 * Builds XML request strings for a card-payment control from DSIPDCXLib, sends them, and returns
 * the replies. Card transactions go through ProcessTransaction. It picks a request layout from the
 * tran type, sends the request on the shared dsi instance, and parses the reply into a
 * ResponseResult with ParseTranResponse, while also handing back the raw reply XML. Device setup
 * and the three batch calls each create a fresh control object, send an Admin request, and return
 * the reply string unparsed. Every call sets the server host with ServerIPConfig before it sends.
 */
namespace PrinoLix
{
    /// <summary>
    /// Holds one control instance for card transactions. Static and batch methods do not use it and
    /// build their own.
    /// </summary>
    public class ProcessDatacap
    {
        #region DataCapVariables

        /// <summary>
        /// Created once per ProcessDatacap and reused by every ProcessTransaction call. Its host is
        /// set again on each call, so a different HostName in cardInfo takes effect right away.
        /// </summary>
        private DSIPDCXLib.DsiPDCX dsi = new DSIPDCXLib.DsiPDCXClass();
        string _strGUID;
        /// <summary>
        /// A plain get/set wrapper over _strGUID. Nothing in this class reads or writes it.
        /// </summary>
        public string strGUID
        {
            get { return _strGUID; }
            set { _strGUID = value; }
        }
        #endregion
        #region DataCapMethods
        //Initilize device 
        public static string InitializeDevice(string HostName,string IpPort,string MerchantID,string OperatorID,string TranCode,string TranType,string PadType,string SecureDeviceID,string ComPort,
            string TerminalName,string ShiftID,string AppNameVersion)
        {
            // Static, so it builds a control object of its own rather than using dsi. It can run
            // before any ProcessDatacap exists.
            DSIPDCXLib.DsiPDCX dSIPDCX = new DSIPDCXLib.DsiPDCX();
            dSIPDCX.ServerIPConfig(HostName, 1);
            // Each argument is concatenated into the element text as-is, with no XML escaping.
            // Values containing characters such as < or & change the request structure.
            // AppNameVersion is sent in the Memo element.
            string req = "<TStream><Admin>" +
                         "<MerchantID>" + MerchantID + "</MerchantID>" +
                         "<OperatorID>" + OperatorID + "</OperatorID>" +
                         "<TranCode>" + TranCode + "</TranCode>" +
                         "<TranType>" + TranType + "</TranType>" +
                         "<PadType>" + PadType + "</PadType>" +
                         "<SecureDevice>" + SecureDeviceID + "</SecureDevice>" +
                         "<ComPort>" + ComPort + "</ComPort>" +
                         "<TerminalName>" + TerminalName + "</TerminalName>" +
                         "<ShiftID>" + ShiftID + "</ShiftID>" +
                         "<Memo>" + AppNameVersion + "</Memo></Admin></TStream>";
            // Returns the control's reply unchanged. Parsing and error checks are left to the
            // caller.
            return dSIPDCX.ProcessTransaction(req, 0);
        }
        //ProcessTransaction 
        public ResponseResult ProcessTransaction(CardInfo cardInfo, out string XmlResult)
        {
            // The out value is replaced later by the reply from dsi.
            XmlResult = string.Empty;
            dsi.ServerIPConfig(cardInfo.HostName, 1);
            string xmlStrResult = "";
            // Matches on the name of m_tranType, so the case labels must match that name exactly.
            // For example, a tran type of VoidSale selects the VoidSale layout and not the
            // ByRecordNo one.
            switch (cardInfo.m_tranType.ToString())
            {

                // Return falls through to Sale, so both send the same layout. Only the TranCode
                // element differs, since it carries m_tranType.
                case "Return":
                case "Sale":
                    // "Prompt" selects the layout that also sends an AVS Address from Street and
                    // CVVData from CVC. The else branch leaves both out. Both layouts put
                    // EntryMethod into AcctNo.
                    if (cardInfo.EntryMethod== "Prompt")
                    {
                        // InvoiceNum fills both InvoiceNo and RefNo in this layout. RecordNo comes
                        // from RecordNoRequest, not RecordNo. Zip sits inside the Amount element
                        // next to Purchase.
                        string req = "<TStream><Transaction>" +
                        "<MerchantID>" + cardInfo.MerchantNumber + "</MerchantID>" +
                            "<OperatorID>" + cardInfo.ECRRefNum + "</OperatorID>" +
                            "<TranType>" + cardInfo.m_tenderType + "</TranType>" +
                            "<TranCode>" + cardInfo.m_tranType + "</TranCode>" +
                            "<SecureDevice>" + cardInfo.SecureDeviceID + "</SecureDevice>" +
                            "<ComPort>" + cardInfo.ComPort + "</ComPort>" +
                            "<InvoiceNo>" + cardInfo.InvoiceNum + "</InvoiceNo>" +
                            "<RefNo>" + cardInfo.InvoiceNum + "</RefNo>" +
                            "<Account>" + "<AcctNo>" + cardInfo.EntryMethod + "</AcctNo></Account>" +
                            "<Amount><Purchase>" + cardInfo.Amount + "</Purchase>" + "<Zip>" + cardInfo.Zipcode + "</Zip>" + "</Amount>" +
                            "<AVS><Address>" + cardInfo.Street + "</Address></AVS>" + "<CVVData>" + cardInfo.CVC + "</CVVData>" + "<SequenceNo>" + cardInfo.SequenceNo + "</SequenceNo>" +
                            "<TerminalName>" + cardInfo.TerminalName + "</TerminalName>" +
                            "<Frequency>" + cardInfo.Frequency + "</Frequency>" +
                            "<RecordNo>" + cardInfo.RecordNoRequest + "</RecordNo>" +
                            "<Memo>" + cardInfo.Memo + "</Memo>" +
                            "</Transaction></TStream>";
                        xmlStrResult = req;
                    }
                    else
                    {
                        // Same as the Prompt layout, minus the AVS and CVVData elements. For
                        // example, the Street and CVC values on cardInfo are not sent for a Sale
                        // whose EntryMethod is anything other than "Prompt".
                        string req = "<TStream><Transaction>" +
                        "<MerchantID>" + cardInfo.MerchantNumber + "</MerchantID>" +
                            "<OperatorID>" + cardInfo.ECRRefNum + "</OperatorID>" +
                            "<TranType>" + cardInfo.m_tenderType + "</TranType>" +
                            "<TranCode>" + cardInfo.m_tranType + "</TranCode>" +
                            "<SecureDevice>" + cardInfo.SecureDeviceID + "</SecureDevice>" +//SecureDevice
                            "<ComPort>" + cardInfo.ComPort + "</ComPort>" +
                            "<InvoiceNo>" + cardInfo.InvoiceNum + "</InvoiceNo>" +
                            "<RefNo>" + cardInfo.InvoiceNum + "</RefNo>" +
                            "<Account>" + "<AcctNo>" + cardInfo.EntryMethod + "</AcctNo></Account>" +
                            "<Amount><Purchase>" + cardInfo.Amount + "</Purchase>" + "<Zip>" + cardInfo.Zipcode + "</Zip>" + "</Amount>" +
                            "<SequenceNo>" + cardInfo.SequenceNo + "</SequenceNo>" +
                            "<TerminalName>" + cardInfo.TerminalName + "</TerminalName>" +
                            "<Frequency>" + cardInfo.Frequency + "</Frequency>" +
                            "<RecordNo>" + cardInfo.RecordNoRequest + "</RecordNo>" +
                            "<Memo>" + cardInfo.Memo + "</Memo>" +
                            "</Transaction></TStream>";
                        xmlStrResult = req;
                    }
                    break;
                case "Adjust":
                    {
                        // Unlike Sale, this layout sends CardType, takes RefNo from RefNum, adds
                        // Gratuity inside Amount, and sends the earlier AuthCode in TranInfo. It
                        // has no Frequency or RecordNo.
                        string req = "<TStream><Transaction>" +
                        "<MerchantID>" + cardInfo.MerchantNumber + "</MerchantID>" +
                            "<OperatorID>" + cardInfo.ECRRefNum + "</OperatorID>" +
                            "<TranType>" + cardInfo.m_tenderType + "</TranType>" +
                            "<CardType>" + cardInfo.CardType + "</CardType>" +
                            "<TranCode>" + cardInfo.m_tranType + "</TranCode>" +
                            "<SecureDevice>" + cardInfo.SecureDeviceID + "</SecureDevice>" +//SecureDevice
                            "<ComPort>" + cardInfo.ComPort + "</ComPort>" +
                            "<InvoiceNo>" + cardInfo.InvoiceNum + "</InvoiceNo>" +
                            "<RefNo>" + cardInfo.RefNum + "</RefNo>" +
                            "<Account>" + "<AcctNo>" + cardInfo.EntryMethod + "</AcctNo></Account>" +
                            "<Amount><Purchase>" + cardInfo.Amount + "</Purchase>" + "<Gratuity>" + cardInfo.Gratuity + "</Gratuity>"+ "</Amount>" +
                            "<SequenceNo>" + cardInfo.SequenceNo + "</SequenceNo>" +
                            "<TerminalName>" + cardInfo.TerminalName + "</TerminalName>" +
                            "<TranInfo><AuthCode>"+ cardInfo.AuthCode +"</AuthCode></TranInfo>"+
                            "<Memo>" + cardInfo.Memo + "</Memo>" +
                            "</Transaction></TStream>";
                        xmlStrResult = req;
                        break;
                    }
                case "AdjustByRecordNo":
                    {
                        // The Adjust layout plus Frequency and RecordNo, with RecordNo taken from
                        // cardInfo.RecordNo. That is the value ParseTranResponse stores from an
                        // approved reply.
                        string req = "<TStream><Transaction>" +
                        "<MerchantID>" + cardInfo.MerchantNumber + "</MerchantID>" +
                            "<OperatorID>" + cardInfo.ECRRefNum + "</OperatorID>" +
                            "<TranType>" + cardInfo.m_tenderType + "</TranType>" +
                            "<CardType>" + cardInfo.CardType + "</CardType>" +
                            "<TranCode>" + cardInfo.m_tranType + "</TranCode>" +
                            "<SecureDevice>" + cardInfo.SecureDeviceID + "</SecureDevice>" +//SecureDevice
                            "<ComPort>" + cardInfo.ComPort + "</ComPort>" +
                            "<InvoiceNo>" + cardInfo.InvoiceNum + "</InvoiceNo>" +
                            "<RefNo>" + cardInfo.RefNum + "</RefNo>" +
                            "<Account>" + "<AcctNo>" + cardInfo.EntryMethod + "</AcctNo></Account>" +
                            "<Amount><Purchase>" + cardInfo.Amount + "</Purchase>" + "<Gratuity>" + cardInfo.Gratuity + "</Gratuity>" + "</Amount>" +
                            "<SequenceNo>" + cardInfo.SequenceNo + "</SequenceNo>" +
                            "<TerminalName>" + cardInfo.TerminalName + "</TerminalName>" +
                            "<TranInfo><AuthCode>" + cardInfo.AuthCode + "</AuthCode></TranInfo>" +
                            "<Frequency>" + cardInfo.Frequency + "</Frequency>" +
                            "<RecordNo>" + cardInfo.RecordNo + "</RecordNo>" +
                            "<Memo>" + cardInfo.Memo + "</Memo>" +
                            "</Transaction></TStream>";
                        xmlStrResult = req;
                        break;
                    }

                case "VoidSale":
                    {
                        // Sends only Purchase inside Amount, with no Gratuity or Zip. The original
                        // RefNum and AuthCode identify the sale being voided.
                        string req = "<TStream><Transaction>" +
                        "<MerchantID>" + cardInfo.MerchantNumber + "</MerchantID>" +
                            "<OperatorID>" + cardInfo.ECRRefNum + "</OperatorID>" +
                            "<TranType>" + cardInfo.m_tenderType + "</TranType>" +
                            "<CardType>" + cardInfo.CardType + "</CardType>" +
                            "<TranCode>" + cardInfo.m_tranType + "</TranCode>" +
                            "<SecureDevice>" + cardInfo.SecureDeviceID + "</SecureDevice>" +
                            "<ComPort>" + cardInfo.ComPort + "</ComPort>" +
                            "<InvoiceNo>" + cardInfo.InvoiceNum + "</InvoiceNo>" +
                            "<RefNo>" + cardInfo.RefNum+ "</RefNo>" +
                            "<Account>" + "<AcctNo>" + cardInfo.EntryMethod + "</AcctNo></Account>" +
                            "<Amount><Purchase>" + cardInfo.Amount + "</Purchase>" + "</Amount>" +
                            "<SequenceNo>" + cardInfo.SequenceNo + "</SequenceNo>" +
                            "<TerminalName>" + cardInfo.TerminalName + "</TerminalName>" +
                            "<TranInfo><AuthCode>" + cardInfo.AuthCode + "</AuthCode></TranInfo>" +
                            "<Memo>" + cardInfo.Memo + "</Memo>" +
                            "</Transaction></TStream>";
                        xmlStrResult = req;
                        break;
                    }
                case "VoidSaleByRecordNo":
                    {
                        // The VoidSale layout plus Frequency and the stored RecordNo.
                        string req = "<TStream><Transaction>" +
                        "<MerchantID>" + cardInfo.MerchantNumber + "</MerchantID>" +
                            "<OperatorID>" + cardInfo.ECRRefNum + "</OperatorID>" +
                            "<TranType>" + cardInfo.m_tenderType + "</TranType>" +
                            "<CardType>" + cardInfo.CardType + "</CardType>" +
                            "<TranCode>" + cardInfo.m_tranType + "</TranCode>" +
                            "<SecureDevice>" + cardInfo.SecureDeviceID + "</SecureDevice>" +
                            "<ComPort>" + cardInfo.ComPort + "</ComPort>" +
                            "<InvoiceNo>" + cardInfo.InvoiceNum + "</InvoiceNo>" +
                            "<RefNo>" + cardInfo.RefNum + "</RefNo>" +
                            "<Account>" + "<AcctNo>" + cardInfo.EntryMethod + "</AcctNo></Account>" +
                            "<Amount><Purchase>" + cardInfo.Amount + "</Purchase>" + "</Amount>" +
                            "<SequenceNo>" + cardInfo.SequenceNo + "</SequenceNo>" +
                            "<TerminalName>" + cardInfo.TerminalName + "</TerminalName>" +
                            "<TranInfo><AuthCode>" + cardInfo.AuthCode + "</AuthCode></TranInfo>" +
                            "<Frequency>" + cardInfo.Frequency + "</Frequency>" +
                            "<RecordNo>" + cardInfo.RecordNo + "</RecordNo>" +
                            "<Memo>" + cardInfo.Memo + "</Memo>" +
                            "</Transaction></TStream>";
                        xmlStrResult = req;
                        break;
                    }
                // Any other tran type leaves xmlStrResult as the empty string set above. That
                // empty string is still passed to the control after the switch.
                default:
                    break;
            }

            // The raw reply goes out through XmlResult first, so the caller still gets the text
            // even if parsing it below throws.
            XmlResult = dsi.ProcessTransaction(xmlStrResult, 1);
            // The reply must be well-formed XML, because ParseTranResponse loads it with
            // XmlDocument.LoadXml.
            return ParseTranResponse(XmlResult);
        }


        //GetBatchSummary
        public string GetBatchSummary(CardInfo cardInfo)
        {
            // Creates its own control object, the same way InitializeDevice does, so dsi is not
            // touched.
            DSIPDCXLib.DsiPDCX dSIPDCX = new DSIPDCXLib.DsiPDCX();
            dSIPDCX.ServerIPConfig(cardInfo.HostName, 1);
            // TranType is fixed to Administrative. TranCode still comes from m_tranType, so the
            // caller must set it to the matching admin code.
            string req = "<TStream><Admin>" +
                         "<MerchantID>" + cardInfo.MerchantNumber + "</MerchantID>" +
                         "<OperatorID>" + cardInfo.ECRRefNum + "</OperatorID><TranType>Administrative</TranType>" +
                         "<TranCode>"+ cardInfo.m_tranType + "</TranCode>" +
                         "<SecureDevice>" + cardInfo.SecureDeviceID + "</SecureDevice>" +
                         "<ComPort>" + cardInfo.ComPort + "</ComPort>" +
                         "<TerminalName>" + cardInfo.TerminalName + "</TerminalName>" +
                         "</Admin></TStream>";
            // Returns the raw reply string. Nothing in this class parses batch replies.
            return dSIPDCX.ProcessTransaction(req, 0);
        }
        //CloseBatch
        public string CloseBatch(CardInfo cardInfo)
        {
            DSIPDCXLib.DsiPDCX dSIPDCX = new DSIPDCXLib.DsiPDCX();
            dSIPDCX.ServerIPConfig(cardInfo.HostName, 1);
            // The batch number, item count and every credit and debit count and amount come from
            // cardInfo. None are computed here; the request only copies what the caller filled in.
            string req = "<TStream><Admin>" +
                         "<MerchantID>" + cardInfo.MerchantNumber + "</MerchantID>" +
                         "<OperatorID>" + cardInfo.ECRRefNum + "</OperatorID><TranType>Administrative</TranType>" +
                         "<TranCode>" + cardInfo.m_tranType + "</TranCode>" +
                         "<SecureDevice>" + cardInfo.SecureDeviceID + "</SecureDevice>" +
                         "<ComPort>" + cardInfo.ComPort + "</ComPort>" +
                         "<BatchNo>" + cardInfo.BatchNo + "</BatchNo>" +
                         "<BatchItemCount>" + cardInfo.BatchItemCount + "</BatchItemCount>" +
                         "<NetBatchTotal>" + cardInfo.NetBatchTotal + "</NetBatchTotal>" +
                         "<CreditPurchaseCount>" + cardInfo.CreditPurchaseCount + "</CreditPurchaseCount>" +
                         "<CreditPurchaseAmount>" + cardInfo.CreditPurchaseAmount + "</CreditPurchaseAmount>" +
                         "<CreditReturnCount>" + cardInfo.CreditReturnCount + "</CreditReturnCount>" +
                         "<CreditReturnAmount>" + cardInfo.CreditReturnAmount + "</CreditReturnAmount>" +
                         "<DebitPurchaseCount>" + cardInfo.DebitPurchaseCount + "</DebitPurchaseCount>" +
                         "<DebitPurchaseAmount>" + cardInfo.DebitPurchaseAmount + "</DebitPurchaseAmount>" +
                         "<DebitReturnCount>" + cardInfo.DebitReturnCount + "</DebitReturnCount>" +
                         "<DebitReturnAmount>" + cardInfo.DebitReturnAmount + "</DebitReturnAmount>" +
                         "<TerminalName>" + cardInfo.TerminalName + "</TerminalName>" +
                         "</Admin></TStream>";
            return dSIPDCX.ProcessTransaction(req, 0);
        }
        //ClearBatch
        public string ClearBatch(CardInfo cardInfo)
        {
            DSIPDCXLib.DsiPDCX dSIPDCX = new DSIPDCXLib.DsiPDCX();
            dSIPDCX.ServerIPConfig(cardInfo.HostName, 1);
            // Unlike the other two batch requests, this one sends no TranType element.
            string req = "<TStream><Admin>" +
                         "<MerchantID>" + cardInfo.MerchantNumber + "</MerchantID>" +
                         "<OperatorID>" + cardInfo.ECRRefNum + "</OperatorID>" +                         
                         "<TranCode>" + cardInfo.m_tranType + "</TranCode>" +
                         "<SecureDevice>" + cardInfo.SecureDeviceID + "</SecureDevice>" +
                         "<ComPort>" + cardInfo.ComPort + "</ComPort>" +
                         "<TerminalName>" + cardInfo.TerminalName + "</TerminalName>" +
                         "</Admin></TStream>";
            return dSIPDCX.ProcessTransaction(req, 0);
        }

        #endregion
        // Parsing response string
        private ResponseResult ParseTranResponse(string strResult)
        {
            // Fields the reply does not contain keep the defaults of a new ResponseResult.
            ResponseResult processData = new ResponseResult();
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // LoadXml throws an XmlException on text that is not well-formed XML, and that
            // exception reaches the caller of ProcessTransaction.
            doc.LoadXml(strResult);

            // Absolute XPath, so the reply root element must be named RStream. Any other root
            // yields an empty list and leaves CmdStatus unset.
            System.Xml.XmlNodeList nodeList = doc.SelectNodes("/RStream/CmdResponse");

            foreach (System.Xml.XmlNode node in nodeList)
            {

                // The indexer returns the first child element with this name, or null when none
                // exists. If there are several CmdResponse nodes, each one overwrites the last,
                // and the final one wins.
                if (node["CmdStatus"] != null)
                    processData.CmdStatus = node["CmdStatus"].InnerText.ToString();

                if (node["TextResponse"] != null)
                    processData.TextResponse = node["TextResponse"].InnerText.ToString();

            }
            // The comparison is exact and case-sensitive. For example, with CmdStatus "Declined"
            // only CmdStatus and TextResponse are filled, and every transaction field keeps its
            // default.
            if (processData.CmdStatus == "Approved")
            {
                // Read only for approved replies. Each TranResponse node overwrites the fields set
                // by the one before it.
                nodeList = doc.SelectNodes("/RStream/TranResponse");
                //retrieve transaction details
                foreach (System.Xml.XmlNode node in nodeList)
                {

                    // These copies are independent. A missing element just leaves its field at the
                    // default, and the order of the checks does not matter.
                    if (node["AcctNo"] != null)
                        processData.CardNumber = node["AcctNo"].InnerText.ToString();

                    if (node["AuthCode"] != null)
                        processData.AuthCode = node["AuthCode"].InnerText.ToString();

                    if (node["RefNo"] != null)
                    {
                        processData.RefNum = node["RefNo"].InnerText.ToString();
                    }

                    if (node["CardType"] != null)
                        processData.CardType = node["CardType"].InnerText.ToString();

                    if (node["ExpDate"] != null)
                    {
                        processData.ExpDate = node["ExpDate"].InnerText.ToString();
                    }
                    // The RecordNo stored here is what the ByRecordNo layouts later send back as
                    // cardInfo.RecordNo.
                    if (node["RecordNo"] != null)
                        processData.RecordNo = node["RecordNo"].InnerText.ToString();

                    if (node["AcqRefData"] != null)
                        processData.AcqRefData = node["AcqRefData"].InnerText.ToString();
                    if (node["ProcessData"] != null)
                        processData.ProcessData = node["ProcessData"].InnerText.ToString();
                    //Parsing Amount node
                    foreach (System.Xml.XmlNode amountNode in node.SelectSingleNode("Amount").ChildNodes)
                    {
                        // Only the Authorize child is kept, and other Amount children are ignored.
                        // For example, with Purchase 12.00 and Authorize 10.00, ApprovedAmount is
                        // the string "10.00". An approved TranResponse must contain an Amount
                        // element, because the loop reads its ChildNodes directly.
                        if (amountNode.LocalName == "Authorize")
                            processData.ApprovedAmount = amountNode.InnerText.ToString();
                    }
                }

            }
            // Returns the same object whether or not the reply was approved. Callers check
            // CmdStatus to see which fields were filled.
            return processData;
        }




    }
}
