using System.Xml.Serialization;
namespace PrinoLix;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
public partial class DebitGrp {
    private string payeePhoneNumField;

    private string payeeAcctNumField;

    private string payeeIDField;

    private string debitTraceNumField;

    private BillingIndType billingIndField;

    private bool billingIndFieldSpecified;

    /// <remarks/>
    public string PayeePhoneNum {
        get {
            return this.payeePhoneNumField;
        }
        set {
            this.payeePhoneNumField = value;
        }
    }

    /// <remarks/>
    public string PayeeAcctNum {
        get {
            return this.payeeAcctNumField;
        }
        set {
            this.payeeAcctNumField = value;
        }
    }

    /// <remarks/>
    public string PayeeID {
        get {
            return this.payeeIDField;
        }
        set {
            this.payeeIDField = value;
        }
    }

    /// <remarks/>
    public string DebitTraceNum {
        get {
            return this.debitTraceNumField;
        }
        set {
            this.debitTraceNumField = value;
        }
    }

    /// <remarks/>
    public BillingIndType BillingInd {
        get {
            return this.billingIndField;
        }
        set {
            this.billingIndField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool BillingIndSpecified {
        get {
            return this.billingIndFieldSpecified;
        }
        set {
            this.billingIndFieldSpecified = value;
        }
    }
}
