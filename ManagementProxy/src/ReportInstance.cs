namespace ManagementProxy.ManagementService
{


    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/smtplogic/1")]
public class ReportInstance : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid systemUserIdField;
        
        private System.Guid workgroupOrganizationIdField;
        
        private System.Guid reportMetadataIdField;
        
        private System.Guid customerIdField;
        
        private string nameField;
        
        private ReportCategory categoryField;
        
        private ReportColumn[] columnsField;
        
        private ReportParameter[] generatingParametersField;
        
        private ReportParameter[] viewingParametersField;
        
        private bool readyToViewField;
        
        private ReportGenerationState generationStateField;
        
        private System.DateTime generatedOnField;
        
        private System.DateTime startAtField;
        
        private System.DateTime endAtField;
        
        private System.DateTime expiresField;
        
        private bool requiresAggregationField;
        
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
        
        public System.Guid WorkgroupOrganizationId {
            get {
                return this.workgroupOrganizationIdField;
            }
            set {
                this.workgroupOrganizationIdField = value;
            }
        }
        
        public System.Guid ReportMetadataId {
            get {
                return this.reportMetadataIdField;
            }
            set {
                this.reportMetadataIdField = value;
            }
        }
        
        public System.Guid CustomerId {
            get {
                return this.customerIdField;
            }
            set {
                this.customerIdField = value;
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
        
        public ReportCategory Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        public ReportColumn[] Columns {
            get {
                return this.columnsField;
            }
            set {
                this.columnsField = value;
            }
        }
        
        public ReportParameter[] GeneratingParameters {
            get {
                return this.generatingParametersField;
            }
            set {
                this.generatingParametersField = value;
            }
        }
        
        public ReportParameter[] ViewingParameters {
            get {
                return this.viewingParametersField;
            }
            set {
                this.viewingParametersField = value;
            }
        }
        
        public bool ReadyToView {
            get {
                return this.readyToViewField;
            }
            set {
                this.readyToViewField = value;
            }
        }
        
        public ReportGenerationState GenerationState {
            get {
                return this.generationStateField;
            }
            set {
                this.generationStateField = value;
            }
        }
        
        public System.DateTime GeneratedOn {
            get {
                return this.generatedOnField;
            }
            set {
                this.generatedOnField = value;
            }
        }
        
        public System.DateTime StartAt {
            get {
                return this.startAtField;
            }
            set {
                this.startAtField = value;
            }
        }
        
        public System.DateTime EndAt {
            get {
                return this.endAtField;
            }
            set {
                this.endAtField = value;
            }
        }
        
        public System.DateTime Expires {
            get {
                return this.expiresField;
            }
            set {
                this.expiresField = value;
            }
        }
        
        public bool RequiresAggregation {
            get {
                return this.requiresAggregationField;
            }
            set {
                this.requiresAggregationField = value;
            }
        }
    }
}
