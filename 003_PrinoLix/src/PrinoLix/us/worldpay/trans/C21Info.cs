using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.ComponentModel;
namespace PrinoLix.us.worldpay.trans {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:MPTransProcess")]
    public class C21Info {
        
        private string acctidField;
        
        private string accountkeyField;
        
        private string subidField;
        
        private string cknameField;
        
        private string firstnameField;
        
        private string lastnameField;
        
        private string ckabaField;
        
        private string ckacctField;
        
        private string cknoField;
        
        private string cktypeField;
        
        private float amountField;
        
        private string ckmicrdataField;
        
        private string ckterminalcityField;
        
        private string ckterminalstateField;
        
        private string ckaccttypeField;
        
        private string ckimagefrontField;
        
        private string ckimagebackField;
        
        private string ckimagetypeField;
        
        private string merchantordernumberField;
        
        private string companynameField;
        
        private address billaddressField;
        
        private address shipaddressField;
        
        private string emailField;
        
        private string dlnumField;
        
        private string ssnumField;
        
        private string phoneField;
        
        private string memoField;
        
        private string dobdayField;
        
        private string dobmonthField;
        
        private string dobyearField;
        
        private string memoline1Field;
        
        private string memoline2Field;
        
        private string memoline3Field;
        
        private customEmail customizedemailField;
        
        private Recur recurringField;
        
        private string ipaddressField;
        
        private string merchantpinField;
        
        private string currencycodeField;
        
        private string industrycodeField;
        
        private string billstreetField;
        
        private string housenumberField;
        
        private string zip4Field;
        
        private string riskmodifierField;
        
        private string authenticationmodifierField;
        
        private string insurancemodifierField;
        
        private int profileactiontypeField;
        
        private HotelLodging hotellodgingField;
        
        private AutoRental autorentalField;
        
        private CustomFields customizedfieldsField;
        
        private int loadbalance_overrideField;
        
        private int duplicate_overrideField;
        
        private string signatureField;
        
        private string overridepinField;
        
        private string guidField;
        
        private int conveniencefeeflagField;
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string acctid {
            get {
                return this.acctidField;
            }
            set {
                this.acctidField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string accountkey {
            get {
                return this.accountkeyField;
            }
            set {
                this.accountkeyField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string subid {
            get {
                return this.subidField;
            }
            set {
                this.subidField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ckname {
            get {
                return this.cknameField;
            }
            set {
                this.cknameField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string firstname {
            get {
                return this.firstnameField;
            }
            set {
                this.firstnameField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string lastname {
            get {
                return this.lastnameField;
            }
            set {
                this.lastnameField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ckaba {
            get {
                return this.ckabaField;
            }
            set {
                this.ckabaField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ckacct {
            get {
                return this.ckacctField;
            }
            set {
                this.ckacctField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ckno {
            get {
                return this.cknoField;
            }
            set {
                this.cknoField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string cktype {
            get {
                return this.cktypeField;
            }
            set {
                this.cktypeField = value;
            }
        }
        
        public float amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ckmicrdata {
            get {
                return this.ckmicrdataField;
            }
            set {
                this.ckmicrdataField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ckterminalcity {
            get {
                return this.ckterminalcityField;
            }
            set {
                this.ckterminalcityField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ckterminalstate {
            get {
                return this.ckterminalstateField;
            }
            set {
                this.ckterminalstateField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ckaccttype {
            get {
                return this.ckaccttypeField;
            }
            set {
                this.ckaccttypeField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ckimagefront {
            get {
                return this.ckimagefrontField;
            }
            set {
                this.ckimagefrontField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ckimageback {
            get {
                return this.ckimagebackField;
            }
            set {
                this.ckimagebackField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ckimagetype {
            get {
                return this.ckimagetypeField;
            }
            set {
                this.ckimagetypeField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string merchantordernumber {
            get {
                return this.merchantordernumberField;
            }
            set {
                this.merchantordernumberField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string companyname {
            get {
                return this.companynameField;
            }
            set {
                this.companynameField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public address billaddress {
            get {
                return this.billaddressField;
            }
            set {
                this.billaddressField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public address shipaddress {
            get {
                return this.shipaddressField;
            }
            set {
                this.shipaddressField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string dlnum {
            get {
                return this.dlnumField;
            }
            set {
                this.dlnumField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ssnum {
            get {
                return this.ssnumField;
            }
            set {
                this.ssnumField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string memo {
            get {
                return this.memoField;
            }
            set {
                this.memoField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string dobday {
            get {
                return this.dobdayField;
            }
            set {
                this.dobdayField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string dobmonth {
            get {
                return this.dobmonthField;
            }
            set {
                this.dobmonthField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string dobyear {
            get {
                return this.dobyearField;
            }
            set {
                this.dobyearField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string memoline1 {
            get {
                return this.memoline1Field;
            }
            set {
                this.memoline1Field = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string memoline2 {
            get {
                return this.memoline2Field;
            }
            set {
                this.memoline2Field = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string memoline3 {
            get {
                return this.memoline3Field;
            }
            set {
                this.memoline3Field = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public customEmail customizedemail {
            get {
                return this.customizedemailField;
            }
            set {
                this.customizedemailField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public Recur recurring {
            get {
                return this.recurringField;
            }
            set {
                this.recurringField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ipaddress {
            get {
                return this.ipaddressField;
            }
            set {
                this.ipaddressField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string merchantpin {
            get {
                return this.merchantpinField;
            }
            set {
                this.merchantpinField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string currencycode {
            get {
                return this.currencycodeField;
            }
            set {
                this.currencycodeField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string industrycode {
            get {
                return this.industrycodeField;
            }
            set {
                this.industrycodeField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string billstreet {
            get {
                return this.billstreetField;
            }
            set {
                this.billstreetField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string housenumber {
            get {
                return this.housenumberField;
            }
            set {
                this.housenumberField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string zip4 {
            get {
                return this.zip4Field;
            }
            set {
                this.zip4Field = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string riskmodifier {
            get {
                return this.riskmodifierField;
            }
            set {
                this.riskmodifierField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string authenticationmodifier {
            get {
                return this.authenticationmodifierField;
            }
            set {
                this.authenticationmodifierField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string insurancemodifier {
            get {
                return this.insurancemodifierField;
            }
            set {
                this.insurancemodifierField = value;
            }
        }
        
        public int profileactiontype {
            get {
                return this.profileactiontypeField;
            }
            set {
                this.profileactiontypeField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public HotelLodging hotellodging {
            get {
                return this.hotellodgingField;
            }
            set {
                this.hotellodgingField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public AutoRental autorental {
            get {
                return this.autorentalField;
            }
            set {
                this.autorentalField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public CustomFields customizedfields {
            get {
                return this.customizedfieldsField;
            }
            set {
                this.customizedfieldsField = value;
            }
        }
        
        public int loadbalance_override {
            get {
                return this.loadbalance_overrideField;
            }
            set {
                this.loadbalance_overrideField = value;
            }
        }
        
        public int duplicate_override {
            get {
                return this.duplicate_overrideField;
            }
            set {
                this.duplicate_overrideField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string signature {
            get {
                return this.signatureField;
            }
            set {
                this.signatureField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string overridepin {
            get {
                return this.overridepinField;
            }
            set {
                this.overridepinField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        public int conveniencefeeflag {
            get {
                return this.conveniencefeeflagField;
            }
            set {
                this.conveniencefeeflagField = value;
            }
        }
    }
}
