namespace ManagementProxy.ManagementService
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/smtplogic/1")]
public class RecurrentWorkflowRule : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid systemUserIdField;
        
        private System.Guid organizationIdField;
        
        private string typeField;
        
        private bool enabledField;
        
        private System.DateTime recurrenceStartTimeField;
        
        private System.DateTime nextOccurrenceTimeField;
        
        private RecurrenceFrequency recurrenceFrequencyField;
        
        private int recurrenceIntervalField;
        
        private bool allowConcurrentInstancesField;
        
        private string workflowTypeField;
        
        private string workflowReferenceIdField;
        
        private string workflowDataField;
        
        private RecurrentWorkflowRuleType ruleTypeField;
        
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
        
        public System.Guid SystemUserId {
            get {
                return this.systemUserIdField;
            }
            set {
                this.systemUserIdField = value;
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
        
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public bool Enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        public System.DateTime RecurrenceStartTime {
            get {
                return this.recurrenceStartTimeField;
            }
            set {
                this.recurrenceStartTimeField = value;
            }
        }
        
        public System.DateTime NextOccurrenceTime {
            get {
                return this.nextOccurrenceTimeField;
            }
            set {
                this.nextOccurrenceTimeField = value;
            }
        }
        
        public RecurrenceFrequency RecurrenceFrequency {
            get {
                return this.recurrenceFrequencyField;
            }
            set {
                this.recurrenceFrequencyField = value;
            }
        }
        
        public int RecurrenceInterval {
            get {
                return this.recurrenceIntervalField;
            }
            set {
                this.recurrenceIntervalField = value;
            }
        }
        
        public bool AllowConcurrentInstances {
            get {
                return this.allowConcurrentInstancesField;
            }
            set {
                this.allowConcurrentInstancesField = value;
            }
        }
        
        public string WorkflowType {
            get {
                return this.workflowTypeField;
            }
            set {
                this.workflowTypeField = value;
            }
        }
        
        public string WorkflowReferenceId {
            get {
                return this.workflowReferenceIdField;
            }
            set {
                this.workflowReferenceIdField = value;
            }
        }
        
        public string WorkflowData {
            get {
                return this.workflowDataField;
            }
            set {
                this.workflowDataField = value;
            }
        }
        
        public RecurrentWorkflowRuleType RuleType {
            get {
                return this.ruleTypeField;
            }
            set {
                this.ruleTypeField = value;
            }
        }
    }
}
