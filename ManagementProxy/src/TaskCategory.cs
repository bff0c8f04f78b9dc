using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace ManagementProxy.ManagementService
{
    /// <remarks/>
    [Serializable]
    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [XmlType(Namespace = "http://welsadex.com/jalvazo/1")]
    public enum TaskCategory
    {
        None,
        Processing,
        Validation,
        Input,
        Confirmation,
        Instructional,
        Combo,
        Automation,
    }
}
