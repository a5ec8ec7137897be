using System.Xml.Serialization;
namespace PrinoLix;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
public partial class OrigAuthGrp {
    private string origAuthIDField;

    private string origResponseDateField;

    private string origLocalDateTimeField;

    private string origTranDateTimeField;

    private string origSTANField;

    private string origRespCodeField;

    private string origAuthNtwkIDField;

    /// <remarks/>
    public string OrigAuthID {
        get {
            return this.origAuthIDField;
        }
        set {
            this.origAuthIDField = value;
        }
    }

    /// <remarks/>
    public string OrigResponseDate {
        get {
            return this.origResponseDateField;
        }
        set {
            this.origResponseDateField = value;
        }
    }

    /// <remarks/>
    public string OrigLocalDateTime {
        get {
            return this.origLocalDateTimeField;
        }
        set {
            this.origLocalDateTimeField = value;
        }
    }

    /// <remarks/>
    public string OrigTranDateTime {
        get {
            return this.origTranDateTimeField;
        }
        set {
            this.origTranDateTimeField = value;
        }
    }

    /// <remarks/>
    public string OrigSTAN {
        get {
            return this.origSTANField;
        }
        set {
            this.origSTANField = value;
        }
    }

    /// <remarks/>
    public string OrigRespCode {
        get {
            return this.origRespCodeField;
        }
        set {
            this.origRespCodeField = value;
        }
    }

    /// <remarks/>
    public string OrigAuthNtwkID {
        get {
            return this.origAuthNtwkIDField;
        }
        set {
            this.origAuthNtwkIDField = value;
        }
    }
}
