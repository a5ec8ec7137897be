namespace PrinoLix.us.worldpay.trans
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:MPTransProcess")]
    public partial class ProfileUpdate
    {
        
        private string acctidField;
        
        private string accountkeyField;
        
        private string subidField;
        
        private string last4digitsField;
        
        private string userprofileidField;
        
        private string paymentprofileidField;
        
        private string shippingprofileidField;
        
        private string merchantpinField;
        
        private string ipaddressField;
        
        private string cknameField;
        
        private string ckabaField;
        
        private string ckacctField;
        
        private string cknoField;
        
        private string cktypeField;
        
        private string ckaccttypeField;
        
        private string ccnameField;
        
        private string swipedataField;
        
        private string encryptedswipedataField;
        
        private int encryptedreadertypeField;
        
        private int cardpresentField;
        
        private int cardreaderpresentField;
        
        private string track1Field;
        
        private string track2Field;
        
        private string ccnumField;
        
        private string cctypeField;
        
        private int expmonField;
        
        private int expyearField;
        
        private int cvv2Field;
        
        private string cvv2_cidField;
        
        private string merchantordernumberField;
        
        private string companynameField;
        
        private address billaddressField;
        
        private address shipaddressField;
        
        private string emailField;
        
        private string dlnumField;
        
        private string ssnumField;
        
        private string phoneField;
        
        private string memoField;
        
        private string currencycodeField;
        
        private CustomFields customizedfieldsField;
        
        private int cvv2_overrideField;
        
        private int avs_overrideField;
        
        private int loadbalance_overrideField;
        
        private int accttypeField;
        
        private int profilenobillField;
        
        private string overridepinField;
        
        private string guidField;
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string acctid
        {
            get
            {
                return this.acctidField;
            }
            set
            {
                this.acctidField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string accountkey
        {
            get
            {
                return this.accountkeyField;
            }
            set
            {
                this.accountkeyField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string subid
        {
            get
            {
                return this.subidField;
            }
            set
            {
                this.subidField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string last4digits
        {
            get
            {
                return this.last4digitsField;
            }
            set
            {
                this.last4digitsField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string userprofileid
        {
            get
            {
                return this.userprofileidField;
            }
            set
            {
                this.userprofileidField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string paymentprofileid
        {
            get
            {
                return this.paymentprofileidField;
            }
            set
            {
                this.paymentprofileidField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string shippingprofileid
        {
            get
            {
                return this.shippingprofileidField;
            }
            set
            {
                this.shippingprofileidField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string merchantpin
        {
            get
            {
                return this.merchantpinField;
            }
            set
            {
                this.merchantpinField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ipaddress
        {
            get
            {
                return this.ipaddressField;
            }
            set
            {
                this.ipaddressField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ckname
        {
            get
            {
                return this.cknameField;
            }
            set
            {
                this.cknameField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ckaba
        {
            get
            {
                return this.ckabaField;
            }
            set
            {
                this.ckabaField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ckacct
        {
            get
            {
                return this.ckacctField;
            }
            set
            {
                this.ckacctField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ckno
        {
            get
            {
                return this.cknoField;
            }
            set
            {
                this.cknoField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string cktype
        {
            get
            {
                return this.cktypeField;
            }
            set
            {
                this.cktypeField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ckaccttype
        {
            get
            {
                return this.ckaccttypeField;
            }
            set
            {
                this.ckaccttypeField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ccname
        {
            get
            {
                return this.ccnameField;
            }
            set
            {
                this.ccnameField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string swipedata
        {
            get
            {
                return this.swipedataField;
            }
            set
            {
                this.swipedataField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string encryptedswipedata
        {
            get
            {
                return this.encryptedswipedataField;
            }
            set
            {
                this.encryptedswipedataField = value;
            }
        }
        
        public int encryptedreadertype
        {
            get
            {
                return this.encryptedreadertypeField;
            }
            set
            {
                this.encryptedreadertypeField = value;
            }
        }
        
        public int cardpresent
        {
            get
            {
                return this.cardpresentField;
            }
            set
            {
                this.cardpresentField = value;
            }
        }
        
        public int cardreaderpresent
        {
            get
            {
                return this.cardreaderpresentField;
            }
            set
            {
                this.cardreaderpresentField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string track1
        {
            get
            {
                return this.track1Field;
            }
            set
            {
                this.track1Field = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string track2
        {
            get
            {
                return this.track2Field;
            }
            set
            {
                this.track2Field = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ccnum
        {
            get
            {
                return this.ccnumField;
            }
            set
            {
                this.ccnumField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string cctype
        {
            get
            {
                return this.cctypeField;
            }
            set
            {
                this.cctypeField = value;
            }
        }
        
        public int expmon
        {
            get
            {
                return this.expmonField;
            }
            set
            {
                this.expmonField = value;
            }
        }
        
        public int expyear
        {
            get
            {
                return this.expyearField;
            }
            set
            {
                this.expyearField = value;
            }
        }
        
        public int cvv2
        {
            get
            {
                return this.cvv2Field;
            }
            set
            {
                this.cvv2Field = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string cvv2_cid
        {
            get
            {
                return this.cvv2_cidField;
            }
            set
            {
                this.cvv2_cidField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string merchantordernumber
        {
            get
            {
                return this.merchantordernumberField;
            }
            set
            {
                this.merchantordernumberField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string companyname
        {
            get
            {
                return this.companynameField;
            }
            set
            {
                this.companynameField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public address billaddress
        {
            get
            {
                return this.billaddressField;
            }
            set
            {
                this.billaddressField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public address shipaddress
        {
            get
            {
                return this.shipaddressField;
            }
            set
            {
                this.shipaddressField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string email
        {
            get
            {
                return this.emailField;
            }
            set
            {
                this.emailField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string dlnum
        {
            get
            {
                return this.dlnumField;
            }
            set
            {
                this.dlnumField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ssnum
        {
            get
            {
                return this.ssnumField;
            }
            set
            {
                this.ssnumField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string phone
        {
            get
            {
                return this.phoneField;
            }
            set
            {
                this.phoneField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string memo
        {
            get
            {
                return this.memoField;
            }
            set
            {
                this.memoField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string currencycode
        {
            get
            {
                return this.currencycodeField;
            }
            set
            {
                this.currencycodeField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public CustomFields customizedfields
        {
            get
            {
                return this.customizedfieldsField;
            }
            set
            {
                this.customizedfieldsField = value;
            }
        }
        
        public int cvv2_override
        {
            get
            {
                return this.cvv2_overrideField;
            }
            set
            {
                this.cvv2_overrideField = value;
            }
        }
        
        public int avs_override
        {
            get
            {
                return this.avs_overrideField;
            }
            set
            {
                this.avs_overrideField = value;
            }
        }
        
        public int loadbalance_override
        {
            get
            {
                return this.loadbalance_overrideField;
            }
            set
            {
                this.loadbalance_overrideField = value;
            }
        }
        
        public int accttype
        {
            get
            {
                return this.accttypeField;
            }
            set
            {
                this.accttypeField = value;
            }
        }
        
        public int profilenobill
        {
            get
            {
                return this.profilenobillField;
            }
            set
            {
                this.profilenobillField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string overridepin
        {
            get
            {
                return this.overridepinField;
            }
            set
            {
                this.overridepinField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string guid
        {
            get
            {
                return this.guidField;
            }
            set
            {
                this.guidField = value;
            }
        }
    }
}
