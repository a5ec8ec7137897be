/*
 * Holds one transaction's input for the card processors: CardUse records how the card was
 * presented, and CardInfo is a plain bag of settable values. Nothing here checks, formats or links
 * the members. Each member stays null, zero, false or Manual until the caller sets it, and a
 * processor reads only what it needs.
 */
namespace PrinoLix
{
    /// <summary>
    /// How the card reached the terminal: swiped (track data) or keyed by hand (number and expiry date).
    /// </summary>
    public enum CardUse
    {
        /// <summary>
        /// Manual is value 0, so a new CardInfo reports Manual until m_CardUse is set.
        /// </summary>
        Manual,
        Swipe
    }

    /// <summary>
    /// The card, amount, merchant and terminal data that the caller fills for one transaction. Every processor
    /// (FirstData GMF, WorldPay, MerchantWare, Datacap, Datacap EMV, POSLink, Precidia) reads the members it needs.
    /// </summary>
    public class CardInfo
    {
        /// <summary>
        /// Most members are strings, so amounts, counts, dates and flags arrive as text in whatever
        /// format the caller writes; an unset one is null.
        /// </summary>
        public string ACI { get; set; }
        public string AcqRefData { get; set; }
        public string AddAmt { get; set; }
        public string AddAmtType { get; set; }
        public string AddAmtType2 { get; set; }
        public string AmExPOSData { get; set; }
        public string AmExTranID { get; set; }
        /// <summary>
        /// Amount is text, unlike TaxAmount, so a processor that parses it gets the caller's format
        /// as is, for example 12.50.
        /// </summary>
        public string Amount { get; set; }
        public string AppName { get; set; }
        public string AppVersionNum { get; set; }
        public string AuthCode { get; set; }
        public string BanknetData { get; set; }
        public string BatchItemCount { get; set; }
        public string BatchNo { get; set; }
        public string CaptureSignature { get; set; }
        public string CardCaptCap { get; set; }
        public string CardLevelResult { get; set; }
        /// <summary>
        /// CardNumber and the expiry members serve the Manual case; nothing here clears them when
        /// m_CardUse is Swipe.
        /// </summary>
        public string CardNumber { get; set; }
        public string CardType { get; set; }
        public string CashBack { get; set; }
        public string CashBackPrompt { get; set; }
        public string ClerkId { get; set; }
        public string ClientID { get; set; }
        public string ClientRef { get; set; }
        public string ComPort { get; set; }
        /// <summary>
        /// The eight Credit/Debit Purchase/Return Amount and Count members are separate strings; no
        /// total is derived from them, and NetBatchTotal is set on its own.
        /// </summary>
        public string CreditPurchaseAmount { get; set; }
        public string CreditPurchaseCount { get; set; }
        public string CreditReturnAmount { get; set; }
        public string CreditReturnCount { get; set; }
        public string CustomerCode { get; set; }
        public string CVC { get; set; }
        public string DatawireID { get; set; }
        public string DatawireURL { get; set; }
        public string Dba { get; set; }
        public string DebitPurchaseAmount { get; set; }
        public string DebitPurchaseCount { get; set; }
        public string DebitReturnAmount { get; set; }
        public string DebitReturnCount { get; set; }
        public string DiscNRID { get; set; }
        public string DiscPOSData { get; set; }
        public string DiscPOSEntry { get; set; }
        public string DiscProcCode { get; set; }
        public string DiscRespCode { get; set; }
        public string DiscTransQualifier { get; set; }
        public string ECRRefNum { get; set; }
        public string EntryMethod { get; set; }
        /// <summary>
        /// ExpDate and ExpMonth/ExpYear are independent, so a caller that fills one form leaves the
        /// other null.
        /// </summary>
        public string ExpDate { get; set; }
        public string ExpMonth { get; set; }
        public string ExpYear { get; set; }
        public string ExtData { get; set; }
        /// <summary>
        /// Defaults to false, as does IsVoiceApprove.
        /// </summary>
        public bool ForceDuplicate { get; set; }
        public string Frequency { get; set; }
        public string Gratuity { get; set; }
        public string GratuityPrompt { get; set; }
        public string GroupID { get; set; }
        public string HistoryID { get; set; }
        public string HostName { get; set; }
        public string InvoiceNum { get; set; }
        /// <summary>
        /// IP, Port, HostName and ComPort are plain strings; no address or port number is parsed
        /// here.
        /// </summary>
        public string IP { get; set; }
        public bool IsVoiceApprove { get; set; }
        public string Keyin { get; set; }
        public string LocalDateTime { get; set; }
        public string m_batchTranType { get; set; }
        /// <summary>
        /// Defaults to CardUse.Manual (value 0); set it to Swipe when the track members carry the
        /// card.
        /// </summary>
        public CardUse m_CardUse { get; set; }
        public string m_tenderType { get; set; }
        public string m_tranType { get; set; }
        public string MacAddress { get; set; }
        public string Memo { get; set; }
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
        public string MerchantNumber { get; set; }
        public string MerchantSiteID { get; set; }
        public string MerchantTransactionId { get; set; }
        public string MerchCatCode { get; set; }
        public string NameOnCard { get; set; }
        public string NetBatchTotal { get; set; }
        public string OperationMode { get; set; }
        public string OperatorID { get; set; }
        public string OrderNum { get; set; }
        /// <summary>
        /// The Orig members are stored apart from AuthCode, STAN, LocalDateTime and the rest;
        /// filling one never copies into the other.
        /// </summary>
        public string OrigAuthID { get; set; }
        public string OrigLocalDateTime { get; set; }
        public string OrigRespCode { get; set; }
        public string OrigSTAN { get; set; }
        public string OrigTranDateTime { get; set; }
        public string OrigTransID { get; set; }
        public string PartAuthrztnApprvlCapablt { get; set; }
        public string PoNumber { get; set; }
        public string Port { get; set; }
        public string POSCondCode { get; set; }
        public string POSEntryMode { get; set; }
        public string ProcessData { get; set; }
        public string ProjectID { get; set; }
        public string RecordNo { get; set; }
        public string RecordNoRequest { get; set; }
        public string RefNum { get; set; }
        public string RegisterNumber { get; set; }
        public string SecureDeviceID { get; set; }
        public string SequenceNo { get; set; }
        public string SoftwareName { get; set; }
        public string SoftwareVersion { get; set; }
        public string STAN { get; set; }
        public string Street { get; set; }
        public string SubID { get; set; }
        /// <summary>
        /// TaxAmount is the one decimal amount: it defaults to 0 rather than null, so an unset tax
        /// cannot be told apart from a zero tax.
        /// </summary>
        public decimal TaxAmount { get; set; }
        public string TaxAmtCapablt { get; set; }
        public string TermCatCode { get; set; }
        public string TermEntryCapablt { get; set; }
        public string TerminalID { get; set; }
        public string TerminalName { get; set; }
        public string TermLocInd { get; set; }
        /// <summary>
        /// Timeout is an int that defaults to 0 when the caller leaves it unset.
        /// </summary>
        public int Timeout { get; set; }
        /// <summary>
        /// Track1Info, Track2Data and Track2Info are separate members; they carry the card when
        /// m_CardUse is Swipe.
        /// </summary>
        public string Track1Info { get; set; }
        public string Track2Data { get; set; }
        public string Track2Info { get; set; }
        public string TranDate { get; set; }
        public string TrnmsnDateTime { get; set; }
        public string TxnCrncy { get; set; }
        public string UserID { get; set; }
        public string VisaAUAR { get; set; }
        public string VisaBID { get; set; }
        public string Zipcode { get; set; }
    }
}
