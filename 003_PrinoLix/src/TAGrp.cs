using System.Xml.Serialization;
namespace PrinoLix;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
public partial class TAGrp {
    private SctyLvlType sctyLvlField;

    private bool sctyLvlFieldSpecified;

    private EncrptTypeType encrptTypeField;

    private bool encrptTypeFieldSpecified;

    private EncrptTrgtType encrptTrgtField;

    private bool encrptTrgtFieldSpecified;

    private string keyIDField;

    private string encrptBlockField;

    private string tknTypeField;

    private string tknField;

    private SctyKeyUpdIndType sctyKeyUpdIndField;

    private bool sctyKeyUpdIndFieldSpecified;

    private string tASctyKeyField;

    private string provdrIDField;

    private string tAExpDateField;

    /// <remarks/>
    public SctyLvlType SctyLvl {
        get {
            return this.sctyLvlField;
        }
        set {
            this.sctyLvlField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SctyLvlSpecified {
        get {
            return this.sctyLvlFieldSpecified;
        }
        set {
            this.sctyLvlFieldSpecified = value;
        }
    }

    /// <remarks/>
    public EncrptTypeType EncrptType {
        get {
            return this.encrptTypeField;
        }
        set {
            this.encrptTypeField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool EncrptTypeSpecified {
        get {
            return this.encrptTypeFieldSpecified;
        }
        set {
            this.encrptTypeFieldSpecified = value;
        }
    }

    /// <remarks/>
    public EncrptTrgtType EncrptTrgt {
        get {
            return this.encrptTrgtField;
        }
        set {
            this.encrptTrgtField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool EncrptTrgtSpecified {
        get {
            return this.encrptTrgtFieldSpecified;
        }
        set {
            this.encrptTrgtFieldSpecified = value;
        }
    }

    /// <remarks/>
    public string KeyID {
        get {
            return this.keyIDField;
        }
        set {
            this.keyIDField = value;
        }
    }

    /// <remarks/>
    public string EncrptBlock {
        get {
            return this.encrptBlockField;
        }
        set {
            this.encrptBlockField = value;
        }
    }

    /// <remarks/>
    public string TknType {
        get {
            return this.tknTypeField;
        }
        set {
            this.tknTypeField = value;
        }
    }

    /// <remarks/>
    public string Tkn {
        get {
            return this.tknField;
        }
        set {
            this.tknField = value;
        }
    }

    /// <remarks/>
    public SctyKeyUpdIndType SctyKeyUpdInd {
        get {
            return this.sctyKeyUpdIndField;
        }
        set {
            this.sctyKeyUpdIndField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SctyKeyUpdIndSpecified {
        get {
            return this.sctyKeyUpdIndFieldSpecified;
        }
        set {
            this.sctyKeyUpdIndFieldSpecified = value;
        }
    }

    /// <remarks/>
    public string TASctyKey {
        get {
            return this.tASctyKeyField;
        }
        set {
            this.tASctyKeyField = value;
        }
    }

    /// <remarks/>
    public string ProvdrID {
        get {
            return this.provdrIDField;
        }
        set {
            this.provdrIDField = value;
        }
    }

    /// <remarks/>
    public string TAExpDate {
        get {
            return this.tAExpDateField;
        }
        set {
            this.tAExpDateField = value;
        }
    }
}
