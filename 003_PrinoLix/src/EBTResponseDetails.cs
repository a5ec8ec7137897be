using System.Xml.Serialization;
namespace PrinoLix;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
public partial class EBTResponseDetails {
    private CommonGrp commonGrpField;

    private CardGrp cardGrpField;

    private AddtlAmtGrp[] addtlAmtGrpField;

    private TAGrp tAGrpField;

    private EbtGrp ebtGrpField;

    private RespGrp respGrpField;

    private OrigAuthGrp origAuthGrpField;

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
    public CardGrp CardGrp {
        get {
            return this.cardGrpField;
        }
        set {
            this.cardGrpField = value;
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
    public TAGrp TAGrp {
        get {
            return this.tAGrpField;
        }
        set {
            this.tAGrpField = value;
        }
    }

    /// <remarks/>
    public EbtGrp EbtGrp {
        get {
            return this.ebtGrpField;
        }
        set {
            this.ebtGrpField = value;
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

    /// <remarks/>
    public OrigAuthGrp OrigAuthGrp {
        get {
            return this.origAuthGrpField;
        }
        set {
            this.origAuthGrpField = value;
        }
    }
}
