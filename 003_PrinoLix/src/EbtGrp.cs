using System.Xml.Serialization;
namespace PrinoLix;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
public partial class EbtGrp {
    private EBTTypeType eBTTypeField;

    private bool eBTTypeFieldSpecified;

    private string merchFNSNumField;

    private string eBTCardSeqNumField;

    private string voucherNumField;

    /// <remarks/>
    public EBTTypeType EBTType {
        get {
            return this.eBTTypeField;
        }
        set {
            this.eBTTypeField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool EBTTypeSpecified {
        get {
            return this.eBTTypeFieldSpecified;
        }
        set {
            this.eBTTypeFieldSpecified = value;
        }
    }

    /// <remarks/>
    public string MerchFNSNum {
        get {
            return this.merchFNSNumField;
        }
        set {
            this.merchFNSNumField = value;
        }
    }

    /// <remarks/>
    public string EBTCardSeqNum {
        get {
            return this.eBTCardSeqNumField;
        }
        set {
            this.eBTCardSeqNumField = value;
        }
    }

    /// <remarks/>
    public string VoucherNum {
        get {
            return this.voucherNumField;
        }
        set {
            this.voucherNumField = value;
        }
    }
}
