using System.Xml.Serialization;
namespace PrinoLix;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
public partial class AmexGrp {
    private string amExPOSDataField;

    private string amExTranIDField;

    /// <remarks/>
    public string AmExPOSData {
        get {
            return this.amExPOSDataField;
        }
        set {
            this.amExPOSDataField = value;
        }
    }

    /// <remarks/>
    public string AmExTranID {
        get {
            return this.amExTranIDField;
        }
        set {
            this.amExTranIDField = value;
        }
    }
}
