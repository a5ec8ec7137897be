/*
 * Sends a PLRequest XML command to a payment terminal over a plain TCP socket or a TLS stream,
 * then turns the PLResponse XML reply into a ResponseResult. ProcessTransaction builds the request
 * text from a CardInfo, stores the connection mode in strCommMethod and calls SendRequest.
 * SendRequest reads the reply and reports socket, TLS or read failures through its out status. A
 * failed connection comes back as a ResponseResult with ResultCode CONNECTIONERROR and the
 * exception message; any other reply goes to ParseResponse, which copies known elements by name.
 * strCommMethod is the only state the two calls share, so it must be set before SendRequest runs.
 */
using System;
using System.IO;
using System.Security;
using System.Security.Authentication;
using System.Text;
using System.Net.Security;
using System.Net.Sockets;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using PrinoLix.App_Code;

namespace PrinoLix
{
    public class ProcessPrecidia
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

        /// <summary>
        /// Set by ProcessTransaction from cardInfo.OperationMode and read by SendRequest. The value
        /// "0" selects the TLS path; any other value, including empty, selects the plain socket.
        /// </summary>
        private string strCommMethod = string.Empty;

        public ProcessPrecidia()
        {
        }

        /// <summary>
        /// This method is used to create the PLRequest String for processing transactions
        /// </summary>
        /// <param name="cardInfo"></param>
        /// <returns></returns>
        public ResponseResult ProcessTransaction(CardInfo cardInfo)
        {
            bool appRunning = App_Code.AppRunning.CheckAppRunning();

            {

                string strRequest = string.Empty;
                // The type is upper-cased, so "ccsale" and "CCSALE" pick the same case, and the
                // upper-cased text is what goes into the Command element. A type outside the
                // listed cases leaves strRequest empty, and that empty string is still sent.
                string strTransType = cardInfo.m_tranType.ToString().ToUpper();
                strCommMethod = cardInfo.OperationMode;
            
                switch (strTransType)
                {
                    case "CCREFUND":
                    case "CCSALE":
                        // Manual entry sends the keyed card number, expiry, street, zip and CVV.
                        // Any other entry method sends Track1 and Track2 data, a customer code and
                        // an empty TaxAmount instead. Both forms carry the invoice as Id, the MAC
                        // address, amount, entry method and the ReqPPSigCapture flag.
                        if (cardInfo.EntryMethod.ToString().ToUpper() == "MANUAL")
                        {
                            // The card and customer values are XML-escaped, so a character such as
                            // ampersand or less-than stays text and the document keeps its structure.
                            strRequest = "<PLRequest><Command>" + strTransType + "</Command><Id>" + cardInfo.InvoiceNum + "</Id><ClientMAC>" + cardInfo.MacAddress
                                + "</ClientMAC><Amount>" + cardInfo.Amount + "</Amount><Input>" + cardInfo.EntryMethod + "</Input>"
                                + "<CardNumber>" + SecurityElement.Escape(cardInfo.CardNumber) + "</CardNumber><ExpiryDate>" + SecurityElement.Escape(cardInfo.ExpDate) + "</ExpiryDate>"
                                + "<AVSStreet>" + SecurityElement.Escape(cardInfo.Street) + "</AVSStreet><AVSZip>" + SecurityElement.Escape(cardInfo.Zipcode) + "</AVSZip>"
                                + "<CVV>" + SecurityElement.Escape(cardInfo.CVC) + "</CVV><ReqPPSigCapture>" + cardInfo.CaptureSignature + "</ReqPPSigCapture></PLRequest>";
                        }
                        else
                        {
                            strRequest = "<PLRequest><Command>" + strTransType + "</Command><Id>" + cardInfo.InvoiceNum + "</Id><ClientMAC>" + cardInfo.MacAddress 
                                + "</ClientMAC><Amount>" + cardInfo.Amount + "</Amount><TaxAmount></TaxAmount><Input>" + cardInfo.EntryMethod 
                                + "</Input><Track2>" + SecurityElement.Escape(cardInfo.Track2Info) + "</Track2><Track1>" + SecurityElement.Escape(cardInfo.Track1Info) 
                                + "</Track1><CustomerCode>" + SecurityElement.Escape(cardInfo.CustomerCode) + "</CustomerCode><ReqPPSigCapture>" + cardInfo.CaptureSignature + "</ReqPPSigCapture></PLRequest>";
                        
                        }
                        break;
                    // A void identifies the earlier transaction by RecNum, taken from
                    // cardInfo.RefNum, and repeats the invoice and amount.
                    case "CCVOID":
                        strRequest = "<PLRequest><Command>" + strTransType + "</Command><Id>" + cardInfo.InvoiceNum + "</Id><ClientMAC>" + cardInfo.MacAddress
                        + "</ClientMAC><Amount>" + cardInfo.Amount + "</Amount><RecNum>" + cardInfo.RefNum + "</RecNum></PLRequest>";
                        break;
                    // A tip adjust has no Id; it names the original by RecNum and sends Amount and
                    // Gratuity as separate elements.
                    case "CCADJUSTTIP":
                        strRequest = "<PLRequest><Command>" + strTransType + "</Command><ClientMAC>" + cardInfo.MacAddress + "</ClientMAC>"
                        + "<Amount>" + cardInfo.Amount + "</Amount><Gratuity>" + cardInfo.Gratuity + "</Gratuity><RecNum>" + cardInfo.RefNum + "</RecNum><Input>" + cardInfo.EntryMethod + "</Input></PLRequest>";
                        break;
                    // Batch summary and close need only the command and the client MAC.
                    case "BATCHSUMMARY":
                    case "BATCHCLOSE":
                        strRequest = "<PLRequest><Command>" + strTransType + "</Command><ClientMAC>" + cardInfo.MacAddress + "</ClientMAC></PLRequest>";
                        break;
                }
                string strSend = string.Empty;
                string strStatus = string.Empty;
                // SendRequest picks its path from strCommMethod, which was set above from this
                // card's OperationMode.
                strSend = SendRequest(strRequest, cardInfo.IP, cardInfo.Port, out strStatus);

                // Only a connection failure (socket, SSL handshake or read) sets CONNECTIONERROR; any
                // other reply, including an empty one, is passed to the XML parser.
                if (strStatus != "CONNECTIONERROR")
                {
                    // ParseResponse calls LoadXml, which throws XmlException on text that is not
                    // well-formed XML. Nothing in this method catches it, so the exception reaches
                    // the caller.
                    return ParseResponse(strSend);
                }
                else
                {
                    // Here ResultTxt holds the exception message rather than terminal text, so a
                    // caller tells the two apart by ResultCode.
                    ResponseResult resResult = new ResponseResult();
                    resResult.ResultCode = strStatus;
                    resResult.ResultTxt = strSend;
                    return resResult;
                }
            }
        }

        /// <summary>
        /// This method is used to send request to terminal
        /// </summary>
        /// <param name="PLRequest"></param>
        /// <param name="strIP"></param>
        /// <param name="strPort"></param>
        /// <returns></returns>
        private string SendRequest(string PLRequest, string strIP, string strPort, out string strStatus)
        {
            // The status stays empty unless the connection fails.
            strStatus = string.Empty;
            // The 90024-byte buffer starts as all zeros, and unused bytes stay zero. The NUL trim
            // at the end relies on this to cut the decoded text down to the bytes actually
            // received.
            Byte[] bytes = new Byte[90024];
            string strResponse = string.Empty;

            TcpClient client = new TcpClient();

            // On the TLS path, only the three listed exception kinds become CONNECTIONERROR. A
            // FormatException from IPAddress.Parse or Convert.ToInt32 on a bad IP or port is not
            // caught and leaves the method.
            if (strCommMethod == "0") //SSL
            {
                try
                {
                    client.Connect(IPAddress.Parse(strIP), Convert.ToInt32(strPort));

                    SslStream stream = new SslStream(client.GetStream(), false, new RemoteCertificateValidationCallback(ValidateServerCertificate), null);
                    // The server certificate must match this name. ValidateServerCertificate then
                    // accepts it only when there are no policy errors; a rejection throws
                    // AuthenticationException, which the filter below turns into CONNECTIONERROR.
                    stream.AuthenticateAsClient("*.poslynx.org");

                    // ASCII encoding sends any character above 127 in the request as a question
                    // mark.
                    Byte[] request = Encoding.ASCII.GetBytes(PLRequest);

                    stream.Write(request, 0, request.Length);
                    // The reply may come in parts, so it is read until its closing tag or the end of
                    // the connection.
                    int nLen = 0, nRead;
                    // Each pass decodes everything received so far, and the loop stops once the
                    // closing tag is present or Read returns 0. When the buffer is full, the count
                    // passed is 0, so Read returns 0 and a reply longer than 90024 bytes is cut
                    // there. Example: a 1500-byte reply arriving as reads of 1000 and 500 bytes
                    // ends after the second read, when the tag appears.
                    while (!Encoding.ASCII.GetString(bytes, 0, nLen).Contains("</PLResponse>") && (nRead = stream.Read(bytes, nLen, bytes.Length - nLen)) > 0)
                        nLen += nRead;

                    client.Close();

                    // The whole buffer is decoded, not just nLen bytes. The zero bytes after the
                    // reply become NUL characters, which the trim below removes.
                    strResponse = System.Text.Encoding.ASCII.GetString(bytes, 0, bytes.Length);
                }
                catch (Exception SE) when (SE is SocketException || SE is IOException || SE is AuthenticationException)
                {
                    strResponse = SE.Message;
                    strStatus = "CONNECTIONERROR";
                }

            }
            else
            {
                // The plain path uses IPv4 and catches only SocketException, so a bad IP or port
                // string throws FormatException out of the method.
                Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.IP);
                try
                {
                    socket.Connect(IPAddress.Parse(strIP), Convert.ToInt32(strPort));
                    socket.Send(System.Text.Encoding.ASCII.GetBytes(PLRequest));
                    
                    // A reply that arrives in several segments is read until its closing tag or the
                    // end of the connection.
                    int nLen = 0, nRead;
                    // Same stopping rule as the TLS loop: the closing tag, a Receive of 0 at end
                    // of stream, or a full buffer ends the reads.
                    while (!Encoding.ASCII.GetString(bytes, 0, nLen).Contains("</PLResponse>") && (nRead = socket.Receive(bytes, nLen, bytes.Length - nLen, SocketFlags.None)) > 0)
                        nLen += nRead;
                    // With no bytes received, the response stays empty instead of becoming a
                    // decoded buffer of NULs.
                    if (nLen > 0)
                    {
                        strResponse = System.Text.Encoding.ASCII.GetString(bytes);
                    }
                    socket.Close();
                }
                catch (SocketException SE)
                {
                    strResponse = SE.Message;
                    strStatus = "CONNECTIONERROR";

                    // Close is called only when Connect had succeeded before the failure.
                    if (socket.Connected)
                        socket.Close();
                }
            }
            // Cuts the text at the first NUL. For example, a 300-byte reply decoded from the full
            // buffer has its first NUL at index 300, so characters 0 to 299 are kept. When there
            // is no NUL, IndexOf returns -1 and the text is returned whole.
            int termination = strResponse.IndexOf('\0');
            if (termination >= 0)
            {
                strResponse = strResponse.Substring(0, termination);
            }
            return strResponse;
        }

        /// <summary>
        /// This method is used to validate the server certificate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="certificate"></param>
        /// <param name="chain"></param>
        /// <param name="sslPolicyErrors"></param>
        /// <returns></returns>
        public static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Returns true only for SslPolicyErrors.None. A name mismatch, a chain error or a
            // missing certificate makes AuthenticateAsClient fail.
            if (sslPolicyErrors == SslPolicyErrors.None)
                return true;
            else
                return false;
        }

        /// <summary>
        /// This method is used to parse the response from the terminal to the ResponseResult object
        /// </summary>
        /// <param name="strResponse"></param>
        /// <returns></returns>
        private ResponseResult ParseResponse(string strResponse)
        {
            ResponseResult resResult = new ResponseResult();

            XmlDocument xDoc = new XmlDocument();
            // With the resolver set to null, LoadXml does not fetch external DTDs or entities that
            // the reply refers to.
            xDoc.XmlResolver = null;
            xDoc.LoadXml(strResponse);

            // The path matches the document element only when it is named PLResponse, so the loop
            // runs once or not at all. A reply with another root yields a ResponseResult with
            // every field left unset.
            XmlNodeList xList = xDoc.SelectNodes("/PLResponse");

            foreach (XmlNode xNode in xList)
            {
                // The indexer returns the first child element with that name, or null. Each field
                // is therefore copied only when present, and missing ones keep their defaults.
                // Names are case-sensitive, so "result" would not match Result.
                if (xNode["Result"] != null) resResult.ResultCode = xNode["Result"].InnerText.ToString();
                if (xNode["Command"] != null) resResult.TransactionType = xNode["Command"].InnerText.ToString();
                if (xNode["Id"] != null) resResult.InvoiceNumber = xNode["Id"].InnerText.ToString();
                if (xNode["ResultText"] != null) resResult.ResultTxt = xNode["ResultText"].InnerText.ToString();
                if (xNode["Authorization"] != null) resResult.AuthCode = xNode["Authorization"].InnerText.ToString();
                if (xNode["RecNum"] != null) resResult.RefNum = xNode["RecNum"].InnerText.ToString();
                if (xNode["RefData"] != null) resResult.RefNum2 = xNode["RefData"].InnerText.ToString();
                if (xNode["AuthAmt"] != null) resResult.ApprovedAmount = xNode["AuthAmt"].InnerText.ToString();
                if (xNode["MerchantId"] != null) resResult.MerchantID = xNode["MerchantId"].InnerText.ToString();
                if (xNode["CardNumber"] != null) resResult.CardNumber = xNode["CardNumber"].InnerText.ToString();
                if (xNode["TerminalId"] != null) resResult.TerminalID = xNode["TerminalId"].InnerText.ToString();
                if (xNode["ErrorCode"] != null) resResult.ErrorCode = xNode["ErrorCode"].InnerText.ToString();
                if (xNode["CardType"] != null) resResult.CardType = xNode["CardType"].InnerText.ToString();
                if (xNode["CardInfo"] != null) resResult.CardInfo = xNode["CardInfo"].InnerText.ToString();
                if (xNode["TransactionDate"] != null) resResult.TransactionDate = xNode["TransactionDate"].InnerText.ToString();
                if (xNode["TransactionTime"] != null) resResult.TransactionTime = xNode["TransactionTime"].InnerText.ToString();
                if (xNode["InputMethod"] != null) resResult.EntryMode = xNode["InputMethod"].InnerText.ToString();
                if (xNode["Token"] != null) resResult.Token = xNode["Token"].InnerText.ToString();
                if (xNode["Language"] != null) resResult.Language = xNode["Language"].InnerText.ToString();
                if (xNode["TotalItemCount"] != null) resResult.TotalItemCount = xNode["TotalItemCount"].InnerText.ToString();
                if (xNode["TotalAmount"] != null) resResult.TotalAmount = xNode["TotalAmount"].InnerText.ToString();
                if (xNode["CCSaleCount"] != null) resResult.CCSaleCount = xNode["CCSaleCount"].InnerText.ToString();
                if (xNode["CCSaleAmount"] != null) resResult.CCSaleAmount = xNode["CCSaleAmount"].InnerText.ToString();
                if (xNode["CCRefundCount"] != null) resResult.CCRefundCount = xNode["CCRefundCount"].InnerText.ToString();
                if (xNode["CCRefundAmount"] != null) resResult.CCRefundAmount = xNode["CCRefundAmount"].InnerText.ToString();
                if (xNode["DCSaleCount"] != null) resResult.DCSaleCount = xNode["DCSaleCount"].InnerText.ToString();
                if (xNode["DCSaleAmount"] != null) resResult.DCSaleAmount = xNode["DCSaleAmount"].InnerText.ToString();
                if (xNode["DCRefundCount"] != null) resResult.DCRefundCount = xNode["DCRefundCount"].InnerText.ToString();
                if (xNode["DCRefundAmount"] != null) resResult.DCRefundAmount = xNode["DCRefundAmount"].InnerText.ToString();
                if (xNode["GCSaleCount"] != null) resResult.GCSaleCount = xNode["GCSaleCount"].InnerText.ToString();
                if (xNode["GCSaleAmount"] != null) resResult.GCSaleAmount = xNode["GCSaleAmount"].InnerText.ToString();
                if (xNode["GCRefundCount"] != null) resResult.GCRefundCount = xNode["GCRefundCount"].InnerText.ToString();
                if (xNode["GCRefundAmount"] != null) resResult.GCRefundAmount = xNode["GCRefundAmount"].InnerText.ToString();
                if (xNode["GCActivateCount"] != null) resResult.GCActivateCount = xNode["GCActivateCount"].InnerText.ToString();
                if (xNode["GCActivateAmount"] != null) resResult.GCActivateAmount = xNode["GCActivateAmount"].InnerText.ToString();
                if (xNode["GCVoidCount"] != null) resResult.GCVoidCount = xNode["GCVoidCount"].InnerText.ToString();
                if (xNode["GCVoidAmount"] != null) resResult.GCVoidAmount = xNode["GCVoidAmount"].InnerText.ToString();
                if (xNode["GCSaleCountHost"] != null) resResult.GCSaleCountHost = xNode["GCSaleCountHost"].InnerText.ToString();
                if (xNode["GCSaleAmountHost"] != null) resResult.GCSaleAmountHost = xNode["GCSaleAmountHost"].InnerText.ToString();
                if (xNode["GCRefundCountHost"] != null) resResult.GCRefundCountHost = xNode["GCRefundCountHost"].InnerText.ToString();
                if (xNode["GCRefundAmountHost"] != null) resResult.GCRefundAmountHost = xNode["GCRefundAmountHost"].InnerText.ToString();
                if (xNode["GCActivateCountHost"] != null) resResult.GCActivateCountHost = xNode["GCActivateCountHost"].InnerText.ToString();
                if (xNode["GCActivateAmountHost"] != null) resResult.GCActivateAmountHost = xNode["GCActivateAmountHost"].InnerText.ToString();
                if (xNode["GCVoidCountHost"] != null) resResult.GCVoidCountHost = xNode["GCVoidCountHost"].InnerText.ToString();
                if (xNode["GCVoidAmountHost"] != null) resResult.GCVoidAmountHost = xNode["GCVoidAmountHost"].InnerText.ToString();

                // A reply without a Receipt element, such as a batch summary or an error, leaves the
                // receipt lines unset.
                foreach (XmlNode xReceiptNode in xNode.SelectNodes("Receipt/*"))
                {
                    // Each child of Receipt is matched by local name against Receipt1 to
                    // Receipt21. Any other name is skipped, and a repeated name overwrites the
                    // earlier line.
                    if (xReceiptNode.LocalName == "Receipt1") resResult.Receipt1 = xReceiptNode.InnerText.ToString();
                    if (xReceiptNode.LocalName == "Receipt2") resResult.Receipt2 = xReceiptNode.InnerText.ToString();
                    if (xReceiptNode.LocalName == "Receipt3") resResult.Receipt3 = xReceiptNode.InnerText.ToString();
                    if (xReceiptNode.LocalName == "Receipt4") resResult.Receipt4 = xReceiptNode.InnerText.ToString();
                    if (xReceiptNode.LocalName == "Receipt5") resResult.Receipt5 = xReceiptNode.InnerText.ToString();
                    if (xReceiptNode.LocalName == "Receipt6") resResult.Receipt6 = xReceiptNode.InnerText.ToString();
                    if (xReceiptNode.LocalName == "Receipt7") resResult.Receipt7 = xReceiptNode.InnerText.ToString();
                    if (xReceiptNode.LocalName == "Receipt8") resResult.Receipt8 = xReceiptNode.InnerText.ToString();
                    if (xReceiptNode.LocalName == "Receipt9") resResult.Receipt9 = xReceiptNode.InnerText.ToString();
                    if (xReceiptNode.LocalName == "Receipt10") resResult.Receipt10 = xReceiptNode.InnerText.ToString();
                    if (xReceiptNode.LocalName == "Receipt11") resResult.Receipt11 = xReceiptNode.InnerText.ToString();
                    if (xReceiptNode.LocalName == "Receipt12") resResult.Receipt12 = xReceiptNode.InnerText.ToString();
                    if (xReceiptNode.LocalName == "Receipt13") resResult.Receipt13 = xReceiptNode.InnerText.ToString();
                    if (xReceiptNode.LocalName == "Receipt14") resResult.Receipt14 = xReceiptNode.InnerText.ToString();
                    if (xReceiptNode.LocalName == "Receipt15") resResult.Receipt15 = xReceiptNode.InnerText.ToString();
                    if (xReceiptNode.LocalName == "Receipt16") resResult.Receipt16 = xReceiptNode.InnerText.ToString();
                    if (xReceiptNode.LocalName == "Receipt17") resResult.Receipt17 = xReceiptNode.InnerText.ToString();
                    if (xReceiptNode.LocalName == "Receipt18") resResult.Receipt18 = xReceiptNode.InnerText.ToString();
                    if (xReceiptNode.LocalName == "Receipt19") resResult.Receipt19 = xReceiptNode.InnerText.ToString();
                    if (xReceiptNode.LocalName == "Receipt20") resResult.Receipt20 = xReceiptNode.InnerText.ToString();
                    if (xReceiptNode.LocalName == "Receipt21") resResult.Receipt21 = xReceiptNode.InnerText.ToString();
                }

            }
            return resResult;
        }
    }
}
