using System.Xml.Serialization;
namespace PrinoLix;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
public partial class MCGrp {
    private string banknetDataField;

    private MCMSDIType mCMSDIField;

    private bool mCMSDIFieldSpecified;

    private CCVErrorCodeType cCVErrorCodeField;

    private bool cCVErrorCodeFieldSpecified;

    private POSEntryModeChgType pOSEntryModeChgField;

    private bool pOSEntryModeChgFieldSpecified;

    private TranEditErrCodeType tranEditErrCodeField;

    private bool tranEditErrCodeFieldSpecified;

    /// <remarks/>
    public string BanknetData {
        get {
            return this.banknetDataField;
        }
        set {
            this.banknetDataField = value;
        }
    }

    /// <remarks/>
    public MCMSDIType MCMSDI {
        get {
            return this.mCMSDIField;
        }
        set {
            this.mCMSDIField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool MCMSDISpecified {
        get {
            return this.mCMSDIFieldSpecified;
        }
        set {
            this.mCMSDIFieldSpecified = value;
        }
    }

    /// <remarks/>
    public CCVErrorCodeType CCVErrorCode {
        get {
            return this.cCVErrorCodeField;
        }
        set {
            this.cCVErrorCodeField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool CCVErrorCodeSpecified {
        get {
            return this.cCVErrorCodeFieldSpecified;
        }
        set {
            this.cCVErrorCodeFieldSpecified = value;
        }
    }

    /// <remarks/>
    public POSEntryModeChgType POSEntryModeChg {
        get {
            return this.pOSEntryModeChgField;
        }
        set {
            this.pOSEntryModeChgField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool POSEntryModeChgSpecified {
        get {
            return this.pOSEntryModeChgFieldSpecified;
        }
        set {
            this.pOSEntryModeChgFieldSpecified = value;
        }
    }

    /// <remarks/>
    public TranEditErrCodeType TranEditErrCode {
        get {
            return this.tranEditErrCodeField;
        }
        set {
            this.tranEditErrCodeField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TranEditErrCodeSpecified {
        get {
            return this.tranEditErrCodeFieldSpecified;
        }
        set {
            this.tranEditErrCodeFieldSpecified = value;
        }
    }
}
