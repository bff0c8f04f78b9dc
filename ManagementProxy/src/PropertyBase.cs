namespace ManagementProxy.ManagementService
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/smtplogic/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyBool))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyDateTime))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyDouble))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyGuid))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyLong))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyObject))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyReference))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyString))]
public abstract class PropertyBase {
        
        private string idField;
        
        private string nameField;
        
        private PropertyDirection directionField;
        
        private bool isRequiredField;
        
        private PropertyClass classField;
        
        private PropertyBusinessType businessTypeField;
        
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public PropertyDirection Direction {
            get {
                return this.directionField;
            }
            set {
                this.directionField = value;
            }
        }
        
        public bool IsRequired {
            get {
                return this.isRequiredField;
            }
            set {
                this.isRequiredField = value;
            }
        }
        
        public PropertyClass Class {
            get {
                return this.classField;
            }
            set {
                this.classField = value;
            }
        }
        
        public PropertyBusinessType BusinessType {
            get {
                return this.businessTypeField;
            }
            set {
                this.businessTypeField = value;
            }
        }
    }
}
