namespace ManagementProxy.ManagementService
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/smtplogic/1")]
public class ReadinessIssueType : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private ReadinessIssueCode codeField;
        
        private ReadinessIssueSeverity severityField;
        
        private string kbArticleNumberField;
        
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
        
        public ReadinessIssueCode Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        public ReadinessIssueSeverity Severity {
            get {
                return this.severityField;
            }
            set {
                this.severityField = value;
            }
        }
        
        public string KbArticleNumber {
            get {
                return this.kbArticleNumberField;
            }
            set {
                this.kbArticleNumberField = value;
            }
        }
    }
}
