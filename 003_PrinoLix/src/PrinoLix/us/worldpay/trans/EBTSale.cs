namespace PrinoLix.us.worldpay.trans
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:MPTransProcess")]
    public class EBTInfo {
        
        private string acctidField;
        
        private string accountkeyField;
        
        private string subidField;
        
        private string ccnameField;
        
        private string encryptedswipedataField;
        
        private int encryptedreadertypeField;
        
        private string swipedataField;
        
        private int cardpresentField;
        
        private int cardreaderpresentField;
        
        private string customeridField;
        
        private float cashbackamountField;
        
        private string ebtapprovalcodeField;
        
        private string voucherserialnumberField;
        
        private float amountField;
        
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
        
        private customEmail customizedemailField;
        
        private string ipaddressField;
        
        private string merchantpinField;
        
        private string currencycodeField;
        
        private string industrycodeField;
        
        private HotelLodging hotellodgingField;
        
        private AutoRental autorentalField;
        
        private CustomFields customizedfieldsField;
        
        private PurchaseCardLevel3 purchasecardlevel3Field;
        
        private FleetCardData fleetcarddataField;
        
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
        public string ccname {
            get {
                return this.ccnameField;
            }
            set {
                this.ccnameField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string encryptedswipedata {
            get {
                return this.encryptedswipedataField;
            }
            set {
                this.encryptedswipedataField = value;
            }
        }
        
        public int encryptedreadertype {
            get {
                return this.encryptedreadertypeField;
            }
            set {
                this.encryptedreadertypeField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string swipedata {
            get {
                return this.swipedataField;
            }
            set {
                this.swipedataField = value;
            }
        }
        
        public int cardpresent {
            get {
                return this.cardpresentField;
            }
            set {
                this.cardpresentField = value;
            }
        }
        
        public int cardreaderpresent {
            get {
                return this.cardreaderpresentField;
            }
            set {
                this.cardreaderpresentField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string customerid {
            get {
                return this.customeridField;
            }
            set {
                this.customeridField = value;
            }
        }

        public float cashbackamount {
            get {
                return this.cashbackamountField;
            }
            set {
                this.cashbackamountField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string ebtapprovalcode {
            get {
                return this.ebtapprovalcodeField;
            }
            set {
                this.ebtapprovalcodeField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string voucherserialnumber {
            get {
                return this.voucherserialnumberField;
            }
            set {
                this.voucherserialnumberField = value;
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
        public customEmail customizedemail {
            get {
                return this.customizedemailField;
            }
            set {
                this.customizedemailField = value;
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
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public PurchaseCardLevel3 purchasecardlevel3 {
            get {
                return this.purchasecardlevel3Field;
            }
            set {
                this.purchasecardlevel3Field = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public FleetCardData fleetcarddata {
            get {
                return this.fleetcarddataField;
            }
            set {
                this.fleetcarddataField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:MPTransProcess")]
    public class HotelLodging {
        
        private string chargetypeamxField;
        
        private string roomrateamtField;
        
        private string checkindateField;
        
        private string checkoutdateField;
        
        private string purchaseidField;
        
        private string ppropertyField;
        
        private string extrachargesField;
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string chargetypeamx {
            get {
                return this.chargetypeamxField;
            }
            set {
                this.chargetypeamxField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string roomrateamt {
            get {
                return this.roomrateamtField;
            }
            set {
                this.roomrateamtField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string checkindate {
            get {
                return this.checkindateField;
            }
            set {
                this.checkindateField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string checkoutdate {
            get {
                return this.checkoutdateField;
            }
            set {
                this.checkoutdateField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string purchaseid {
            get {
                return this.purchaseidField;
            }
            set {
                this.purchaseidField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string pproperty {
            get {
                return this.ppropertyField;
            }
            set {
                this.ppropertyField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string extracharges {
            get {
                return this.extrachargesField;
            }
            set {
                this.extrachargesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:MPTransProcess")]
    public class AutoRental {
        
        private string rentalagreementnumField;
        
        private string rentalrateField;
        
        private string noshoworprogindField;
        
        private string extrachargesField;
        
        private string rentaldateField;
        
        private string rentalreturndateField;
        
        private string renternameField;
        
        private string rentalreturncityField;
        
        private string rentalreturnstatecountryField;
        
        private string rentalreturnlocationidField;
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string rentalagreementnum {
            get {
                return this.rentalagreementnumField;
            }
            set {
                this.rentalagreementnumField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string rentalrate {
            get {
                return this.rentalrateField;
            }
            set {
                this.rentalrateField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string noshoworprogind {
            get {
                return this.noshoworprogindField;
            }
            set {
                this.noshoworprogindField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string extracharges {
            get {
                return this.extrachargesField;
            }
            set {
                this.extrachargesField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string rentaldate {
            get {
                return this.rentaldateField;
            }
            set {
                this.rentaldateField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string rentalreturndate {
            get {
                return this.rentalreturndateField;
            }
            set {
                this.rentalreturndateField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string rentername {
            get {
                return this.renternameField;
            }
            set {
                this.renternameField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string rentalreturncity {
            get {
                return this.rentalreturncityField;
            }
            set {
                this.rentalreturncityField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string rentalreturnstatecountry {
            get {
                return this.rentalreturnstatecountryField;
            }
            set {
                this.rentalreturnstatecountryField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string rentalreturnlocationid {
            get {
                return this.rentalreturnlocationidField;
            }
            set {
                this.rentalreturnlocationidField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:MPTransProcess")]
    public class PurchaseCardLevel3 {
        
        private string lineitemsField;
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string lineitems {
            get {
                return this.lineitemsField;
            }
            set {
                this.lineitemsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:MPTransProcess")]
    public class FleetCardData {
        
        private int atpumpField;
        
        private string idnumberField;
        
        private string vehicleidField;
        
        private string driveridField;
        
        private string odometerreadingField;
        
        private string miscnumericdataField;
        
        private string jobnumberField;
        
        private string purchasedevsequencenumberField;
        
        private string departmentnumberField;
        
        public int atpump {
            get {
                return this.atpumpField;
            }
            set {
                this.atpumpField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string idnumber {
            get {
                return this.idnumberField;
            }
            set {
                this.idnumberField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string vehicleid {
            get {
                return this.vehicleidField;
            }
            set {
                this.vehicleidField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string driverid {
            get {
                return this.driveridField;
            }
            set {
                this.driveridField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string odometerreading {
            get {
                return this.odometerreadingField;
            }
            set {
                this.odometerreadingField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string miscnumericdata {
            get {
                return this.miscnumericdataField;
            }
            set {
                this.miscnumericdataField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string jobnumber {
            get {
                return this.jobnumberField;
            }
            set {
                this.jobnumberField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string purchasedevsequencenumber {
            get {
                return this.purchasedevsequencenumberField;
            }
            set {
                this.purchasedevsequencenumberField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string departmentnumber {
            get {
                return this.departmentnumberField;
            }
            set {
                this.departmentnumberField = value;
            }
        }
    }
}
