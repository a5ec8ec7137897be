using System.Xml.Serialization;
namespace PrinoLix;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
public partial class BillPayGrp {
    private BillPymtTxnIndType billPymtTxnIndField;

    private bool billPymtTxnIndFieldSpecified;

    private MerchAdviceCodeType merchAdviceCodeField;

    private bool merchAdviceCodeFieldSpecified;

    /// <remarks/>
    public BillPymtTxnIndType BillPymtTxnInd {
        get {
            return this.billPymtTxnIndField;
        }
        set {
            this.billPymtTxnIndField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool BillPymtTxnIndSpecified {
        get {
            return this.billPymtTxnIndFieldSpecified;
        }
        set {
            this.billPymtTxnIndFieldSpecified = value;
        }
    }

    /// <remarks/>
    public MerchAdviceCodeType MerchAdviceCode {
        get {
            return this.merchAdviceCodeField;
        }
        set {
            this.merchAdviceCodeField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool MerchAdviceCodeSpecified {
        get {
            return this.merchAdviceCodeFieldSpecified;
        }
        set {
            this.merchAdviceCodeFieldSpecified = value;
        }
    }
}
