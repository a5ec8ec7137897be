namespace PrinoLix {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
    public partial class AltMerchNameAndAddrGrp {
        
        private string merchNameField;
        
        private string merchAddrField;
        
        private string merchCityField;
        
        private string merchStateField;
        
        private string merchCntyField;
        
        private string merchPostalCodeField;
        
        private string merchCtryField;
        
        public string MerchName {
            get {
                return this.merchNameField;
            }
            set {
                this.merchNameField = value;
            }
        }
        
        public string MerchAddr {
            get {
                return this.merchAddrField;
            }
            set {
                this.merchAddrField = value;
            }
        }
        
        public string MerchCity {
            get {
                return this.merchCityField;
            }
            set {
                this.merchCityField = value;
            }
        }
        
        public string MerchState {
            get {
                return this.merchStateField;
            }
            set {
                this.merchStateField = value;
            }
        }
        
        public string MerchCnty {
            get {
                return this.merchCntyField;
            }
            set {
                this.merchCntyField = value;
            }
        }
        
        public string MerchPostalCode {
            get {
                return this.merchPostalCodeField;
            }
            set {
                this.merchPostalCodeField = value;
            }
        }
        
        public string MerchCtry {
            get {
                return this.merchCtryField;
            }
            set {
                this.merchCtryField = value;
            }
        }
    }
}
