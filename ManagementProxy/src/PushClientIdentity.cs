namespace ManagementProxy.ManagementService
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/smtplogic/1")]
public class PushClientIdentity : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private string clientIdentityField;
        
        private bool isUsedField;
        
        private string clientIdField;
        
        private string userTokenField;
        
        private string primaryKeyField;
        
        private string secondaryKeyField;
        
        private PushClientType clientTypeField;
        
        private System.Guid organizationIdField;
        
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
        
        public string ClientIdentity {
            get {
                return this.clientIdentityField;
            }
            set {
                this.clientIdentityField = value;
            }
        }
        
        public bool IsUsed {
            get {
                return this.isUsedField;
            }
            set {
                this.isUsedField = value;
            }
        }
        
        public string ClientId {
            get {
                return this.clientIdField;
            }
            set {
                this.clientIdField = value;
            }
        }
        
        public string UserToken {
            get {
                return this.userTokenField;
            }
            set {
                this.userTokenField = value;
            }
        }
        
        public string PrimaryKey {
            get {
                return this.primaryKeyField;
            }
            set {
                this.primaryKeyField = value;
            }
        }
        
        public string SecondaryKey {
            get {
                return this.secondaryKeyField;
            }
            set {
                this.secondaryKeyField = value;
            }
        }
        
        public PushClientType ClientType {
            get {
                return this.clientTypeField;
            }
            set {
                this.clientTypeField = value;
            }
        }
        
        public System.Guid OrganizationId {
            get {
                return this.organizationIdField;
            }
            set {
                this.organizationIdField = value;
            }
        }
    }
}
