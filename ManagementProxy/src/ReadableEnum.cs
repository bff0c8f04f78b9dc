namespace ManagementProxy.ManagementService
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/smtplogic/1")]
public class ReadableEnum : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private string entityNameField;
        
        private string entityColumnField;
        
        private string enumMemberNameField;
        
        private int enumMemberValueField;
        
        private string enumMemberDescriptionField;
        
        public System.DateTime Created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
        
        public System.DateTime Updated {
            get {
                return this.updatedField;
            }
            set {
                this.updatedField = value;
            }
        }
        
        public int Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        public string EntityName {
            get {
                return this.entityNameField;
            }
            set {
                this.entityNameField = value;
            }
        }
        
        public string EntityColumn {
            get {
                return this.entityColumnField;
            }
            set {
                this.entityColumnField = value;
            }
        }
        
        public string EnumMemberName {
            get {
                return this.enumMemberNameField;
            }
            set {
                this.enumMemberNameField = value;
            }
        }
        
        public int EnumMemberValue {
            get {
                return this.enumMemberValueField;
            }
            set {
                this.enumMemberValueField = value;
            }
        }
        
        public string EnumMemberDescription {
            get {
                return this.enumMemberDescriptionField;
            }
            set {
                this.enumMemberDescriptionField = value;
            }
        }
    }
}
