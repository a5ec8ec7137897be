namespace PrinoLix.us.worldpay.trans
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:MPTransProcess")]
    public partial class ProfileSale
    {
        
        private string acctidField;
        
        private string accountkeyField;
        
        private string subidField;
        
        private float amountField;
        
        private string last4digitsField;
        
        private string userprofileidField;
        
        private string paymentprofileidField;
        
        private string shippingprofileidField;
        
        private string merchantpinField;
        
        private string ipaddressField;
        
        private int authonlyField;
        
        private int cvv2Field;
        
        private string cvv2_cidField;
        
        private string swipedataField;
        
        private string encryptedswipedataField;
        
        private int encryptedreadertypeField;
        
        private string voiceauthField;
        
        private string merchantordernumberField;
        
        private int manualrecurringField;
        
        private Recur recurringField;
        
        private string currencycodeField;
        
        private string industrycodeField;
        
        private HotelLodging hotellodgingField;
        
        private AutoRental autorentalField;
        
        private customEmail customizedemailField;
        
        private CustomFields customizedfieldsField;
        
        private FSA fsaField;

        private PurchaseCardLevel2 purchasecardlevel2Field;
        
        private string otpField;
        
        private string deviceidField;
        
        private int cvv2_overrideField;
        
        private int avs_overrideField;
        
        private int loadbalance_overrideField;
        
        private int duplicate_overrideField;
        
        private string tickettermsField;
        
        private int accountlookupflagField;
        
        private string signatureField;
        
        private string overridepinField;
        
        private string guidField;
        
        private int conveniencefeeflagField;
        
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
        
        public float amount
        {
            get
            {
                return this.amountField;
            }
            set
            {
                this.amountField = value;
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
        
        public int authonly
        {
            get
            {
                return this.authonlyField;
            }
            set
            {
                this.authonlyField = value;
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
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string voiceauth
        {
            get
            {
                return this.voiceauthField;
            }
            set
            {
                this.voiceauthField = value;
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
        
        public int manualrecurring
        {
            get
            {
                return this.manualrecurringField;
            }
            set
            {
                this.manualrecurringField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public Recur recurring
        {
            get
            {
                return this.recurringField;
            }
            set
            {
                this.recurringField = value;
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
        public string industrycode
        {
            get
            {
                return this.industrycodeField;
            }
            set
            {
                this.industrycodeField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public HotelLodging hotellodging
        {
            get
            {
                return this.hotellodgingField;
            }
            set
            {
                this.hotellodgingField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public AutoRental autorental
        {
            get
            {
                return this.autorentalField;
            }
            set
            {
                this.autorentalField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public customEmail customizedemail
        {
            get
            {
                return this.customizedemailField;
            }
            set
            {
                this.customizedemailField = value;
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
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public FSA fsa
        {
            get
            {
                return this.fsaField;
            }
            set
            {
                this.fsaField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public PurchaseCardLevel2 purchasecardlevel2
        {
            get
            {
                return this.purchasecardlevel2Field;
            }
            set
            {
                this.purchasecardlevel2Field = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string otp
        {
            get
            {
                return this.otpField;
            }
            set
            {
                this.otpField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string deviceid
        {
            get
            {
                return this.deviceidField;
            }
            set
            {
                this.deviceidField = value;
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
        
        public int duplicate_override
        {
            get
            {
                return this.duplicate_overrideField;
            }
            set
            {
                this.duplicate_overrideField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ticketterms
        {
            get
            {
                return this.tickettermsField;
            }
            set
            {
                this.tickettermsField = value;
            }
        }
        
        public int accountlookupflag
        {
            get
            {
                return this.accountlookupflagField;
            }
            set
            {
                this.accountlookupflagField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string signature
        {
            get
            {
                return this.signatureField;
            }
            set
            {
                this.signatureField = value;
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
        
        public int conveniencefeeflag
        {
            get
            {
                return this.conveniencefeeflagField;
            }
            set
            {
                this.conveniencefeeflagField = value;
            }
        }
    }
}
