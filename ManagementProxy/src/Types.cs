namespace ManagementProxy.ManagementService {
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://welsadex.com/jalvazo/1", IsNullable=false)]
    public partial class EventHandlerConfigurationHeader : System.Web.Services.Protocols.SoapHeader {
        
        private ManagementProxy.ManagementService.EventHandlerCategory[] disabledEventHandlerCategoriesField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        public ManagementProxy.ManagementService.EventHandlerCategory[] DisabledEventHandlerCategories {
            get {
                return this.disabledEventHandlerCategoriesField;
            }
            set {
                this.disabledEventHandlerCategoriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LoginResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BindOrganizationResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CancelOfferingResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CheckWorkgroupAgentCountStatusResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeleteResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConditionalDeleteResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateRecurringBillingQuoteResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateTaskOutputResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateTemplateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomerResourceCreateAndBindResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExecuteActionResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExecuteSqlResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExportOfferingMetadataResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FailureResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetDuplicateCustomerResourceResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetQuoteTaxResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GroupedResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImportOfferingMetadataResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MultiRetrieveResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PostTaxResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProxyJobRetrieveInstructionsResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProxyJobTimeoutResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProxyJobUpdateClientStateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProxyJobRefreshHeartbeatResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResetToTaskResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RetrieveAssetUriResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RetrieveDistributorSkuMappingResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RetrieveProductSkuIdResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RetrieveReportResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RetrieveReportDataCountResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RetrieveResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RetrieveTaskInputResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RetrieveWorkflowResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScalarRetrieveResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StartWorkflowResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrackAutomationExecutionResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UpdateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UploadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScheduleDeploymentProResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SendDmaDeploymentEmailsResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HandleDeviceManagementReportsResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeviceManagementAuthenticationResponse))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public abstract partial class Response {
        
        private string diagnosticsField;
        
        public string Diagnostics {
            get {
                return this.diagnosticsField;
            }
            set {
                this.diagnosticsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BindOrganizationResponse))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class LoginResponse : Response {
        
        private Ticket ticketField;
        
        public Ticket Ticket {
            get {
                return this.ticketField;
            }
            set {
                this.ticketField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class Ticket {
        
        private System.Guid workgroupIdField;
        
        private System.Guid organizationIdField;
        
        private System.Guid systemUserIdField;
        
        private SystemUserRoles userRolesField;
        
        private System.DateTime expirationDateField;
        
        private bool isPrivilegedField;
        
        private string restrictionsField;
        
        private string hashField;
        
        public System.Guid WorkgroupId {
            get {
                return this.workgroupIdField;
            }
            set {
                this.workgroupIdField = value;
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
        
        public System.Guid SystemUserId {
            get {
                return this.systemUserIdField;
            }
            set {
                this.systemUserIdField = value;
            }
        }
        
        public SystemUserRoles UserRoles {
            get {
                return this.userRolesField;
            }
            set {
                this.userRolesField = value;
            }
        }
        
        public System.DateTime ExpirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
            }
        }
        
        public bool IsPrivileged {
            get {
                return this.isPrivilegedField;
            }
            set {
                this.isPrivilegedField = value;
            }
        }
        
        public string Restrictions {
            get {
                return this.restrictionsField;
            }
            set {
                this.restrictionsField = value;
            }
        }
        
        public string Hash {
            get {
                return this.hashField;
            }
            set {
                this.hashField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class BindOrganizationResponse : LoginResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class CancelOfferingResponse : Response {
        
        private OfferingInstance offeringInstanceField;
        
        public OfferingInstance OfferingInstance {
            get {
                return this.offeringInstanceField;
            }
            set {
                this.offeringInstanceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class OfferingInstance : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private string nameField;
        
        private System.Guid systemUserIdField;
        
        private System.Guid organizationIdField;
        
        private System.Guid offeringMetadataIdField;
        
        private OfferingMetadata offeringMetadataField;
        
        private string keyNameField;
        
        private OfferingStatus statusField;
        
        private CallbackStatus callbackStatusField;
        
        private ReleaseMode releaseModeField;
        
        private string vendorField;
        
        private string[] keywordsField;
        
        private string notesField;
        
        private string generatedByInformationField;
        
        private System.Guid assignedToUserIdField;
        
        private System.Guid assignedToTeamIdField;
        
        private System.Nullable<System.DateTime> completedAtField;
        
        private System.Nullable<System.DateTime> dueByField;
        
        private string descriptionField;
        
        private OfferingAdvancedSettings advancedSettingsField;
        
        private MetadataVisibility visibilityField;
        
        private TaskInstance[] taskInstancesField;
        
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
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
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
        
        public System.Guid OfferingMetadataId {
            get {
                return this.offeringMetadataIdField;
            }
            set {
                this.offeringMetadataIdField = value;
            }
        }
        
        public OfferingMetadata OfferingMetadata {
            get {
                return this.offeringMetadataField;
            }
            set {
                this.offeringMetadataField = value;
            }
        }
        
        public string KeyName {
            get {
                return this.keyNameField;
            }
            set {
                this.keyNameField = value;
            }
        }
        
        public OfferingStatus Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public CallbackStatus CallbackStatus {
            get {
                return this.callbackStatusField;
            }
            set {
                this.callbackStatusField = value;
            }
        }
        
        public ReleaseMode ReleaseMode {
            get {
                return this.releaseModeField;
            }
            set {
                this.releaseModeField = value;
            }
        }
        
        public string Vendor {
            get {
                return this.vendorField;
            }
            set {
                this.vendorField = value;
            }
        }
        
        public string[] Keywords {
            get {
                return this.keywordsField;
            }
            set {
                this.keywordsField = value;
            }
        }
        
        public string Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        public string GeneratedByInformation {
            get {
                return this.generatedByInformationField;
            }
            set {
                this.generatedByInformationField = value;
            }
        }
        
        public System.Guid AssignedToUserId {
            get {
                return this.assignedToUserIdField;
            }
            set {
                this.assignedToUserIdField = value;
            }
        }
        
        public System.Guid AssignedToTeamId {
            get {
                return this.assignedToTeamIdField;
            }
            set {
                this.assignedToTeamIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> CompletedAt {
            get {
                return this.completedAtField;
            }
            set {
                this.completedAtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DueBy {
            get {
                return this.dueByField;
            }
            set {
                this.dueByField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public OfferingAdvancedSettings AdvancedSettings {
            get {
                return this.advancedSettingsField;
            }
            set {
                this.advancedSettingsField = value;
            }
        }
        
        public MetadataVisibility Visibility {
            get {
                return this.visibilityField;
            }
            set {
                this.visibilityField = value;
            }
        }
        
        public TaskInstance[] TaskInstances {
            get {
                return this.taskInstancesField;
            }
            set {
                this.taskInstancesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class OfferingMetadata : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private int editVersionField;
        
        private System.Guid workgroupOrganizationIdField;
        
        private string callbackHandlerNameField;
        
        private string additionalCallbackHandlerNamesField;
        
        private string nameField;
        
        private System.Guid systemUserIdField;
        
        private string keyNameField;
        
        private int durationInMinutesField;
        
        private string vendorField;
        
        private string[] keywordsField;
        
        private string notesField;
        
        private System.Guid defaultAssignedToUserIdField;
        
        private System.Guid defaultAssignedToTeamIdField;
        
        private System.Nullable<System.DateTime> defaultDueByField;
        
        private string descriptionField;
        
        private bool isSystemAddedField;
        
        private MetadataVisibility visibilityField;
        
        private MetadataReleaseMode releaseModeField;
        
        private System.Guid originalMetadataIdField;
        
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
        
        public int EditVersion {
            get {
                return this.editVersionField;
            }
            set {
                this.editVersionField = value;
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
        
        public string CallbackHandlerName {
            get {
                return this.callbackHandlerNameField;
            }
            set {
                this.callbackHandlerNameField = value;
            }
        }
        
        public string AdditionalCallbackHandlerNames {
            get {
                return this.additionalCallbackHandlerNamesField;
            }
            set {
                this.additionalCallbackHandlerNamesField = value;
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
        
        public System.Guid SystemUserId {
            get {
                return this.systemUserIdField;
            }
            set {
                this.systemUserIdField = value;
            }
        }
        
        public string KeyName {
            get {
                return this.keyNameField;
            }
            set {
                this.keyNameField = value;
            }
        }
        
        public int DurationInMinutes {
            get {
                return this.durationInMinutesField;
            }
            set {
                this.durationInMinutesField = value;
            }
        }
        
        public string Vendor {
            get {
                return this.vendorField;
            }
            set {
                this.vendorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Keyword")]
        public string[] Keywords {
            get {
                return this.keywordsField;
            }
            set {
                this.keywordsField = value;
            }
        }
        
        public string Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        public System.Guid DefaultAssignedToUserId {
            get {
                return this.defaultAssignedToUserIdField;
            }
            set {
                this.defaultAssignedToUserIdField = value;
            }
        }
        
        public System.Guid DefaultAssignedToTeamId {
            get {
                return this.defaultAssignedToTeamIdField;
            }
            set {
                this.defaultAssignedToTeamIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DefaultDueBy {
            get {
                return this.defaultDueByField;
            }
            set {
                this.defaultDueByField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public bool IsSystemAdded {
            get {
                return this.isSystemAddedField;
            }
            set {
                this.isSystemAddedField = value;
            }
        }
        
        public MetadataVisibility Visibility {
            get {
                return this.visibilityField;
            }
            set {
                this.visibilityField = value;
            }
        }
        
        public MetadataReleaseMode ReleaseMode {
            get {
                return this.releaseModeField;
            }
            set {
                this.releaseModeField = value;
            }
        }
        
        public System.Guid OriginalMetadataId {
            get {
                return this.originalMetadataIdField;
            }
            set {
                this.originalMetadataIdField = value;
            }
        }
    }
}
