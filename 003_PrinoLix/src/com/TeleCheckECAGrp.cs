namespace PrinoLix {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
    public partial class TeleCheckECAGrp {

        private ChkTypeType chkTypeField;

        private bool chkTypeFieldSpecified;

        private string chkClrkIDField;

        private string chkProdCdField;

        private string dnlRecNumField;

        private string chkNumField;

        private string chkPhnNumField;

        private string chkTrcIDField;

        private string chkBCNField;

        public ChkTypeType ChkType {
            get {
                return this.chkTypeField;
            }
            set {
                this.chkTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChkTypeSpecified {
            get {
                return this.chkTypeFieldSpecified;
            }
            set {
                this.chkTypeFieldSpecified = value;
            }
        }

        public string ChkClrkID {
            get {
                return this.chkClrkIDField;
            }
            set {
                this.chkClrkIDField = value;
            }
        }

        public string ChkProdCd {
            get {
                return this.chkProdCdField;
            }
            set {
                this.chkProdCdField = value;
            }
        }

        public string DnlRecNum {
            get {
                return this.dnlRecNumField;
            }
            set {
                this.dnlRecNumField = value;
            }
        }

        public string ChkNum {
            get {
                return this.chkNumField;
            }
            set {
                this.chkNumField = value;
            }
        }

        public string ChkPhnNum {
            get {
                return this.chkPhnNumField;
            }
            set {
                this.chkPhnNumField = value;
            }
        }

        public string ChkTrcID {
            get {
                return this.chkTrcIDField;
            }
            set {
                this.chkTrcIDField = value;
            }
        }

        public string ChkBCN {
            get {
                return this.chkBCNField;
            }
            set {
                this.chkBCNField = value;
            }
        }
    }
}
