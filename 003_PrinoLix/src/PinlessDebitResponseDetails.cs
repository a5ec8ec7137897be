using System.Xml.Serialization;
namespace PrinoLix;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
public partial class PinlessDebitResponseDetails {
    private CommonGrp commonGrpField;

    private BillPayGrp billPayGrpField;

    private CardGrp cardGrpField;

    private AddtlAmtGrp[] addtlAmtGrpField;

    private TAGrp tAGrpField;

    private OfferGrp offerGrpField;

    private EcommGrp ecommGrpField;

    private DebitGrp debitGrpField;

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
    public BillPayGrp BillPayGrp {
        get {
            return this.billPayGrpField;
        }
        set {
            this.billPayGrpField = value;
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
    public OfferGrp OfferGrp {
        get {
            return this.offerGrpField;
        }
        set {
            this.offerGrpField = value;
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
    public DebitGrp DebitGrp {
        get {
            return this.debitGrpField;
        }
        set {
            this.debitGrpField = value;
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
