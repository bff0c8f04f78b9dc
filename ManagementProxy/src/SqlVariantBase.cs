namespace ManagementProxy.ManagementService
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/smtplogic/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SqlVariantBool))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SqlVariantDateTime))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SqlVariantDecimal))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SqlVariantDouble))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SqlVariantGuid))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SqlVariantInt))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SqlVariantLong))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SqlVariantString))]
public abstract class SqlVariantBase {
    }
}
