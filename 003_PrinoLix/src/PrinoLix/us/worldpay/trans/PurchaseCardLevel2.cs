namespace PrinoLix.us.worldpay.trans
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:MPTransProcess")]
    public partial class PurchaseCardLevel2
    {
        
        private string pocustomerrefidField;
        
        private float taxamountField;
        
        private int taxexemptField;
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string pocustomerrefid
        {
            get
            {
                return this.pocustomerrefidField;
            }
            set
            {
                this.pocustomerrefidField = value;
            }
        }
        
        public float taxamount
        {
            get
            {
                return this.taxamountField;
            }
            set
            {
                this.taxamountField = value;
            }
        }
        
        public int taxexempt
        {
            get
            {
                return this.taxexemptField;
            }
            set
            {
                this.taxexemptField = value;
            }
        }
    }
}
