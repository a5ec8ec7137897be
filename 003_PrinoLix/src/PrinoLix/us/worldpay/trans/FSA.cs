namespace PrinoLix.us.worldpay.trans
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:MPTransProcess")]
    public partial class FSA
    {
        private int healthcareflagField;
        private float rxamountField;
        private float clinicamountField;
        private float visionamountField;
        private float dentalamountField;
        
        public int healthcareflag
        {
            get
            {
                return this.healthcareflagField;
            }
            set
            {
                this.healthcareflagField = value;
            }
        }
        
        public float rxamount
        {
            get
            {
                return this.rxamountField;
            }
            set
            {
                this.rxamountField = value;
            }
        }
        
        public float clinicamount
        {
            get
            {
                return this.clinicamountField;
            }
            set
            {
                this.clinicamountField = value;
            }
        }
        
        public float visionamount
        {
            get
            {
                return this.visionamountField;
            }
            set
            {
                this.visionamountField = value;
            }
        }
        
        public float dentalamount
        {
            get
            {
                return this.dentalamountField;
            }
            set
            {
                this.dentalamountField = value;
            }
        }
    }
}
