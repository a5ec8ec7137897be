namespace PrinoLix.net.merchantware.transport {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1038.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="TransportServiceSoap", Namespace="http://transport.merchantware.net/v4/")]
    public class TransportService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public TransportService() {
            this.Url = global::PrinoLix.Properties.Settings.Default.PrinoLix_net_merchantware_transport_TransportService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://transport.merchantware.net/v4/CreateTransaction", RequestNamespace="http://transport.merchantware.net/v4/", ResponseNamespace="http://transport.merchantware.net/v4/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TransportResponse CreateTransaction(string merchantName, string merchantSiteId, string merchantKey, TransportRequest request) {
            object[] results = this.Invoke("CreateTransaction", new object[] {
                        merchantName,
                        merchantSiteId,
                        merchantKey,
                        request});
            return ((TransportResponse)(results[0]));
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transport.merchantware.net/v4/")]
    public class TransportRequest {
        
        private string transactionTypeField;
        
        private decimal amountField;
        
        private string clerkIdField;
        
        private string orderNumberField;
        
        private string dbaField;
        
        private string softwareNameField;
        
        private string softwareVersionField;
        
        private string transactionIdField;
        
        private string addressLine1Field;
        
        private string zipField;
        
        private string cardholderField;
        
        private string customerCodeField;
        
        private string poNumberField;
        
        private decimal taxAmountField;
        
        private bool forceDuplicateField;
        
        private EntryMode entryModeField;
        
        public string TransactionType {
            get {
                return this.transactionTypeField;
            }
            set {
                this.transactionTypeField = value;
            }
        }
        
        public decimal Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        public string ClerkId {
            get {
                return this.clerkIdField;
            }
            set {
                this.clerkIdField = value;
            }
        }
        
        public string OrderNumber {
            get {
                return this.orderNumberField;
            }
            set {
                this.orderNumberField = value;
            }
        }
        
        public string Dba {
            get {
                return this.dbaField;
            }
            set {
                this.dbaField = value;
            }
        }
        
        public string SoftwareName {
            get {
                return this.softwareNameField;
            }
            set {
                this.softwareNameField = value;
            }
        }
        
        public string SoftwareVersion {
            get {
                return this.softwareVersionField;
            }
            set {
                this.softwareVersionField = value;
            }
        }
        
        public string TransactionId {
            get {
                return this.transactionIdField;
            }
            set {
                this.transactionIdField = value;
            }
        }
        
        public string AddressLine1 {
            get {
                return this.addressLine1Field;
            }
            set {
                this.addressLine1Field = value;
            }
        }
        
        public string Zip {
            get {
                return this.zipField;
            }
            set {
                this.zipField = value;
            }
        }
        
        public string Cardholder {
            get {
                return this.cardholderField;
            }
            set {
                this.cardholderField = value;
            }
        }
        
        public string CustomerCode {
            get {
                return this.customerCodeField;
            }
            set {
                this.customerCodeField = value;
            }
        }
        
        public string PoNumber {
            get {
                return this.poNumberField;
            }
            set {
                this.poNumberField = value;
            }
        }
        
        public decimal TaxAmount {
            get {
                return this.taxAmountField;
            }
            set {
                this.taxAmountField = value;
            }
        }
        
        public bool ForceDuplicate {
            get {
                return this.forceDuplicateField;
            }
            set {
                this.forceDuplicateField = value;
            }
        }
        
        public EntryMode EntryMode {
            get {
                return this.entryModeField;
            }
            set {
                this.entryModeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transport.merchantware.net/v4/")]
    public class TransportResponse {
        
        private string transportKeyField;
        
        private string validationKeyField;
        
        public string TransportKey {
            get {
                return this.transportKeyField;
            }
            set {
                this.transportKeyField = value;
            }
        }
        
        public string ValidationKey {
            get {
                return this.validationKeyField;
            }
            set {
                this.validationKeyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transport.merchantware.net/v4/")]
    public enum EntryMode {
        
        Undefined,
        
        Keyed,
        
        Swiped,
        
        KeyedSwiped,
    }
}
