using System.Xml.Serialization;
namespace PrinoLix;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
public partial class VisaGrp {
    private ACIType aCIField;

    private bool aCIFieldSpecified;

    private MrktSpecificDataIndType mrktSpecificDataIndField;

    private bool mrktSpecificDataIndFieldSpecified;

    private ExistingDebtIndType existingDebtIndField;

    private bool existingDebtIndFieldSpecified;

    private string cardLevelResultField;

    private SourceReasonCodeType sourceReasonCodeField;

    private bool sourceReasonCodeFieldSpecified;

    private string transIDField;

    private string visaBIDField;

    private string visaAUARField;

    private TaxAmtCapabltType taxAmtCapabltField;

    private bool taxAmtCapabltFieldSpecified;

    /// <remarks/>
    public ACIType ACI {
        get {
            return this.aCIField;
        }
        set {
            this.aCIField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ACISpecified {
        get {
            return this.aCIFieldSpecified;
        }
        set {
            this.aCIFieldSpecified = value;
        }
    }

    /// <remarks/>
    public MrktSpecificDataIndType MrktSpecificDataInd {
        get {
            return this.mrktSpecificDataIndField;
        }
        set {
            this.mrktSpecificDataIndField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool MrktSpecificDataIndSpecified {
        get {
            return this.mrktSpecificDataIndFieldSpecified;
        }
        set {
            this.mrktSpecificDataIndFieldSpecified = value;
        }
    }

    /// <remarks/>
    public ExistingDebtIndType ExistingDebtInd {
        get {
            return this.existingDebtIndField;
        }
        set {
            this.existingDebtIndField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ExistingDebtIndSpecified {
        get {
            return this.existingDebtIndFieldSpecified;
        }
        set {
            this.existingDebtIndFieldSpecified = value;
        }
    }

    /// <remarks/>
    public string CardLevelResult {
        get {
            return this.cardLevelResultField;
        }
        set {
            this.cardLevelResultField = value;
        }
    }

    /// <remarks/>
    public SourceReasonCodeType SourceReasonCode {
        get {
            return this.sourceReasonCodeField;
        }
        set {
            this.sourceReasonCodeField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SourceReasonCodeSpecified {
        get {
            return this.sourceReasonCodeFieldSpecified;
        }
        set {
            this.sourceReasonCodeFieldSpecified = value;
        }
    }

    /// <remarks/>
    public string TransID {
        get {
            return this.transIDField;
        }
        set {
            this.transIDField = value;
        }
    }

    /// <remarks/>
    public string VisaBID {
        get {
            return this.visaBIDField;
        }
        set {
            this.visaBIDField = value;
        }
    }

    /// <remarks/>
    public string VisaAUAR {
        get {
            return this.visaAUARField;
        }
        set {
            this.visaAUARField = value;
        }
    }

    /// <remarks/>
    public TaxAmtCapabltType TaxAmtCapablt {
        get {
            return this.taxAmtCapabltField;
        }
        set {
            this.taxAmtCapabltField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TaxAmtCapabltSpecified {
        get {
            return this.taxAmtCapabltFieldSpecified;
        }
        set {
            this.taxAmtCapabltFieldSpecified = value;
        }
    }
}
