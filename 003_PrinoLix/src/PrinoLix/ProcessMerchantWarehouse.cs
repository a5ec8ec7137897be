/*
 * Runs credit and gift card transactions for a CardInfo and returns each outcome as a
 * ResponseResult. Sales, level-2 sales and pre-authorizations take two steps. First a
 * TransportRequest is registered with TransportService, which returns a transport key and a
 * validation key. Then the key is sent by HTTP GET to a listener at the CardInfo's IP and Port,
 * and its XML reply is read field by field with an XmlReader. Adjustments, voids, refunds and
 * batch settlement go straight to Credit, and gift card work goes to Giftcard; in both cases the
 * reply fields are copied one by one. No method reads instance state, so each call stands on its
 * own.
 */
using System;
using System.IO;
using System.Net;
using System.Xml;
using PrinoLix.net.merchantware.ps1;
using PrinoLix.net.merchantware.transport;
using PrinoLix.net.merchantware.ps11;

namespace PrinoLix
{
    /// <summary>
    /// Every public method creates its own service objects and result on each call, and the class
    /// keeps nothing between calls apart from strGUID. One instance can therefore be reused for any
    /// sequence of calls.
    /// </summary>
    public class ProcessMerchantWarehouse
    {
        private string StrGUID;

        public string strGUID
        {
            get { return StrGUID; }
            set { StrGUID = value; }
        }

        public ProcessMerchantWarehouse()
        {
        }

        /// <summary>
        /// Registers a transaction with TransportService and returns only the transport key from
        /// the reply. The validation key in the same TransportResponse is dropped here, whereas the
        /// sale branch of ProcessTransaction keeps both keys.
        /// </summary>
        public string GetTransportKey(CardInfo cardInfo)
        {
            TransportRequest transportRequest = new TransportRequest();
            transportRequest.TransactionType = cardInfo.m_tranType;
            // decimal.Parse uses the current culture. It throws FormatException for text that is
            // not a number and ArgumentNullException for null, before any service call is made.
            // Under a culture with '.' as the decimal separator, "12.50" becomes 12.50m.
            transportRequest.Amount = decimal.Parse(cardInfo.Amount);
            transportRequest.ClerkId = cardInfo.ClerkId;
            transportRequest.OrderNumber = cardInfo.InvoiceNum;
            transportRequest.Dba = cardInfo.Dba;
            transportRequest.SoftwareName = cardInfo.SoftwareName;
            transportRequest.SoftwareVersion = cardInfo.SoftwareVersion;
            // InvoiceNum fills both OrderNumber above and TransactionId here, so the two always
            // carry the same value in the request.
            transportRequest.TransactionId = cardInfo.InvoiceNum;
            transportRequest.AddressLine1 = cardInfo.Street;
            transportRequest.Zip = cardInfo.Zipcode;
            transportRequest.Cardholder = cardInfo.NameOnCard;
            transportRequest.ForceDuplicate = cardInfo.ForceDuplicate;
            transportRequest.CustomerCode = cardInfo.ClientID;
            transportRequest.PoNumber = cardInfo.PoNumber;
            transportRequest.TaxAmount = cardInfo.TaxAmount;
            // Whatever EntryMethod holds is turned to text and upper-cased, so "keyedswiped"
            // matches "KEYEDSWIPED". Text that matches none of the four cases leaves EntryMode at
            // the TransportRequest default, and a null EntryMethod throws on ToString.
            switch (cardInfo.EntryMethod.ToString().ToUpper())
            {
                case "UNDEFINED":
                    transportRequest.EntryMode = EntryMode.Undefined;
                    break;
                case "KEYED":
                    transportRequest.EntryMode = EntryMode.Keyed;
                    break;
                case "SWIPED":
                    transportRequest.EntryMode = EntryMode.Swiped;
                    break;
                case "KEYEDSWIPED":
                    transportRequest.EntryMode = EntryMode.KeyedSwiped;
                    break;
            }
            TransportService transportService = new TransportService();
            // The merchant name, site ID and merchant number identify the account for the call. An
            // exception from CreateTransaction is not caught and reaches the caller.
            TransportResponse transportResponse = transportService.CreateTransaction(cardInfo.MerchantName, cardInfo.MerchantSiteID, cardInfo.MerchantNumber, transportRequest);
            return transportResponse.TransportKey;
        }

        /// <summary>
        /// Dispatches on the upper-cased transaction type. LEVEL2SALE, SALE and PREAUTH take the
        /// transport-key and listener round trip; ADJUST, VOID and RETURN call Credit with
        /// cardInfo.RefNum; SETTLEMENT settles the batch. Any other type, for example "REFUND",
        /// matches no case and returns a ResponseResult with no fields set, and a null type throws
        /// on ToUpper.
        /// </summary>
        public ResponseResult ProcessTransaction(CardInfo cardInfo)
        {
            ResponseResult responseResult = new ResponseResult();
            // Both credit and creditResponse4 are made before the switch for every branch. The
            // sale branch does not use them, and each Credit branch replaces creditResponse4 with
            // the service reply.
            Credit credit = new Credit();
            CreditResponse4 creditResponse4 = new CreditResponse4();
            switch (cardInfo.m_tranType.ToUpper())
            {
                case "LEVEL2SALE":
                case "SALE":
                case "PREAUTH":
                    // Builds the same request as GetTransportKey but without the EntryMode
                    // mapping, so EntryMode keeps the TransportRequest default on this path.
                    // Amount is parsed the same way, with the same exceptions for bad text.
                    TransportRequest transportRequest = new TransportRequest();
                    transportRequest.TransactionType = cardInfo.m_tranType;
                    transportRequest.Amount = decimal.Parse(cardInfo.Amount);
                    transportRequest.ClerkId = cardInfo.ClerkId;
                    transportRequest.OrderNumber = cardInfo.InvoiceNum;
                    transportRequest.Dba = cardInfo.Dba;
                    transportRequest.SoftwareName = cardInfo.SoftwareName;
                    transportRequest.SoftwareVersion = cardInfo.SoftwareVersion;
                    transportRequest.TransactionId = cardInfo.InvoiceNum;
                    transportRequest.AddressLine1 = cardInfo.Street;
                    transportRequest.Zip = cardInfo.Zipcode;
                    transportRequest.Cardholder = cardInfo.NameOnCard;
                    transportRequest.ForceDuplicate = cardInfo.ForceDuplicate;
                    transportRequest.CustomerCode = cardInfo.ClientID;
                    transportRequest.PoNumber = cardInfo.PoNumber;
                    transportRequest.TaxAmount = cardInfo.TaxAmount;
                    TransportService transportService = new TransportService();
                    TransportResponse transportResponse = transportService.CreateTransaction(cardInfo.MerchantName, cardInfo.MerchantSiteID, cardInfo.MerchantNumber, transportRequest);
                    // Both keys from the reply are handed to GetResponseResult, which contacts the
                    // listener using the transport key. The validation key is stored there as
                    // ValidationKey_Req, beside the ValidationKey_Res that the listener sends
                    // back, so the two can be compared.
                    string strTransportKey = transportResponse.TransportKey;
                    string validationKey = transportResponse.ValidationKey;
                    responseResult = GetResponseResult(cardInfo.IP, cardInfo.Port, strTransportKey, validationKey);
                    break;
                case "ADJUST":
                    {
                        // PostAuthorization takes the invoice, the earlier transaction's RefNum
                        // and the new Amount. Amount goes through as the text held in CardInfo
                        // and, unlike the sale branch, is not parsed here.
                        creditResponse4 = credit.PostAuthorization(cardInfo.MerchantName, cardInfo.MerchantSiteID, cardInfo.MerchantNumber, cardInfo.InvoiceNum, cardInfo.RefNum, cardInfo.Amount, cardInfo.RegisterNumber, cardInfo.MerchantTransactionId);
                        responseResult.ApprovedAmount = creditResponse4.Amount;
                        responseResult.ResultCode = creditResponse4.ApprovalStatus;
                        responseResult.AuthCode = creditResponse4.AuthorizationCode;
                        responseResult.AVS = creditResponse4.AvsResponse;
                        responseResult.Cardholder = creditResponse4.Cardholder;
                        responseResult.CardNumber = creditResponse4.CardNumber;
                        // Reply fields that are not strings, here card type, entry mode and
                        // transaction type, are stored as text through ToString.
                        responseResult.CardType = creditResponse4.CardType.ToString();
                        responseResult.CVV2 = creditResponse4.CvResponse;
                        responseResult.EntryMode = creditResponse4.EntryMode.ToString();
                        responseResult.ErrorMessage = creditResponse4.ErrorMessage;
                        responseResult.ExtraData = creditResponse4.ExtraData;
                        responseResult.InvoiceNumber = creditResponse4.InvoiceNumber;
                        // RefNum is filled from the reply's Token. This is the same field that the
                        // VOID, ADJUST and RETURN branches send from cardInfo.RefNum as their
                        // reference argument.
                        responseResult.RefNum = creditResponse4.Token;
                        responseResult.Timestamp = creditResponse4.TransactionDate;
                        responseResult.TransactionType = creditResponse4.TransactionType.ToString();
                        break;
                    }
                case "VOID":
                    {
                        // Void takes no invoice and no amount. It needs only the reference of the
                        // transaction to cancel, plus the register number and merchant transaction
                        // ID, and its reply is copied exactly as in ADJUST.
                        creditResponse4 = credit.Void(cardInfo.MerchantName, cardInfo.MerchantSiteID, cardInfo.MerchantNumber, cardInfo.RefNum, cardInfo.RegisterNumber, cardInfo.MerchantTransactionId);
                        responseResult.ApprovedAmount = creditResponse4.Amount;
                        responseResult.ResultCode = creditResponse4.ApprovalStatus;
                        responseResult.AuthCode = creditResponse4.AuthorizationCode;
                        responseResult.AVS = creditResponse4.AvsResponse;
                        responseResult.Cardholder = creditResponse4.Cardholder;
                        responseResult.CardNumber = creditResponse4.CardNumber;
                        responseResult.CardType = creditResponse4.CardType.ToString();
                        responseResult.CVV2 = creditResponse4.CvResponse;
                        responseResult.EntryMode = creditResponse4.EntryMode.ToString();
                        responseResult.ErrorMessage = creditResponse4.ErrorMessage;
                        responseResult.ExtraData = creditResponse4.ExtraData;
                        responseResult.InvoiceNumber = creditResponse4.InvoiceNumber;
                        responseResult.RefNum = creditResponse4.Token;
                        responseResult.Timestamp = creditResponse4.TransactionDate;
                        responseResult.TransactionType = creditResponse4.TransactionType.ToString();
                        break;
                    }
                case "RETURN":
                    {
                        // Refund takes the same arguments in the same order as PostAuthorization,
                        // and its reply fills the same ResponseResult fields.
                        creditResponse4 = credit.Refund(cardInfo.MerchantName, cardInfo.MerchantSiteID, cardInfo.MerchantNumber, cardInfo.InvoiceNum, cardInfo.RefNum, cardInfo.Amount, cardInfo.RegisterNumber, cardInfo.MerchantTransactionId);
                        responseResult.ApprovedAmount = creditResponse4.Amount;
                        responseResult.ResultCode = creditResponse4.ApprovalStatus;
                        responseResult.AuthCode = creditResponse4.AuthorizationCode;
                        responseResult.AVS = creditResponse4.AvsResponse;
                        responseResult.Cardholder = creditResponse4.Cardholder;
                        responseResult.CardNumber = creditResponse4.CardNumber;
                        responseResult.CardType = creditResponse4.CardType.ToString();
                        responseResult.CVV2 = creditResponse4.CvResponse;
                        responseResult.EntryMode = creditResponse4.EntryMode.ToString();
                        responseResult.ErrorMessage = creditResponse4.ErrorMessage;
                        responseResult.ExtraData = creditResponse4.ExtraData;
                        responseResult.InvoiceNumber = creditResponse4.InvoiceNumber;
                        responseResult.RefNum = creditResponse4.Token;
                        responseResult.Timestamp = creditResponse4.TransactionDate;
                        responseResult.TransactionType = creditResponse4.TransactionType.ToString();
                        break;
                    }
                case "SETTLEMENT":
                    {
                        // SettleBatch needs only the merchant credentials and returns a
                        // BatchResponse4, so only batch-level fields are set. Card fields such as
                        // CardNumber and Cardholder stay unset.
                        BatchResponse4 settleResponse = credit.SettleBatch(cardInfo.MerchantName, cardInfo.MerchantSiteID, cardInfo.MerchantNumber);
                        responseResult.AuthCode = settleResponse.AuthorizationCode;
                        responseResult.ApprovedAmount = settleResponse.BatchAmount;
                        responseResult.ResultCode = settleResponse.BatchStatus;
                        responseResult.ErrorMessage = settleResponse.ErrorMessage;
                        responseResult.ExtraData = settleResponse.ExtraData;
                        responseResult.RefNum = settleResponse.Token;
                        // BatchNum receives the number of transactions in the batch as text; a
                        // count of 42 becomes "42".
                        responseResult.BatchNum = settleResponse.TransactionCount.ToString();
                        responseResult.Timestamp = settleResponse.TransactionDate;
                        break;
                    }
            }
            return responseResult;
        }

        /// <summary>
        /// Sends the transport key to the listener at IP and Port and builds the result from the
        /// TransactionResult element of its XML reply. Both keys are stored first, and every other
        /// field comes only from the reply. GetResponse blocks until the listener answers, and a
        /// WebException from a refused connection or an error status is not caught.
        /// </summary>
        private ResponseResult GetResponseResult(string IP, string Port, string strTransportKey, string strValidationKey)
        {
            ResponseResult responseResult = new ResponseResult();
            responseResult.TransportKey = strTransportKey;
            responseResult.ValidationKey_Req = strValidationKey;
            // The URL is built by plain concatenation of the values as given: scheme, IP, a colon,
            // Port, the /pos path, then the key and Format=XML as query values. A key of ABC
            // produces a query of TransportKey=ABC&Format=XML.
            string uriString = "http://" + IP + ":" + Port + "/pos?TransportKey=" + strTransportKey + "&Format=XML";
            WebRequest webRequest = WebRequest.Create(uriString);
            webRequest.Method = "GET";
            using (WebResponse webResponse = webRequest.GetResponse())
            {
                using (Stream stream = webResponse.GetResponseStream())
                {
                    // The reader uses default settings, so whitespace between tags comes through
                    // as Whitespace nodes. Their Name is empty, they match no test below, and the
                    // next Read steps over them.
                    XmlReader reader = XmlReader.Create(stream);
                    // Scans the whole reply to its end. Only elements named TransactionResult are
                    // unpacked; every other node is passed by.
                    while (reader.Read())
                    {
                        if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == "TransactionResult"))
                        {
                            // Each pass reads one node and tests it against every handled child
                            // name in order. A matched block reads past its own end tag, so the
                            // next test can already see the following sibling, and children that
                            // appear in the same order as the tests can be taken in one pass. The
                            // loop ends at the first EndElement left current, which is normally
                            // the closing TransactionResult tag.
                            while (!((reader.NodeType == XmlNodeType.EndElement)))
                            {
                                reader.Read();
                                if (reader.Name == "Status")
                                {
                                    // Reads the element's content up to its end tag and keeps the
                                    // last Text node seen. An empty element such as <Status/>
                                    // skips the loop and leaves ResultCode unset.
                                    while (!reader.IsEmptyElement && !((reader.NodeType == XmlNodeType.EndElement)))
                                    {
                                        reader.Read();
                                        if (reader.NodeType == XmlNodeType.Text) responseResult.ResultCode = reader.Value;
                                    }
                                    // Steps past Status's end tag, or past the empty element.
                                    // Without this step the loop condition above would stop on
                                    // this child's end tag and skip the rest of TransactionResult.
                                    reader.Read();
                                }
                                // Same pattern as Status. The text goes into ApprovedAmount as a
                                // string, with no number parsing.
                                if (reader.Name == "AmountApproved")
                                {
                                    while (!reader.IsEmptyElement && !((reader.NodeType == XmlNodeType.EndElement)))
                                    {
                                        reader.Read();
                                        if (reader.NodeType == XmlNodeType.Text) responseResult.ApprovedAmount = reader.Value;
                                    }
                                    reader.Read();
                                }
                                // Same pattern; an empty <AuthorizationCode/> leaves AuthCode
                                // unset.
                                if (reader.Name == "AuthorizationCode")
                                {
                                    while (!reader.IsEmptyElement && !((reader.NodeType == XmlNodeType.EndElement)))
                                    {
                                        reader.Read();
                                        if (reader.NodeType == XmlNodeType.Text) responseResult.AuthCode = reader.Value;
                                    }
                                    reader.Read();
                                }
                                if (reader.Name == "Cardholder")
                                {
                                    while (!reader.IsEmptyElement && !((reader.NodeType == XmlNodeType.EndElement)))
                                    {
                                        reader.Read();
                                        if (reader.NodeType == XmlNodeType.Text) responseResult.Cardholder = reader.Value;
                                    }
                                    reader.Read();
                                }
                                // The reply's AccountNumber is stored as CardNumber, exactly as
                                // the listener sends it.
                                if (reader.Name == "AccountNumber")
                                {
                                    while (!reader.IsEmptyElement && !((reader.NodeType == XmlNodeType.EndElement)))
                                    {
                                        reader.Read();
                                        if (reader.NodeType == XmlNodeType.Text) responseResult.CardNumber = reader.Value;
                                    }
                                    reader.Read();
                                }
                                // The reply's PaymentType is stored as CardType.
                                if (reader.Name == "PaymentType")
                                {
                                    while (!reader.IsEmptyElement && !((reader.NodeType == XmlNodeType.EndElement)))
                                    {
                                        reader.Read();
                                        if (reader.NodeType == XmlNodeType.Text) responseResult.CardType = reader.Value;
                                    }
                                    reader.Read();
                                }
                                // EntryMode is kept as the listener's text, unlike the Credit
                                // branches, which convert a reply value with ToString.
                                if (reader.Name == "EntryMode")
                                {
                                    while (!reader.IsEmptyElement && !((reader.NodeType == XmlNodeType.EndElement)))
                                    {
                                        reader.Read();
                                        if (reader.NodeType == XmlNodeType.Text) responseResult.EntryMode = reader.Value;
                                    }
                                    reader.Read();
                                }

                                // ErrorMessage checks the empty case in its own branch first. An
                                // empty <ErrorMessage/> takes one Read and stores the Value of the
                                // node it lands on. Otherwise the loop keeps the last Text child,
                                // and a final Read steps past the end tag.
                                if (reader.Name == "ErrorMessage")
                                {
                                    if (reader.IsEmptyElement)
                                    {
                                        reader.Read();
                                        responseResult.ErrorMessage = reader.Value;
                                    }
                                    else
                                    {
                                        while (!((reader.NodeType == XmlNodeType.EndElement)))
                                        {
                                            reader.Read();
                                            if (reader.NodeType == XmlNodeType.Text) responseResult.ErrorMessage = reader.Value;

                                        }
                                        reader.Read();
                                    }

                                }
                                // The listener's Token becomes RefNum, matching the
                                // Token-to-RefNum mapping used for the Credit and Giftcard
                                // replies.
                                if (reader.Name == "Token")
                                {
                                    while (!reader.IsEmptyElement && !((reader.NodeType == XmlNodeType.EndElement)))
                                    {
                                        reader.Read();
                                        if (reader.NodeType == XmlNodeType.Text) responseResult.RefNum = reader.Value;

                                    }
                                    reader.Read();
                                }
                                // TransactionDate is stored as raw text in Timestamp, and no date
                                // parsing happens here.
                                if (reader.Name == "TransactionDate")
                                {
                                    while (!reader.IsEmptyElement && !((reader.NodeType == XmlNodeType.EndElement)))
                                    {
                                        reader.Read();
                                        if (reader.NodeType == XmlNodeType.Text) responseResult.Timestamp = reader.Value;

                                    }
                                    reader.Read();
                                }
                                if (reader.Name == "TransactionType")
                                {
                                    while (!reader.IsEmptyElement && !((reader.NodeType == XmlNodeType.EndElement)))
                                    {
                                        reader.Read();
                                        if (reader.NodeType == XmlNodeType.Text) responseResult.TransactionType = reader.Value;

                                    }
                                    reader.Read();
                                }
                                // ResponseType is read only on this path; none of the Credit or
                                // Giftcard mappings set it.
                                if (reader.Name == "ResponseType")
                                {
                                    while (!reader.IsEmptyElement && !((reader.NodeType == XmlNodeType.EndElement)))
                                    {
                                        reader.Read();
                                        if (reader.NodeType == XmlNodeType.Text) responseResult.ResponseType = reader.Value;
                                    }
                                    reader.Read();
                                }
                                // The listener's ValidationKey goes into ValidationKey_Res, beside
                                // ValidationKey_Req from TransportService.
                                if (reader.Name == "ValidationKey")
                                {
                                    while (!reader.IsEmptyElement && !((reader.NodeType == XmlNodeType.EndElement)))
                                    {
                                        reader.Read();
                                        if (reader.NodeType == XmlNodeType.Text) responseResult.ValidationKey_Res = reader.Value;
                                    }
                                    reader.Read();
                                }
                                // AdditionalParameters is walked with nested loops for
                                // SignatureData and AmountDetails. Any other child is read past
                                // without being stored.
                                if (reader.Name == "AdditionalParameters" && !reader.IsEmptyElement)
                                {
                                    // Reads the children of AdditionalParameters one node per pass
                                    // and ends at the first EndElement left current.
                                    while (!((reader.NodeType == XmlNodeType.EndElement)))
                                    {
                                        reader.Read();
                                        if (reader.Name == "SignatureData")
                                        {
                                            while (!reader.IsEmptyElement && !((reader.NodeType == XmlNodeType.EndElement)))
                                            {
                                                reader.Read();
                                                if (reader.NodeType == XmlNodeType.Text) responseResult.SignatureData = reader.Value;
                                            }
                                            // Steps past SignatureData's end tag so that the loop
                                            // condition does not end on it. The AmountDetails test
                                            // below then sees whatever follows.
                                            reader.Read();
                                        }
                                        // AmountDetails has its own inner loop; each child block
                                        // reads past its own end tag, so the Read at the top of
                                        // that loop moves on to the next child.
                                        if (reader.Name == "AmountDetails" && !reader.IsEmptyElement)
                                        {
                                            while (!((reader.NodeType == XmlNodeType.EndElement)))
                                            {
                                                reader.Read();
                                                // UserTip, Cashback, Donation and Surcharge each
                                                // keep their text content as a string, and they are
                                                // tested in that order on every pass.
                                                if (reader.Name == "UserTip")
                                                {
                                                    while (!reader.IsEmptyElement && !((reader.NodeType == XmlNodeType.EndElement)))
                                                    {
                                                        reader.Read();
                                                        if (reader.NodeType == XmlNodeType.Text) responseResult.UserTip = reader.Value;
                                                    }
                                                    reader.Read();
                                                }
                                                // When Cashback follows UserTip directly, it is
                                                // taken in the same pass, because the UserTip block
                                                // has already read past its own end tag.
                                                if (reader.Name == "Cashback")
                                                {
                                                    while (!reader.IsEmptyElement && !((reader.NodeType == XmlNodeType.EndElement)))
                                                    {
                                                        reader.Read();
                                                        if (reader.NodeType == XmlNodeType.Text) responseResult.Cashback = reader.Value;
                                                    }
                                                    reader.Read();
                                                }
                                                if (reader.Name == "Donation")
                                                {
                                                    while (!reader.IsEmptyElement && !((reader.NodeType == XmlNodeType.EndElement)))
                                                    {
                                                        reader.Read();
                                                        if (reader.NodeType == XmlNodeType.Text) responseResult.Donation = reader.Value;
                                                    }
                                                    reader.Read();
                                                }
                                                // Surcharge is the last test in the pass. The next
                                                // Read at the top of the AmountDetails loop moves on
                                                // from here.
                                                if (reader.Name == "Surcharge")
                                                {
                                                    while (!reader.IsEmptyElement && !((reader.NodeType == XmlNodeType.EndElement)))
                                                    {
                                                        reader.Read();
                                                        if (reader.NodeType == XmlNodeType.Text) responseResult.Surcharge = reader.Value;
                                                    }
                                                    reader.Read();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return responseResult;
        }

        /// <summary>
        /// Sends Action=Cancel with no transport key to the listener at cardInfo.IP and Port and
        /// reads the CancelResult element of the XML reply. Only ResultCode, ResponseMessage and
        /// AdditionalParameters can be set. An exception from GetResponse reaches the caller.
        /// </summary>
        public ResponseResult CancelTransaction(CardInfo cardInfo)
        {
            ResponseResult responseResult = new ResponseResult();
            // Assembled by concatenation like the URL in GetResponseResult, with Action=Cancel and
            // Format=XML as its only query values.
            string uriString = "http://" + cardInfo.IP + ":" + cardInfo.Port + "/pos?Action=Cancel&Format=XML";
            WebRequest webRequest = WebRequest.Create(uriString);
            webRequest.Method = "GET";
            using (WebResponse webResponse = webRequest.GetResponse())
            {
                using (Stream stream = webResponse.GetResponseStream())
                {
                    XmlReader reader = XmlReader.Create(stream);
                    while (reader.Read())
                    {
                        if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == "CancelResult"))
                        {
                            // Uses the same walk as GetResponseResult. Each pass reads one node,
                            // each matched block reads past its own end tag, and the loop ends at
                            // the first EndElement left current.
                            while (!((reader.NodeType == XmlNodeType.EndElement)))
                            {
                                reader.Read();
                                if (reader.Name == "Status")
                                {
                                    while (!reader.IsEmptyElement && !((reader.NodeType == XmlNodeType.EndElement)))
                                    {
                                        reader.Read();
                                        if (reader.NodeType == XmlNodeType.Text) responseResult.ResultCode = reader.Value;
                                    }
                                    reader.Read();
                                }
                                // ResponseMessage is set only by this method and by the Giftcard
                                // mappings, never by the sale path.
                                if (reader.Name == "ResponseMessage")
                                {
                                    while (!reader.IsEmptyElement && !((reader.NodeType == XmlNodeType.EndElement)))
                                    {
                                        reader.Read();
                                        if (reader.NodeType == XmlNodeType.Text) responseResult.ResponseMessage = reader.Value;
                                    }
                                    reader.Read();
                                }

                                // AdditionalParameters is kept as one string: the last Text node
                                // before the first end tag reached. For example,
                                // <AdditionalParameters>x=1</AdditionalParameters> gives "x=1",
                                // and the Read after the loop steps past the closing tag.
                                if (reader.Name == "AdditionalParameters" && !reader.IsEmptyElement)
                                {
                                    while (!((reader.NodeType == XmlNodeType.EndElement)))
                                    {
                                        reader.Read();
                                        if (reader.NodeType == XmlNodeType.Text) responseResult.AdditionalParameters = reader.Value;
                                    }
                                    reader.Read();
                                }
                            }
                        }
                    }
                }
            }
            return responseResult;
        }

        /// <summary>
        /// The gift card methods below share one shape. Each builds a Giftcard, makes one call with
        /// the merchant credentials and the invoice, and copies the GiftResponse4 fields into a new
        /// ResponseResult, with Token stored as RefNum. The last argument of each call is an empty
        /// string.
        /// </summary>
        public ResponseResult ActivateCard(CardInfo cardInfo)
        {
            ResponseResult responseResult = new ResponseResult();
            Giftcard giftcard = new Giftcard();
            // Amount and CardNumber go through as the text held in CardInfo; nothing here parses
            // or checks them before the call.
            GiftResponse4 giftResponse4 = giftcard.ActivateCard(cardInfo.MerchantName, cardInfo.MerchantSiteID, cardInfo.MerchantNumber, cardInfo.InvoiceNum, cardInfo.Amount, cardInfo.CardNumber, "");
            responseResult.ApprovedAmount = giftResponse4.Amount;
            responseResult.ResultCode = giftResponse4.ApprovalStatus;
            responseResult.CardBalance = giftResponse4.CardBalance;
            responseResult.CardNumber = giftResponse4.CardNumber;
            responseResult.EntryMode = giftResponse4.EntryMode.ToString();
            responseResult.ErrorMessage = giftResponse4.ErrorMessage;
            responseResult.ExtraData = giftResponse4.ExtraData;
            responseResult.MiscMessage = giftResponse4.MiscMessage;
            responseResult.ResponseMessage = giftResponse4.ResponseMessage;
            responseResult.RefNum = giftResponse4.Token;
            responseResult.Timestamp = giftResponse4.TransactionDate;
            responseResult.TransactionType = giftResponse4.TransactionType.ToString();
            return responseResult;
        }

        /// <summary>
        /// Same arguments and field mapping as ActivateCard; only the Giftcard operation called
        /// differs.
        /// </summary>
        public ResponseResult ActivateCardKeyed(CardInfo cardInfo)
        {
            ResponseResult responseResult = new ResponseResult();
            Giftcard giftcard = new Giftcard();
            GiftResponse4 giftResponse4 = giftcard.ActivateCardKeyed(cardInfo.MerchantName, cardInfo.MerchantSiteID, cardInfo.MerchantNumber, cardInfo.InvoiceNum, cardInfo.Amount, cardInfo.CardNumber, "");
            responseResult.ApprovedAmount = giftResponse4.Amount;
            responseResult.ResultCode = giftResponse4.ApprovalStatus;
            responseResult.CardBalance = giftResponse4.CardBalance;
            responseResult.CardNumber = giftResponse4.CardNumber;
            responseResult.EntryMode = giftResponse4.EntryMode.ToString();
            responseResult.ErrorMessage = giftResponse4.ErrorMessage;
            responseResult.ExtraData = giftResponse4.ExtraData;
            responseResult.MiscMessage = giftResponse4.MiscMessage;
            responseResult.ResponseMessage = giftResponse4.ResponseMessage;
            responseResult.RefNum = giftResponse4.Token;
            responseResult.Timestamp = giftResponse4.TransactionDate;
            responseResult.TransactionType = giftResponse4.TransactionType.ToString();
            return responseResult;
        }

        /// <summary>
        /// Takes the same arguments as ActivateCard: invoice, Amount as text and card number.
        /// CardBalance in the reply carries the balance returned by the service.
        /// </summary>
        public ResponseResult AddValue(CardInfo cardInfo)
        {
            ResponseResult responseResult = new ResponseResult();
            Giftcard giftcard = new Giftcard();
            GiftResponse4 giftResponse4 = giftcard.AddValue(cardInfo.MerchantName, cardInfo.MerchantSiteID, cardInfo.MerchantNumber, cardInfo.InvoiceNum, cardInfo.Amount, cardInfo.CardNumber, "");
            responseResult.ApprovedAmount = giftResponse4.Amount;
            responseResult.ResultCode = giftResponse4.ApprovalStatus;
            responseResult.CardBalance = giftResponse4.CardBalance;
            responseResult.CardNumber = giftResponse4.CardNumber;
            responseResult.EntryMode = giftResponse4.EntryMode.ToString();
            responseResult.ErrorMessage = giftResponse4.ErrorMessage;
            responseResult.ExtraData = giftResponse4.ExtraData;
            responseResult.MiscMessage = giftResponse4.MiscMessage;
            responseResult.ResponseMessage = giftResponse4.ResponseMessage;
            responseResult.RefNum = giftResponse4.Token;
            responseResult.Timestamp = giftResponse4.TransactionDate;
            responseResult.TransactionType = giftResponse4.TransactionType.ToString();
            return responseResult;
        }

        /// <summary>
        /// Same as AddValue apart from calling AddValueKeyed.
        /// </summary>
        public ResponseResult AddValueKeyed(CardInfo cardInfo)
        {
            ResponseResult responseResult = new ResponseResult();
            Giftcard giftcard = new Giftcard();
            GiftResponse4 giftResponse4 = giftcard.AddValueKeyed(cardInfo.MerchantName, cardInfo.MerchantSiteID, cardInfo.MerchantNumber, cardInfo.InvoiceNum, cardInfo.Amount, cardInfo.CardNumber, "");
            responseResult.ApprovedAmount = giftResponse4.Amount;
            responseResult.ResultCode = giftResponse4.ApprovalStatus;
            responseResult.CardBalance = giftResponse4.CardBalance;
            responseResult.CardNumber = giftResponse4.CardNumber;
            responseResult.EntryMode = giftResponse4.EntryMode.ToString();
            responseResult.ErrorMessage = giftResponse4.ErrorMessage;
            responseResult.ExtraData = giftResponse4.ExtraData;
            responseResult.MiscMessage = giftResponse4.MiscMessage;
            responseResult.ResponseMessage = giftResponse4.ResponseMessage;
            responseResult.RefNum = giftResponse4.Token;
            responseResult.Timestamp = giftResponse4.TransactionDate;
            responseResult.TransactionType = giftResponse4.TransactionType.ToString();
            return responseResult;
        }

        /// <summary>
        /// Giftcard's Sale, which is separate from the credit SALE branch of ProcessTransaction. It
        /// takes invoice, amount and card number, and no transport key or listener is involved.
        /// </summary>
        public ResponseResult Sale(CardInfo cardInfo)
        {
            ResponseResult responseResult = new ResponseResult();
            Giftcard giftcard = new Giftcard();
            GiftResponse4 giftResponse4 = giftcard.Sale(cardInfo.MerchantName, cardInfo.MerchantSiteID, cardInfo.MerchantNumber, cardInfo.InvoiceNum, cardInfo.Amount, cardInfo.CardNumber, "");
            responseResult.ApprovedAmount = giftResponse4.Amount;
            responseResult.ResultCode = giftResponse4.ApprovalStatus;
            responseResult.CardBalance = giftResponse4.CardBalance;
            responseResult.CardNumber = giftResponse4.CardNumber;
            responseResult.EntryMode = giftResponse4.EntryMode.ToString();
            responseResult.ErrorMessage = giftResponse4.ErrorMessage;
            responseResult.ExtraData = giftResponse4.ExtraData;
            responseResult.MiscMessage = giftResponse4.MiscMessage;
            responseResult.ResponseMessage = giftResponse4.ResponseMessage;
            responseResult.RefNum = giftResponse4.Token;
            responseResult.Timestamp = giftResponse4.TransactionDate;
            responseResult.TransactionType = giftResponse4.TransactionType.ToString();
            return responseResult;
        }

        /// <summary>
        /// Same as Sale apart from calling SaleKeyed.
        /// </summary>
        public ResponseResult SaleKeyed(CardInfo cardInfo)
        {
            ResponseResult responseResult = new ResponseResult();
            Giftcard giftcard = new Giftcard();
            GiftResponse4 giftResponse4 = giftcard.SaleKeyed(cardInfo.MerchantName, cardInfo.MerchantSiteID, cardInfo.MerchantNumber, cardInfo.InvoiceNum, cardInfo.Amount, cardInfo.CardNumber, "");
            responseResult.ApprovedAmount = giftResponse4.Amount;
            responseResult.ResultCode = giftResponse4.ApprovalStatus;
            responseResult.CardBalance = giftResponse4.CardBalance;
            responseResult.CardNumber = giftResponse4.CardNumber;
            responseResult.EntryMode = giftResponse4.EntryMode.ToString();
            responseResult.ErrorMessage = giftResponse4.ErrorMessage;
            responseResult.ExtraData = giftResponse4.ExtraData;
            responseResult.MiscMessage = giftResponse4.MiscMessage;
            responseResult.ResponseMessage = giftResponse4.ResponseMessage;
            responseResult.RefNum = giftResponse4.Token;
            responseResult.Timestamp = giftResponse4.TransactionDate;
            responseResult.TransactionType = giftResponse4.TransactionType.ToString();
            return responseResult;
        }

        /// <summary>
        /// Sends the earlier gift transaction's RefNum in place of an amount and a card number, so
        /// the target is chosen by reference alone.
        /// </summary>
        public ResponseResult VoidSale(CardInfo cardInfo)
        {
            ResponseResult responseResult = new ResponseResult();
            Giftcard giftcard = new Giftcard();
            GiftResponse4 giftResponse4 = giftcard.VoidSale(cardInfo.MerchantName, cardInfo.MerchantSiteID, cardInfo.MerchantNumber, cardInfo.InvoiceNum, cardInfo.RefNum, "");
            responseResult.ApprovedAmount = giftResponse4.Amount;
            responseResult.ResultCode = giftResponse4.ApprovalStatus;
            responseResult.CardBalance = giftResponse4.CardBalance;
            responseResult.CardNumber = giftResponse4.CardNumber;
            responseResult.EntryMode = giftResponse4.EntryMode.ToString();
            responseResult.ErrorMessage = giftResponse4.ErrorMessage;
            responseResult.ExtraData = giftResponse4.ExtraData;
            responseResult.MiscMessage = giftResponse4.MiscMessage;
            responseResult.ResponseMessage = giftResponse4.ResponseMessage;
            responseResult.RefNum = giftResponse4.Token;
            responseResult.Timestamp = giftResponse4.TransactionDate;
            responseResult.TransactionType = giftResponse4.TransactionType.ToString();
            return responseResult;
        }

        /// <summary>
        /// Passes Amount together with RefNum instead of a card number, so the tip is tied to an
        /// earlier transaction's reference.
        /// </summary>
        public ResponseResult ApplyTip(CardInfo cardInfo)
        {
            ResponseResult responseResult = new ResponseResult();
            Giftcard giftcard = new Giftcard();
            GiftResponse4 giftResponse4 = giftcard.ApplyTip(cardInfo.MerchantName, cardInfo.MerchantSiteID, cardInfo.MerchantNumber, cardInfo.InvoiceNum, cardInfo.Amount, cardInfo.RefNum, "");
            responseResult.ApprovedAmount = giftResponse4.Amount;
            responseResult.ResultCode = giftResponse4.ApprovalStatus;
            responseResult.CardBalance = giftResponse4.CardBalance;
            responseResult.CardNumber = giftResponse4.CardNumber;
            responseResult.EntryMode = giftResponse4.EntryMode.ToString();
            responseResult.ErrorMessage = giftResponse4.ErrorMessage;
            responseResult.ExtraData = giftResponse4.ExtraData;
            responseResult.MiscMessage = giftResponse4.MiscMessage;
            responseResult.ResponseMessage = giftResponse4.ResponseMessage;
            responseResult.RefNum = giftResponse4.Token;
            responseResult.Timestamp = giftResponse4.TransactionDate;
            responseResult.TransactionType = giftResponse4.TransactionType.ToString();
            return responseResult;
        }

        /// <summary>
        /// BalanceInquiry sends no amount and returns a GiftLoyaltyResponse4 rather than a
        /// GiftResponse4. ApprovedAmount is therefore never set, and the balance arrives in
        /// CardBalance.
        /// </summary>
        public ResponseResult GetBalance(CardInfo cardInfo)
        {
            ResponseResult responseResult = new ResponseResult();
            Giftcard giftcard = new Giftcard();
            GiftLoyaltyResponse4 giftResponse4 = giftcard.BalanceInquiry(cardInfo.MerchantName, cardInfo.MerchantSiteID, cardInfo.MerchantNumber, cardInfo.InvoiceNum, cardInfo.CardNumber, "");
            responseResult.ResultCode = giftResponse4.ApprovalStatus;
            responseResult.CardBalance = giftResponse4.CardBalance;
            responseResult.CardNumber = giftResponse4.CardNumber;
            responseResult.EntryMode = giftResponse4.EntryMode.ToString();
            responseResult.ErrorMessage = giftResponse4.ErrorMessage;
            responseResult.ExtraData = giftResponse4.ExtraData;
            responseResult.MiscMessage = giftResponse4.MiscMessage;
            responseResult.ResponseMessage = giftResponse4.ResponseMessage;
            responseResult.RefNum = giftResponse4.Token;
            responseResult.Timestamp = giftResponse4.TransactionDate;
            responseResult.TransactionType = giftResponse4.TransactionType.ToString();
            return responseResult;
        }

        /// <summary>
        /// Same as GetBalance, including the unset ApprovedAmount, apart from calling
        /// BalanceInquiryKeyed.
        /// </summary>
        public ResponseResult GetBalanceKeyed(CardInfo cardInfo)
        {
            ResponseResult responseResult = new ResponseResult();
            Giftcard giftcard = new Giftcard();
            GiftLoyaltyResponse4 giftResponse4 = giftcard.BalanceInquiryKeyed(cardInfo.MerchantName, cardInfo.MerchantSiteID, cardInfo.MerchantNumber, cardInfo.InvoiceNum, cardInfo.CardNumber, "");
            responseResult.ResultCode = giftResponse4.ApprovalStatus;
            responseResult.CardBalance = giftResponse4.CardBalance;
            responseResult.CardNumber = giftResponse4.CardNumber;
            responseResult.EntryMode = giftResponse4.EntryMode.ToString();
            responseResult.ErrorMessage = giftResponse4.ErrorMessage;
            responseResult.ExtraData = giftResponse4.ExtraData;
            responseResult.MiscMessage = giftResponse4.MiscMessage;
            responseResult.ResponseMessage = giftResponse4.ResponseMessage;
            responseResult.RefNum = giftResponse4.Token;
            responseResult.Timestamp = giftResponse4.TransactionDate;
            responseResult.TransactionType = giftResponse4.TransactionType.ToString();
            return responseResult;
        }
    }
}
