using System.Xml.Serialization;
namespace PrinoLix;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
public partial class CheckResponseDetails {
    private CommonGrp commonGrpField;

    private CheckGrp checkGrpField;

    private TeleCheckECAGrp teleCheckECAGrpField;

    private AddtlAmtGrp[] addtlAmtGrpField;

    private RespGrp respGrpField;

    /// <remarks/>
    public CommonGrp CommonGrp {
        get {
            return this.commonGrpField;
        }
        set {
            this.commonGrpField = value;
        }
    }

    /// <remarks/>
    public CheckGrp CheckGrp {
        get {
            return this.checkGrpField;
        }
        set {
            this.checkGrpField = value;
        }
    }

    /// <remarks/>
    public TeleCheckECAGrp TeleCheckECAGrp {
        get {
            return this.teleCheckECAGrpField;
        }
        set {
            this.teleCheckECAGrpField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("AddtlAmtGrp")]
    public AddtlAmtGrp[] AddtlAmtGrp {
        get {
            return this.addtlAmtGrpField;
        }
        set {
            this.addtlAmtGrpField = value;
        }
    }

    /// <remarks/>
    public RespGrp RespGrp {
        get {
            return this.respGrpField;
        }
        set {
            this.respGrpField = value;
        }
    }
}
