/*
 * Holds the values of one response as a flat set of text properties, each a private field behind a
 * public getter and setter with no other logic. No accessor touches any field but its own, so
 * there is no shared state, no required call order and no link between properties. A caller
 * assigns whichever values it has, and later code reads them back. Every value stays a string,
 * including amounts, counts, dates, flags and receipt lines, so any parsing, arithmetic or
 * validation is left to the code that reads it.
 */
namespace PrinoLix
{
    /// <summary>
    /// Has no declared constructor, so only the implicit parameterless one exists and every
    /// property starts unset. The class is not sealed, but no member is virtual, so a subclass can
    /// add members but cannot change how any accessor behaves.
    /// </summary>
    public class ResponseResult
    {
        /// <summary>
        /// Every backing field has no initializer, so it holds null until its setter runs. A getter
        /// on a property that was never assigned returns null, not an empty string, so a check for
        /// a missing value has to handle both null and "".
        /// </summary>
        private string processTransCode;
        /// <summary>
        /// The setter stores the value exactly as given, with no trimming, case change, length
        /// limit or null check, and every other setter below does the same. Assigning null clears
        /// the property, and assigning the same value twice leaves it unchanged.
        /// </summary>
        public string ProcessTransCode
        {
          get
          {
            return this.processTransCode;
          }
          set
          {
            this.processTransCode = value;
          }
        }

        private string processTransMsg;
        /// <summary>
        /// Separate from ProcessTransCode. Setting the code never fills in the message, and setting
        /// the message never fills in the code.
        /// </summary>
        public string ProcessTransMsg
        {
          get
          {
            return this.processTransMsg;
          }
          set
          {
            this.processTransMsg = value;
          }
        }

        private string resultCode;
        /// <summary>
        /// The code is compared as text, so "0" and "00" are different values even though both
        /// parse to zero. Code that checks for a given code must compare strings or parse first.
        /// </summary>
        public string ResultCode
        {
          get
          {
            return this.resultCode;
          }
          set
          {
            this.resultCode = value;
          }
        }

        private string resultTxt;
        public string ResultTxt
        {
          get
          {
            return this.resultTxt;
          }
          set
          {
            this.resultTxt = value;
          }
        }

        /// <summary>
        /// Kept under this name as it stands. No other member reads it or refers to it.
        /// </summary>
        private string troutID;
        public string TroutID
        {
          get
          {
            return this.troutID;
          }
          set
          {
            this.troutID = value;
          }
        }

        private string approvedAmount;
        /// <summary>
        /// Held as text. To add or compare amounts, parse them first, because an ordinal string
        /// comparison puts "10.00" before "9.00": '1' sorts before '9'.
        /// </summary>
        public string ApprovedAmount
        {
          get
          {
            return this.approvedAmount;
          }
          set
          {
            this.approvedAmount = value;
          }
        }

        private string cardIssuer;
        public string CardIssuer
        {
          get
          {
            return this.cardIssuer;
          }
          set
          {
            this.cardIssuer = value;
          }
        }

        private string ticketNumber;
        public string TicketNumber
        {
          get
          {
            return this.ticketNumber;
          }
          set
          {
            this.ticketNumber = value;
          }
        }

        private string transNum;
        /// <summary>
        /// Independent of TransactionID and TranCode further down. Each is its own field, so
        /// assigning one leaves the others as they were.
        /// </summary>
        public string TransNum
        {
          get
          {
            return this.transNum;
          }
          set
          {
            this.transNum = value;
          }
        }

        private string avs;
        /// <summary>
        /// The property name is upper case while its field is lower case; the same holds for CVV2,
        /// the EBT and CHECK pairs and the short upper-case names near the end. Mapping by name
        /// through reflection must therefore use the property name or ignore case.
        /// </summary>
        public string AVS
        {
          get
          {
            return this.avs;
          }
          set
          {
            this.avs = value;
          }
        }

        private string cardholder;
        public string Cardholder
        {
          get
          {
            return this.cardholder;
          }
          set
          {
            this.cardholder = value;
          }
        }

        private string cardNumber;
        public string CardNumber
        {
          get
          {
            return this.cardNumber;
          }
          set
          {
            this.cardNumber = value;
          }
        }

        private string cardType;
        public string CardType
        {
          get
          {
            return this.cardType;
          }
          set
          {
            this.cardType = value;
          }
        }

        private string cvv2;
        public string CVV2
        {
          get
          {
            return this.cvv2;
          }
          set
          {
            this.cvv2 = value;
          }
        }

        private string entryMode;
        public string EntryMode
        {
          get
          {
            return this.entryMode;
          }
          set
          {
            this.entryMode = value;
          }
        }

        private string errorMessage;
        /// <summary>
        /// Independent of ErrorCode and ErrorName further down. A caller that sets only one of the
        /// three leaves the other two null.
        /// </summary>
        public string ErrorMessage
        {
          get
          {
            return this.errorMessage;
          }
          set
          {
            this.errorMessage = value;
          }
        }

        private string miscMessage;
        /// <summary>
        /// Sits beside ResponseMessage, TextResponse and HostMessage, each with its own field. The
        /// class never copies text from one to another, so readers must pick the one that was
        /// filled.
        /// </summary>
        public string MiscMessage
        {
          get
          {
            return this.miscMessage;
          }
          set
          {
            this.miscMessage = value;
          }
        }

        private string responseMessage;
        public string ResponseMessage
        {
          get
          {
            return this.responseMessage;
          }
          set
          {
            this.responseMessage = value;
          }
        }

        private string extraData;
        /// <summary>
        /// A different field from ExtData further down, despite the similar name. Writing one does
        /// not show up when reading the other.
        /// </summary>
        public string ExtraData
        {
          get
          {
            return this.extraData;
          }
          set
          {
            this.extraData = value;
          }
        }

        private string invoiceNumber;
        public string InvoiceNumber
        {
          get
          {
            return this.invoiceNumber;
          }
          set
          {
            this.invoiceNumber = value;
          }
        }

        private string refNum;
        /// <summary>
        /// RefNum and RefNum2 are two unrelated fields. Nothing keeps them in step or fills the
        /// second from the first.
        /// </summary>
        public string RefNum
        {
          get
          {
            return this.refNum;
          }
          set
          {
            this.refNum = value;
          }
        }

        private string refNum2;
        public string RefNum2
        {
          get
          {
            return this.refNum2;
          }
          set
          {
            this.refNum2 = value;
          }
        }

        private string timestamp;
        /// <summary>
        /// Timestamp, TransactionDate and TransactionTime are three separate strings. The class
        /// never combines them or parses them into a date type, so their format is whatever the
        /// caller stored, and parsing one may fail or pick the wrong culture unless an explicit
        /// format is given.
        /// </summary>
        public string Timestamp
        {
          get
          {
            return this.timestamp;
          }
          set
          {
            this.timestamp = value;
          }
        }

        private string transactionDate;
        public string TransactionDate
        {
          get
          {
            return this.transactionDate;
          }
          set
          {
            this.transactionDate = value;
          }
        }

        private string transactionTime;
        public string TransactionTime
        {
          get
          {
            return this.transactionTime;
          }
          set
          {
            this.transactionTime = value;
          }
        }

        private string transactionType;
        public string TransactionType
        {
          get
          {
            return this.transactionType;
          }
          set
          {
            this.transactionType = value;
          }
        }

        private string cardBalance;
        /// <summary>
        /// Held as text like every other amount here. Nothing checks it against ApprovedAmount or
        /// any other balance.
        /// </summary>
        public string CardBalance
        {
          get
          {
            return this.cardBalance;
          }
          set
          {
            this.cardBalance = value;
          }
        }

        private string additionalParameters;
        public string AdditionalParameters
        {
          get
          {
            return this.additionalParameters;
          }
          set
          {
            this.additionalParameters = value;
          }
        }

        private string expDate;
        public string ExpDate
        {
          get
          {
            return this.expDate;
          }
          set
          {
            this.expDate = value;
          }
        }

        private string cardInfo;
        public string CardInfo
        {
          get
          {
            return this.cardInfo;
          }
          set
          {
            this.cardInfo = value;
          }
        }

        private string token;
        public string Token
        {
          get
          {
            return this.token;
          }
          set
          {
            this.token = value;
          }
        }

        private string language;
        public string Language
        {
          get
          {
            return this.language;
          }
          set
          {
            this.language = value;
          }
        }

        private string creditCount;
        /// <summary>
        /// Counts are strings, so the + operator joins them instead of adding them: "3" + "4" gives
        /// "34", not "7". Parse each count to an integer before summing.
        /// </summary>
        public string CreditCount
        {
          get
          {
            return this.creditCount;
          }
          set
          {
            this.creditCount = value;
          }
        }

        private string creditAmount;
        public string CreditAmount
        {
          get
          {
            return this.creditAmount;
          }
          set
          {
            this.creditAmount = value;
          }
        }

        private string debitCount;
        public string DebitCount
        {
          get
          {
            return this.debitCount;
          }
          set
          {
            this.debitCount = value;
          }
        }

        private string debitAmount;
        public string DebitAmount
        {
          get
          {
            return this.debitAmount;
          }
          set
          {
            this.debitAmount = value;
          }
        }

        private string ebtCount;
        public string EBTCount
        {
          get
          {
            return this.ebtCount;
          }
          set
          {
            this.ebtCount = value;
          }
        }

        private string ebtAmount;
        public string EBTAmount
        {
          get
          {
            return this.ebtAmount;
          }
          set
          {
            this.ebtAmount = value;
          }
        }

        private string giftCount;
        public string GiftCount
        {
          get
          {
            return this.giftCount;
          }
          set
          {
            this.giftCount = value;
          }
        }

        private string giftAmount;
        public string GiftAmount
        {
          get
          {
            return this.giftAmount;
          }
          set
          {
            this.giftAmount = value;
          }
        }

        private string loyaltyCount;
        public string LoyaltyCount
        {
          get
          {
            return this.loyaltyCount;
          }
          set
          {
            this.loyaltyCount = value;
          }
        }

        private string loyaltyAmount;
        public string LoyaltyAmount
        {
          get
          {
            return this.loyaltyAmount;
          }
          set
          {
            this.loyaltyAmount = value;
          }
        }

        private string cashCount;
        /// <summary>
        /// Each count and amount pair, such as this one and CashAmount, is two independent fields.
        /// The class does not require both to be set together.
        /// </summary>
        public string CashCount
        {
          get
          {
            return this.cashCount;
          }
          set
          {
            this.cashCount = value;
          }
        }

        private string cashAmount;
        public string CashAmount
        {
          get
          {
            return this.cashAmount;
          }
          set
          {
            this.cashAmount = value;
          }
        }

        private string checkCount;
        /// <summary>
        /// The property has a CHECK prefix in upper case, while its field is checkCount. The same
        /// split applies to CHECKAmount below.
        /// </summary>
        public string CHECKCount
        {
          get
          {
            return this.checkCount;
          }
          set
          {
            this.checkCount = value;
          }
        }

        private string checkAmount;
        public string CHECKAmount
        {
          get
          {
            return this.checkAmount;
          }
          set
          {
            this.checkAmount = value;
          }
        }

        private string terminalID;
        public string TerminalID
        {
          get
          {
            return this.terminalID;
          }
          set
          {
            this.terminalID = value;
          }
        }

        private string merchantID;
        public string MerchantID
        {
          get
          {
            return this.merchantID;
          }
          set
          {
            this.merchantID = value;
          }
        }

        private string hostTraceNum;
        public string HostTraceNum
        {
          get
          {
            return this.hostTraceNum;
          }
          set
          {
            this.hostTraceNum = value;
          }
        }

        private string batchNum;
        /// <summary>
        /// A different field from BatchNo further down. The two are not kept equal, so code that
        /// reads one must read the field its writer set.
        /// </summary>
        public string BatchNum
        {
          get
          {
            return this.batchNum;
          }
          set
          {
            this.batchNum = value;
          }
        }

        private string authCode;
        public string AuthCode
        {
          get
          {
            return this.authCode;
          }
          set
          {
            this.authCode = value;
          }
        }

        private string hostCode;
        public string HostCode
        {
          get
          {
            return this.hostCode;
          }
          set
          {
            this.hostCode = value;
          }
        }

        private string hostResponse;
        public string HostResponse
        {
          get
          {
            return this.hostResponse;
          }
          set
          {
            this.hostResponse = value;
          }
        }

        private string hostMessage;
        public string HostMessage
        {
          get
          {
            return this.hostMessage;
          }
          set
          {
            this.hostMessage = value;
          }
        }

        private string extData;
        public string ExtData
        {
          get
          {
            return this.extData;
          }
          set
          {
            this.extData = value;
          }
        }

        private string responseType;
        public string ResponseType
        {
          get
          {
            return this.responseType;
          }
          set
          {
            this.responseType = value;
          }
        }

        private string transportKey;
        public string TransportKey
        {
          get
          {
            return this.transportKey;
          }
          set
          {
            this.transportKey = value;
          }
        }

        private string validationKey_Req;
        /// <summary>
        /// ValidationKey_Req and ValidationKey_Res are separate fields that differ only in their
        /// suffix. Nothing compares or links them.
        /// </summary>
        public string ValidationKey_Req
        {
          get
          {
            return this.validationKey_Req;
          }
          set
          {
            this.validationKey_Req = value;
          }
        }

        private string validationKey_Res;
        public string ValidationKey_Res
        {
          get
          {
            return this.validationKey_Res;
          }
          set
          {
            this.validationKey_Res = value;
          }
        }

        private string signatureData;
        public string SignatureData
        {
          get
          {
            return this.signatureData;
          }
          set
          {
            this.signatureData = value;
          }
        }

        private string userTip;
        /// <summary>
        /// The tip, cashback, donation and surcharge amounts below are stored alone. The class does
        /// not add them to BaseAmount or check them against TotalAmount.
        /// </summary>
        public string UserTip
        {
          get
          {
            return this.userTip;
          }
          set
          {
            this.userTip = value;
          }
        }

        private string cashback;
        public string Cashback
        {
          get
          {
            return this.cashback;
          }
          set
          {
            this.cashback = value;
          }
        }

        private string donation;
        public string Donation
        {
          get
          {
            return this.donation;
          }
          set
          {
            this.donation = value;
          }
        }

        private string surcharge;
        public string Surcharge
        {
          get
          {
            return this.surcharge;
          }
          set
          {
            this.surcharge = value;
          }
        }

        private string transactionID;
        public string TransactionID
        {
          get
          {
            return this.transactionID;
          }
          set
          {
            this.transactionID = value;
          }
        }

        private string errorCode;
        public string ErrorCode
        {
          get
          {
            return this.errorCode;
          }
          set
          {
            this.errorCode = value;
          }
        }

        private string errorName;
        public string ErrorName
        {
          get
          {
            return this.errorName;
          }
          set
          {
            this.errorName = value;
          }
        }

        private string server;
        public string Server
        {
          get
          {
            return this.server;
          }
          set
          {
            this.server = value;
          }
        }

        private string baseAmount;
        /// <summary>
        /// Not derived from any other amount. If a total is needed from BaseAmount plus the extras,
        /// the caller must parse and add them itself.
        /// </summary>
        public string BaseAmount
        {
          get
          {
            return this.baseAmount;
          }
          set
          {
            this.baseAmount = value;
          }
        }

        private string batchMainCount;
        /// <summary>
        /// BatchMainCount, BatchItemCount and TotalItemCount are three separate strings. None is
        /// computed from the others.
        /// </summary>
        public string BatchMainCount
        {
          get
          {
            return this.batchMainCount;
          }
          set
          {
            this.batchMainCount = value;
          }
        }

        private string batchMainAmount;
        public string BatchMainAmount
        {
          get
          {
            return this.batchMainAmount;
          }
          set
          {
            this.batchMainAmount = value;
          }
        }

        private string responseFileName;
        public string ResponseFileName
        {
          get
          {
            return this.responseFileName;
          }
          set
          {
            this.responseFileName = value;
          }
        }

        private string userID;
        public string UserID
        {
          get
          {
            return this.userID;
          }
          set
          {
            this.userID = value;
          }
        }

        private string totalItemCount;
        public string TotalItemCount
        {
          get
          {
            return this.totalItemCount;
          }
          set
          {
            this.totalItemCount = value;
          }
        }

        private string totalAmount;
        /// <summary>
        /// Set directly by a caller, not summed from the per-type amounts such as CCSaleAmount or
        /// GCSaleAmount. The class does nothing to keep them consistent.
        /// </summary>
        public string TotalAmount
        {
          get
          {
            return this.totalAmount;
          }
          set
          {
            this.totalAmount = value;
          }
        }

        private string ccSaleCount;
        /// <summary>
        /// The CC, DC and GC groups each hold their own sale and refund pairs. The class does not
        /// total them, so a sum across groups needs each value parsed and added by the caller.
        /// </summary>
        public string CCSaleCount
        {
          get
          {
            return this.ccSaleCount;
          }
          set
          {
            this.ccSaleCount = value;
          }
        }

        private string ccSaleAmount;
        public string CCSaleAmount
        {
          get
          {
            return this.ccSaleAmount;
          }
          set
          {
            this.ccSaleAmount = value;
          }
        }

        private string ccRefundCount;
        public string CCRefundCount
        {
          get
          {
            return this.ccRefundCount;
          }
          set
          {
            this.ccRefundCount = value;
          }
        }

        private string ccRefundAmount;
        public string CCRefundAmount
        {
          get
          {
            return this.ccRefundAmount;
          }
          set
          {
            this.ccRefundAmount = value;
          }
        }

        private string dcSaleCount;
        public string DCSaleCount
        {
          get
          {
            return this.dcSaleCount;
          }
          set
          {
            this.dcSaleCount = value;
          }
        }

        private string dcSaleAmount;
        public string DCSaleAmount
        {
          get
          {
            return this.dcSaleAmount;
          }
          set
          {
            this.dcSaleAmount = value;
          }
        }

        private string dcRefundCount;
        public string DCRefundCount
        {
          get
          {
            return this.dcRefundCount;
          }
          set
          {
            this.dcRefundCount = value;
          }
        }

        private string dcRefundAmount;
        public string DCRefundAmount
        {
          get
          {
            return this.dcRefundAmount;
          }
          set
          {
            this.dcRefundAmount = value;
          }
        }

        private string gcSaleCount;
        public string GCSaleCount
        {
          get
          {
            return this.gcSaleCount;
          }
          set
          {
            this.gcSaleCount = value;
          }
        }

        private string gcSaleAmount;
        public string GCSaleAmount
        {
          get
          {
            return this.gcSaleAmount;
          }
          set
          {
            this.gcSaleAmount = value;
          }
        }

        private string gcRefundCount;
        public string GCRefundCount
        {
          get
          {
            return this.gcRefundCount;
          }
          set
          {
            this.gcRefundCount = value;
          }
        }

        private string gcRefundAmount;
        public string GCRefundAmount
        {
          get
          {
            return this.gcRefundAmount;
          }
          set
          {
            this.gcRefundAmount = value;
          }
        }

        private string gcActivateCount;
        /// <summary>
        /// The activate and void pairs follow the same pattern as sale and refund. Each count and
        /// amount is independent text.
        /// </summary>
        public string GCActivateCount
        {
          get
          {
            return this.gcActivateCount;
          }
          set
          {
            this.gcActivateCount = value;
          }
        }

        private string gcActivateAmount;
        public string GCActivateAmount
        {
          get
          {
            return this.gcActivateAmount;
          }
          set
          {
            this.gcActivateAmount = value;
          }
        }

        private string gcVoidCount;
        public string GCVoidCount
        {
          get
          {
            return this.gcVoidCount;
          }
          set
          {
            this.gcVoidCount = value;
          }
        }

        private string gcVoidAmount;
        public string GCVoidAmount
        {
          get
          {
            return this.gcVoidAmount;
          }
          set
          {
            this.gcVoidAmount = value;
          }
        }

        private string gcSaleCountHost;
        /// <summary>
        /// Each property ending in Host has its own field, apart from the matching name without the
        /// suffix. For example, GCSaleCountHost and GCSaleCount can hold different values, and the
        /// class never compares them.
        /// </summary>
        public string GCSaleCountHost
        {
          get
          {
            return this.gcSaleCountHost;
          }
          set
          {
            this.gcSaleCountHost = value;
          }
        }

        private string gcSaleAmountHost;
        public string GCSaleAmountHost
        {
          get
          {
            return this.gcSaleAmountHost;
          }
          set
          {
            this.gcSaleAmountHost = value;
          }
        }

        private string gcRefundCountHost;
        public string GCRefundCountHost
        {
          get
          {
            return this.gcRefundCountHost;
          }
          set
          {
            this.gcRefundCountHost = value;
          }
        }

        private string gcRefundAmountHost;
        public string GCRefundAmountHost
        {
          get
          {
            return this.gcRefundAmountHost;
          }
          set
          {
            this.gcRefundAmountHost = value;
          }
        }

        private string gcActivateCountHost;
        public string GCActivateCountHost
        {
          get
          {
            return this.gcActivateCountHost;
          }
          set
          {
            this.gcActivateCountHost = value;
          }
        }

        private string gcActivateAmountHost;
        public string GCActivateAmountHost
        {
          get
          {
            return this.gcActivateAmountHost;
          }
          set
          {
            this.gcActivateAmountHost = value;
          }
        }

        private string gcVoidCountHost;
        public string GCVoidCountHost
        {
          get
          {
            return this.gcVoidCountHost;
          }
          set
          {
            this.gcVoidCountHost = value;
          }
        }

        private string gcVoidAmountHost;
        public string GCVoidAmountHost
        {
          get
          {
            return this.gcVoidAmountHost;
          }
          set
          {
            this.gcVoidAmountHost = value;
          }
        }

        private string receipt1;
        /// <summary>
        /// Receipt1 through Receipt21 are separate properties with no indexer or collection.
        /// Reading all of them means naming each one, and adding a 22nd line means adding another
        /// field and property, because no loop here covers them.
        /// </summary>
        public string Receipt1
        {
          get
          {
            return this.receipt1;
          }
          set
          {
            this.receipt1 = value;
          }
        }

        private string receipt2;
        public string Receipt2
        {
          get
          {
            return this.receipt2;
          }
          set
          {
            this.receipt2 = value;
          }
        }

        private string receipt3;
        public string Receipt3
        {
          get
          {
            return this.receipt3;
          }
          set
          {
            this.receipt3 = value;
          }
        }

        private string receipt4;
        public string Receipt4
        {
          get
          {
            return this.receipt4;
          }
          set
          {
            this.receipt4 = value;
          }
        }

        private string receipt5;
        public string Receipt5
        {
          get
          {
            return this.receipt5;
          }
          set
          {
            this.receipt5 = value;
          }
        }

        private string receipt6;
        public string Receipt6
        {
          get
          {
            return this.receipt6;
          }
          set
          {
            this.receipt6 = value;
          }
        }

        private string receipt7;
        public string Receipt7
        {
          get
          {
            return this.receipt7;
          }
          set
          {
            this.receipt7 = value;
          }
        }

        private string receipt8;
        public string Receipt8
        {
          get
          {
            return this.receipt8;
          }
          set
          {
            this.receipt8 = value;
          }
        }

        private string receipt9;
        public string Receipt9
        {
          get
          {
            return this.receipt9;
          }
          set
          {
            this.receipt9 = value;
          }
        }

        private string receipt10;
        public string Receipt10
        {
          get
          {
            return this.receipt10;
          }
          set
          {
            this.receipt10 = value;
          }
        }

        private string receipt11;
        public string Receipt11
        {
          get
          {
            return this.receipt11;
          }
          set
          {
            this.receipt11 = value;
          }
        }

        private string receipt12;
        public string Receipt12
        {
          get
          {
            return this.receipt12;
          }
          set
          {
            this.receipt12 = value;
          }
        }

        private string receipt13;
        public string Receipt13
        {
          get
          {
            return this.receipt13;
          }
          set
          {
            this.receipt13 = value;
          }
        }

        private string receipt14;
        public string Receipt14
        {
          get
          {
            return this.receipt14;
          }
          set
          {
            this.receipt14 = value;
          }
        }

        private string receipt15;
        public string Receipt15
        {
          get
          {
            return this.receipt15;
          }
          set
          {
            this.receipt15 = value;
          }
        }

        private string receipt16;
        public string Receipt16
        {
          get
          {
            return this.receipt16;
          }
          set
          {
            this.receipt16 = value;
          }
        }

        private string receipt17;
        public string Receipt17
        {
          get
          {
            return this.receipt17;
          }
          set
          {
            this.receipt17 = value;
          }
        }

        private string receipt18;
        public string Receipt18
        {
          get
          {
            return this.receipt18;
          }
          set
          {
            this.receipt18 = value;
          }
        }

        private string receipt19;
        public string Receipt19
        {
          get
          {
            return this.receipt19;
          }
          set
          {
            this.receipt19 = value;
          }
        }

        private string receipt20;
        public string Receipt20
        {
          get
          {
            return this.receipt20;
          }
          set
          {
            this.receipt20 = value;
          }
        }

        private string receipt21;
        public string Receipt21
        {
          get
          {
            return this.receipt21;
          }
          set
          {
            this.receipt21 = value;
          }
        }

        private string historyID;
        public string HistoryID
        {
          get
          {
            return this.historyID;
          }
          set
          {
            this.historyID = value;
          }
        }

        private string duplicate;
        /// <summary>
        /// Stored as a string, not a bool. A non-null value only shows that something was assigned,
        /// not which value, so callers must inspect the text itself.
        /// </summary>
        public string Duplicate
        {
          get
          {
            return this.duplicate;
          }
          set
          {
            this.duplicate = value;
          }
        }

        private string partialApproval;
        /// <summary>
        /// Like Duplicate, this is text with no conversion. Comparisons must match the exact string
        /// that was stored, including its case.
        /// </summary>
        public string PartialApproval
        {
          get
          {
            return this.partialApproval;
          }
          set
          {
            this.partialApproval = value;
          }
        }

        private string actionCode;
        public string ActionCode
        {
          get
          {
            return this.actionCode;
          }
          set
          {
            this.actionCode = value;
          }
        }

        private string accID;
        public string AccID
        {
          get
          {
            return this.accID;
          }
          set
          {
            this.accID = value;
          }
        }

        private string subID;
        public string SubID
        {
          get
          {
            return this.subID;
          }
          set
          {
            this.subID = value;
          }
        }

        private string cmdStatus;
        /// <summary>
        /// CmdStatus, ProcessTransCode and ResultCode are three separate fields. The class does not
        /// reconcile them or derive one from another.
        /// </summary>
        public string CmdStatus
        {
          get
          {
            return this.cmdStatus;
          }
          set
          {
            this.cmdStatus = value;
          }
        }

        private string textResponse;
        public string TextResponse
        {
          get
          {
            return this.textResponse;
          }
          set
          {
            this.textResponse = value;
          }
        }

        private string recordNo;
        public string RecordNo
        {
          get
          {
            return this.recordNo;
          }
          set
          {
            this.recordNo = value;
          }
        }

        private string acqRefData;
        public string AcqRefData
        {
          get
          {
            return this.acqRefData;
          }
          set
          {
            this.acqRefData = value;
          }
        }

        private string processData;
        public string ProcessData
        {
          get
          {
            return this.processData;
          }
          set
          {
            this.processData = value;
          }
        }

        private string sequenceNo;
        public string SequenceNo
        {
          get
          {
            return this.sequenceNo;
          }
          set
          {
            this.sequenceNo = value;
          }
        }

        private string captureStatus;
        public string CaptureStatus
        {
          get
          {
            return this.captureStatus;
          }
          set
          {
            this.captureStatus = value;
          }
        }

        private string applicationLabel;
        public string ApplicationLabel
        {
          get
          {
            return this.applicationLabel;
          }
          set
          {
            this.applicationLabel = value;
          }
        }

        private string purchaseAmount;
        public string PurchaseAmount
        {
          get
          {
            return this.purchaseAmount;
          }
          set
          {
            this.purchaseAmount = value;
          }
        }

        private string gratuity;
        public string Gratuity
        {
          get
          {
            return this.gratuity;
          }
          set
          {
            this.gratuity = value;
          }
        }

        private string aid;
        /// <summary>
        /// AID, TVR, IAD, TSI, ARC and CVM are opaque strings here. Their values are not parsed,
        /// split or checked in any way.
        /// </summary>
        public string AID
        {
          get
          {
            return this.aid;
          }
          set
          {
            this.aid = value;
          }
        }

        private string tvr;
        public string TVR
        {
          get
          {
            return this.tvr;
          }
          set
          {
            this.tvr = value;
          }
        }

        private string iad;
        public string IAD
        {
          get
          {
            return this.iad;
          }
          set
          {
            this.iad = value;
          }
        }

        private string tsi;
        public string TSI
        {
          get
          {
            return this.tsi;
          }
          set
          {
            this.tsi = value;
          }
        }

        private string arc;
        public string ARC
        {
          get
          {
            return this.arc;
          }
          set
          {
            this.arc = value;
          }
        }

        private string cvm;
        public string CVM
        {
          get
          {
            return this.cvm;
          }
          set
          {
            this.cvm = value;
          }
        }

        private string tranCode;
        public string TranCode
        {
          get
          {
            return this.tranCode;
          }
          set
          {
            this.tranCode = value;
          }
        }

        private string productName;
        public string ProductName
        {
          get
          {
            return this.productName;
          }
          set
          {
            this.productName = value;
          }
        }

        private string productClass;
        public string ProductClass
        {
          get
          {
            return this.productClass;
          }
          set
          {
            this.productClass = value;
          }
        }

        private string provider;
        public string Provider
        {
          get
          {
            return this.provider;
          }
          set
          {
            this.provider = value;
          }
        }

        private string productVersion;
        public string ProductVersion
        {
          get
          {
            return this.productVersion;
          }
          set
          {
            this.productVersion = value;
          }
        }

        private string declinedCardNum;
        /// <summary>
        /// Held apart from CardNumber, with its own field. Setting one never changes the other.
        /// </summary>
        public string DeclinedCardNum
        {
          get
          {
            return this.declinedCardNum;
          }
          set
          {
            this.declinedCardNum = value;
          }
        }

        private string batchNo;
        public string BatchNo
        {
          get
          {
            return this.batchNo;
          }
          set
          {
            this.batchNo = value;
          }
        }

        private string batchItemCount;
        public string BatchItemCount
        {
          get
          {
            return this.batchItemCount;
          }
          set
          {
            this.batchItemCount = value;
          }
        }

        private string batchTotalAmount;
        public string BatchTotalAmount
        {
          get
          {
            return this.batchTotalAmount;
          }
          set
          {
            this.batchTotalAmount = value;
          }
        }

        private string creditPurchaseCount;
        /// <summary>
        /// The purchase and return pairs for credit and debit below are separate from CreditCount,
        /// CreditAmount, DebitCount and DebitAmount above. Nothing copies values between the two
        /// sets.
        /// </summary>
        public string CreditPurchaseCount
        {
          get
          {
            return this.creditPurchaseCount;
          }
          set
          {
            this.creditPurchaseCount = value;
          }
        }

        private string creditPurchaseAmount;
        public string CreditPurchaseAmount
        {
          get
          {
            return this.creditPurchaseAmount;
          }
          set
          {
            this.creditPurchaseAmount = value;
          }
        }

        private string creditReturnCount;
        public string CreditReturnCount
        {
          get
          {
            return this.creditReturnCount;
          }
          set
          {
            this.creditReturnCount = value;
          }
        }

        private string creditReturnAmount;
        public string CreditReturnAmount
        {
          get
          {
            return this.creditReturnAmount;
          }
          set
          {
            this.creditReturnAmount = value;
          }
        }

        private string debitPurchaseCount;
        public string DebitPurchaseCount
        {
          get
          {
            return this.debitPurchaseCount;
          }
          set
          {
            this.debitPurchaseCount = value;
          }
        }

        private string debitPurchaseAmount;
        public string DebitPurchaseAmount
        {
          get
          {
            return this.debitPurchaseAmount;
          }
          set
          {
            this.debitPurchaseAmount = value;
          }
        }

        private string debitReturnCount;
        public string DebitReturnCount
        {
          get
          {
            return this.debitReturnCount;
          }
          set
          {
            this.debitReturnCount = value;
          }
        }

        private string debitReturnAmount;
        /// <summary>
        /// The last of the plain text pairs. As with the rest, the value read back is exactly the
        /// string last assigned, or null if none was.
        /// </summary>
        public string DebitReturnAmount
        {
          get
          {
            return this.debitReturnAmount;
          }
          set
          {
            this.debitReturnAmount = value;
          }
        }
    }
}
