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
    public class ProcessResults {
        private string statusField;
        
        private string resultField;
        
        private string historyidField;
        
        private string orderidField;
        
        private string refcodeField;
        
        private string authcodeField;
        
        private float totalField;
        
        private string merchantordernumberField;
        
        private System.Nullable<System.DateTime> transdateField;
        
        private string paytypeField;
        
        private int duplicateField;
        
        private string avsresultField;
        
        private string cvv2resultField;
        
        private string batchnumberField;
        
        private string last4digitsField;
        
        private string actioncodeField;
        
        private string recurbillingamountField;
        
        private string recurnextbillingdateField;
        
        private string recurbillingcycleField;
        
        private string recurbillingmaxField;
        
        private string recurcanceldateField;
        
        private string recurlastattemptedField;
        
        private string recurbillingstatusField;
        
        private string recurtotalacceptField;
        
        private string achrcodeField;

        private string transactiontypeField;

        private string additionaldataField;
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string historyid {
            get {
                return this.historyidField;
            }
            set {
                this.historyidField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string orderid {
            get {
                return this.orderidField;
            }
            set {
                this.orderidField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string refcode {
            get {
                return this.refcodeField;
            }
            set {
                this.refcodeField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string authcode {
            get {
                return this.authcodeField;
            }
            set {
                this.authcodeField = value;
            }
        }
        
        public float total {
            get {
                return this.totalField;
            }
            set {
                this.totalField = value;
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
        public System.Nullable<System.DateTime> transdate {
            get {
                return this.transdateField;
            }
            set {
                this.transdateField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string paytype {
            get {
                return this.paytypeField;
            }
            set {
                this.paytypeField = value;
            }
        }
        
        public int duplicate {
            get {
                return this.duplicateField;
            }
            set {
                this.duplicateField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string avsresult {
            get {
                return this.avsresultField;
            }
            set {
                this.avsresultField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string cvv2result {
            get {
                return this.cvv2resultField;
            }
            set {
                this.cvv2resultField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string batchnumber {
            get {
                return this.batchnumberField;
            }
            set {
                this.batchnumberField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string last4digits {
            get {
                return this.last4digitsField;
            }
            set {
                this.last4digitsField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string actioncode {
            get {
                return this.actioncodeField;
            }
            set {
                this.actioncodeField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string recurbillingamount {
            get {
                return this.recurbillingamountField;
            }
            set {
                this.recurbillingamountField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string recurnextbillingdate {
            get {
                return this.recurnextbillingdateField;
            }
            set {
                this.recurnextbillingdateField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string recurbillingcycle {
            get {
                return this.recurbillingcycleField;
            }
            set {
                this.recurbillingcycleField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string recurbillingmax {
            get {
                return this.recurbillingmaxField;
            }
            set {
                this.recurbillingmaxField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string recurcanceldate {
            get {
                return this.recurcanceldateField;
            }
            set {
                this.recurcanceldateField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string recurlastattempted {
            get {
                return this.recurlastattemptedField;
            }
            set {
                this.recurlastattemptedField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string recurbillingstatus {
            get {
                return this.recurbillingstatusField;
            }
            set {
                this.recurbillingstatusField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string recurtotalaccept {
            get {
                return this.recurtotalacceptField;
            }
            set {
                this.recurtotalacceptField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string achrcode {
            get {
                return this.achrcodeField;
            }
            set {
                this.achrcodeField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string transactiontype {
            get {
                return this.transactiontypeField;
            }
            set {
                this.transactiontypeField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string additionaldata {
            get {
                return this.additionaldataField;
            }
            set {
                this.additionaldataField = value;
            }
        }
    }
}
