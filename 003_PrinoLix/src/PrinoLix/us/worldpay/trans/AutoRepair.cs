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
    public class AutoRepair {
    }
}
