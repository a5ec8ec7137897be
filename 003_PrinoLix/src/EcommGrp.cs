using System.Xml.Serialization;
namespace PrinoLix;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
public partial class EcommGrp {
    private EcommTxnIndType ecommTxnIndField;

    private bool ecommTxnIndFieldSpecified;

    private string custSvcPhoneNumberField;

    private string ecommURLField;

    /// <remarks/>
    public EcommTxnIndType EcommTxnInd {
        get {
            return this.ecommTxnIndField;
        }
        set {
            this.ecommTxnIndField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool EcommTxnIndSpecified {
        get {
            return this.ecommTxnIndFieldSpecified;
        }
        set {
            this.ecommTxnIndFieldSpecified = value;
        }
    }

    /// <remarks/>
    public string CustSvcPhoneNumber {
        get {
            return this.custSvcPhoneNumberField;
        }
        set {
            this.custSvcPhoneNumberField = value;
        }
    }

    /// <remarks/>
    public string EcommURL {
        get {
            return this.ecommURLField;
        }
        set {
            this.ecommURLField = value;
        }
    }
}
