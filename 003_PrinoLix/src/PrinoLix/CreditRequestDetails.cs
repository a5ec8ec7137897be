/*
 * Classes and enums that XmlSerializer maps to and from GMF XML, all in the XML namespace
 * com/firstdata/Merchant/gmfV2.08. CreditRequestDetails holds its groups as properties, and a null
 * group is left out of the XML. The three other request classes here have no members, so they
 * serialize as empty elements. Enum members serialize by their names unless an XmlEnum attribute
 * gives other text.
 */
namespace PrinoLix {
    using System.Xml.Serialization;
    
    // The GMF credit request, and the request kinds that GMFMessageVariants names, with the groups CreditSaleRequest fills.
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
    public partial class CreditRequestDetails {
        
        public CommonGrp CommonGrp { get; set; }
        
        public CardGrp CardGrp { get; set; }
        
        /// <summary>
        /// Written as repeated AddtlAmtGrp elements with no wrapper; a null array writes none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AddtlAmtGrp")]
        public AddtlAmtGrp[] AddtlAmtGrp { get; set; }
        
        /// <summary>
        /// The element name follows the runtime type of Item: a VisaGrp writes a VisaGrp element
        /// and a DSGrp writes a DSGrp element, while on reading, whichever of the four appears is
        /// put here; any other type fails to serialize.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AmexGrp", typeof(AmexGrp))]
        [System.Xml.Serialization.XmlElementAttribute("DSGrp", typeof(DSGrp))]
        [System.Xml.Serialization.XmlElementAttribute("MCGrp", typeof(MCGrp))]
        [System.Xml.Serialization.XmlElementAttribute("VisaGrp", typeof(VisaGrp))]
        public object Item { get; set; }
        
        public CustInfoGrp CustInfoGrp { get; set; }
        
        public OrigAuthGrp OrigAuthGrp { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
    public partial class CustInfoGrp {
        
        public string AVSBillingAddr { get; set; }
        
        public string AVSBillingPostalCode { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
    public partial class PinlessDebitRequestDetails {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
    public partial class CheckRequestDetails {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
    public partial class DebitRequestDetails {
    }
    
    /// <summary>
    /// R and R1 are separate members, so R1 in the XML never reads as R.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
    public enum ACIType {
        Y, R, A, C, E, F, K, N, R1, S, T, U, V, W,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
    public enum AddAmtTypeType {
        /// <summary>
        /// Written by name, so Cashback appears as the text Cashback.
        /// </summary>
        FirstAuthAmt, TotalAuthAmt, Cashback, Surchrg,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
    public enum AddAmtAcctTypeType {
        Credit,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
    public enum AVSResultCodeType {
        A, B, C, D, E, F, G, I, K, L, M, N, O, P, R, S, T, U, W, X, Y, Z,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
    public enum BillPymtTxnIndType {
        Single, Recurring, Installment, Deferred,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
    public enum BillingIndType {
        R,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
    public enum CARCType {
        /// <summary>
        /// Serialized as the text 00, not as the member name.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("00")]
        Item00,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
    public enum UCAFCollectIndType {
        /// <summary>
        /// Item0, Item1 and Item2 are written as 0, 1 and 2.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }
}
