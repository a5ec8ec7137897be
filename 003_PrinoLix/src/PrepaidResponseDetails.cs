using System.Xml.Serialization;
namespace PrinoLix;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
public partial class PrepaidResponseDetails {
    private CommonGrp commonGrpField;

    private CardGrp cardGrpField;

    private AddtlAmtGrp[] addtlAmtGrpField;

    private EcommGrp ecommGrpField;

    private StoredValueGrp storedValueGrpField;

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
    public EcommGrp EcommGrp {
        get {
            return this.ecommGrpField;
        }
        set {
            this.ecommGrpField = value;
        }
    }

    /// <remarks/>
    public StoredValueGrp StoredValueGrp {
        get {
            return this.storedValueGrpField;
        }
        set {
            this.storedValueGrpField = value;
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
