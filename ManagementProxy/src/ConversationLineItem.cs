namespace ManagementProxy.ManagementService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class ConversationLineItem : EntityWrapper {
        
        private System.Guid connectorIdField;
        
        private System.Guid customerEndUserIdField;
        
        private System.DateTime createDateField;
        
        private System.DateTime updateDateField;
        
        private string exportUserField;
        
        private string importUserPrincipalNameField;
        
        private string chatThreadFilterField;
        
        private ConversationItemMigrationStatus statusField;

        private MailboxQueueTypes migrationTypeField;

        public System.Guid ConnectorId {
            get {
                return this.connectorIdField;
            }
            set {
                this.connectorIdField = value;
            }
        }
        
        public System.Guid CustomerEndUserId {
            get {
                return this.customerEndUserIdField;
            }
            set {
                this.customerEndUserIdField = value;
            }
        }
        
        public System.DateTime CreateDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        public System.DateTime UpdateDate {
            get {
                return this.updateDateField;
            }
            set {
                this.updateDateField = value;
            }
        }
        
        public string ExportUser {
            get {
                return this.exportUserField;
            }
            set {
                this.exportUserField = value;
            }
        }
        
        public string ImportUserPrincipalName {
            get {
                return this.importUserPrincipalNameField;
            }
            set {
                this.importUserPrincipalNameField = value;
            }
        }
        
        public string ChatThreadFilter {
            get {
                return this.chatThreadFilterField;
            }
            set {
                this.chatThreadFilterField = value;
            }
        }
        
         public ConversationItemMigrationStatus Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        public MailboxQueueTypes MigrationType {
            get {
                return this.migrationTypeField;
            }
            set {
                this.migrationTypeField = value;
            }
        }
    }
}
