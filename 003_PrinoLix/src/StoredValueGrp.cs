using System.Xml.Serialization;
namespace PrinoLix;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
public partial class StoredValueGrp {
    private EschtblTxnType eschtblTxnField;

    private bool eschtblTxnFieldSpecified;

    private string cardClassField;

    private string cardCostField;

    private string fACodeField;

    private string eANField;

    /// <remarks/>
    public EschtblTxnType EschtblTxn {
        get {
            return this.eschtblTxnField;
        }
        set {
            this.eschtblTxnField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool EschtblTxnSpecified {
        get {
            return this.eschtblTxnFieldSpecified;
        }
        set {
            this.eschtblTxnFieldSpecified = value;
        }
    }

    /// <remarks/>
    public string CardClass {
        get {
            return this.cardClassField;
        }
        set {
            this.cardClassField = value;
        }
    }

    /// <remarks/>
    public string CardCost {
        get {
            return this.cardCostField;
        }
        set {
            this.cardCostField = value;
        }
    }

    /// <remarks/>
    public string FACode {
        get {
            return this.fACodeField;
        }
        set {
            this.fACodeField = value;
        }
    }

    /// <remarks/>
    public string EAN {
        get {
            return this.eANField;
        }
        set {
            this.eANField = value;
        }
    }
}
