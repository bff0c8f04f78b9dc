namespace ManagementProxy.ManagementService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/smtplogic/1")]
    public partial class DistributorSkuMapping : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid distributorIdField;
        
        private string countryTokenField;
        
        private string partField;
        
        private string distributorSkuNameField;
        
        private System.Guid productSkuIdField;
        
        private DistributorSkuMappingStatus statusField;
        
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
        
        public System.Guid DistributorId {
            get {
                return this.distributorIdField;
            }
            set {
                this.distributorIdField = value;
            }
        }
        
        public string CountryToken {
            get {
                return this.countryTokenField;
            }
            set {
                this.countryTokenField = value;
            }
        }
        
        public string Part {
            get {
                return this.partField;
            }
            set {
                this.partField = value;
            }
        }
        
        public string DistributorSkuName {
            get {
                return this.distributorSkuNameField;
            }
            set {
                this.distributorSkuNameField = value;
            }
        }
        
        public System.Guid ProductSkuId {
            get {
                return this.productSkuIdField;
            }
            set {
                this.productSkuIdField = value;
            }
        }
        
        public DistributorSkuMappingStatus Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/smtplogic/1")]
    public partial class TaskVariable : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid systemUserIdField;
        
        private System.Guid organizationIdField;
        
        private string nameField;
        
        private System.Guid offeringInstanceIdField;
        
        private OfferingInstance offeringInstanceField;
        
        private System.Guid sourceTaskInstanceIdField;
        
        private TaskInstance sourceTaskInstanceField;
        
        private string sourceDataNameField;
        
        private string sourceDataIdField;
        
        private PropertyClass classField;
        
        private PropertyBusinessType businessTypeField;
        
        private TaskVariableType variableTypeField;
        
        private Cardinality cardinalityField;
        
        private string[] availablePropertiesField;
        
        private TaskFilter[] filtersField;
        
        private string[] defaultInputValuesField;
        
        private bool isRequiredField;
        
        private TaskOutputDisplaySettings displaySettingsField;
        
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
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public System.Guid OfferingInstanceId {
            get {
                return this.offeringInstanceIdField;
            }
            set {
                this.offeringInstanceIdField = value;
            }
        }
        
        public OfferingInstance OfferingInstance {
            get {
                return this.offeringInstanceField;
            }
            set {
                this.offeringInstanceField = value;
            }
        }
        
        public System.Guid SourceTaskInstanceId {
            get {
                return this.sourceTaskInstanceIdField;
            }
            set {
                this.sourceTaskInstanceIdField = value;
            }
        }
        
        public TaskInstance SourceTaskInstance {
            get {
                return this.sourceTaskInstanceField;
            }
            set {
                this.sourceTaskInstanceField = value;
            }
        }
        
        public string SourceDataName {
            get {
                return this.sourceDataNameField;
            }
            set {
                this.sourceDataNameField = value;
            }
        }
        
        public string SourceDataId {
            get {
                return this.sourceDataIdField;
            }
            set {
                this.sourceDataIdField = value;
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
        
        public TaskVariableType VariableType {
            get {
                return this.variableTypeField;
            }
            set {
                this.variableTypeField = value;
            }
        }
        
        public Cardinality Cardinality {
            get {
                return this.cardinalityField;
            }
            set {
                this.cardinalityField = value;
            }
        }
        
        public string[] AvailableProperties {
            get {
                return this.availablePropertiesField;
            }
            set {
                this.availablePropertiesField = value;
            }
        }
        
        public TaskFilter[] Filters {
            get {
                return this.filtersField;
            }
            set {
                this.filtersField = value;
            }
        }
        
        public string[] DefaultInputValues {
            get {
                return this.defaultInputValuesField;
            }
            set {
                this.defaultInputValuesField = value;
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
        
        public TaskOutputDisplaySettings DisplaySettings {
            get {
                return this.displaySettingsField;
            }
            set {
                this.displaySettingsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/smtplogic/1")]
    public partial class TaskInstance : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private string nameField;
        
        private string keyNameField;
        
        private string offeringToTaskKeyNameField;
        
        private string descriptionField;
        
        private System.Guid parentIdField;
        
        private System.Guid linkedTaskIdField;
        
        private System.Guid systemUserIdField;
        
        private System.Guid organizationIdField;
        
        private System.Guid assignedToUserIdField;
        
        private System.Guid assignedToTeamIdField;
        
        private System.Guid triggeredViaUserIdField;
        
        private System.Guid taskMetadataIdField;
        
        private TaskMetadata taskMetadataField;
        
        private TaskStatus statusField;
        
        private string statusMessageField;
        
        private AutomationStatus automationStatusField;
        
        private ErrorCode errorCodeField;
        
        private string errorMessageField;
        
        private NamedParameter[] errorParametersField;
        
        private CallbackStatus callbackStatusField;
        
        private ReleaseMode releaseModeField;
        
        private System.Nullable<TaskCategory> categoryField;
        
        private System.Nullable<Priority> priorityField;
        
        private System.DateTime startedAtField;
        
        private System.Nullable<DateRepresentType> dueByTypeField;
        
        private System.Nullable<System.DateTime> dueByField;
        
        private System.Nullable<int> dueByMinutesFromStartField;
        
        private System.DateTime completedAtField;
        
        private System.Nullable<System.DateTime> reminderAtField;
        
        private string[] keywordsField;
        
        private TaskCompletionType completionTypeField;
        
        private string notesField;
        
        private double executionOrderField;
        
        private string generatedByInformationField;
        
        private System.Guid offeringInstanceIdField;
        
        private OfferingInstance offeringInstanceField;
        
        private System.DateTime resumedAtField;
        
        private long totalRunningTimeField;
        
        private string instructionsField;
        
        private CallableMetadataCreationType creationTypeField;
        
        private MetadataVisibility visibilityField;
        
        private TaskInstanceVariableMapping[] inputVariablesField;
        
        private EntityTypeDependency[] entityTypeDependenciesField;
        
        private TaskAdvancedSettings advancedSettingsField;
        
        private TaskVariable[] taskVariablesField;
        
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
        
        public string KeyName {
            get {
                return this.keyNameField;
            }
            set {
                this.keyNameField = value;
            }
        }
        
        public string OfferingToTaskKeyName {
            get {
                return this.offeringToTaskKeyNameField;
            }
            set {
                this.offeringToTaskKeyNameField = value;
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
        
        public System.Guid ParentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
            }
        }
        
        public System.Guid LinkedTaskId {
            get {
                return this.linkedTaskIdField;
            }
            set {
                this.linkedTaskIdField = value;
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
        
        public System.Guid TriggeredViaUserId {
            get {
                return this.triggeredViaUserIdField;
            }
            set {
                this.triggeredViaUserIdField = value;
            }
        }
        
        public System.Guid TaskMetadataId {
            get {
                return this.taskMetadataIdField;
            }
            set {
                this.taskMetadataIdField = value;
            }
        }
        
        public TaskMetadata TaskMetadata {
            get {
                return this.taskMetadataField;
            }
            set {
                this.taskMetadataField = value;
            }
        }
        
        public TaskStatus Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public string StatusMessage {
            get {
                return this.statusMessageField;
            }
            set {
                this.statusMessageField = value;
            }
        }
        
        public AutomationStatus AutomationStatus {
            get {
                return this.automationStatusField;
            }
            set {
                this.automationStatusField = value;
            }
        }
        
        public ErrorCode ErrorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }
        
        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        public NamedParameter[] ErrorParameters {
            get {
                return this.errorParametersField;
            }
            set {
                this.errorParametersField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<TaskCategory> Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<Priority> Priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
        
        public System.DateTime StartedAt {
            get {
                return this.startedAtField;
            }
            set {
                this.startedAtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<DateRepresentType> DueByType {
            get {
                return this.dueByTypeField;
            }
            set {
                this.dueByTypeField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> DueByMinutesFromStart {
            get {
                return this.dueByMinutesFromStartField;
            }
            set {
                this.dueByMinutesFromStartField = value;
            }
        }
        
        public System.DateTime CompletedAt {
            get {
                return this.completedAtField;
            }
            set {
                this.completedAtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ReminderAt {
            get {
                return this.reminderAtField;
            }
            set {
                this.reminderAtField = value;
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
        
        public TaskCompletionType CompletionType {
            get {
                return this.completionTypeField;
            }
            set {
                this.completionTypeField = value;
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
        
        public double ExecutionOrder {
            get {
                return this.executionOrderField;
            }
            set {
                this.executionOrderField = value;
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
        
        public System.Guid OfferingInstanceId {
            get {
                return this.offeringInstanceIdField;
            }
            set {
                this.offeringInstanceIdField = value;
            }
        }
        
        public OfferingInstance OfferingInstance {
            get {
                return this.offeringInstanceField;
            }
            set {
                this.offeringInstanceField = value;
            }
        }
        
        public System.DateTime ResumedAt {
            get {
                return this.resumedAtField;
            }
            set {
                this.resumedAtField = value;
            }
        }
        
        public long TotalRunningTime {
            get {
                return this.totalRunningTimeField;
            }
            set {
                this.totalRunningTimeField = value;
            }
        }
        
        public string Instructions {
            get {
                return this.instructionsField;
            }
            set {
                this.instructionsField = value;
            }
        }
        
        public CallableMetadataCreationType CreationType {
            get {
                return this.creationTypeField;
            }
            set {
                this.creationTypeField = value;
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
        
        public TaskInstanceVariableMapping[] InputVariables {
            get {
                return this.inputVariablesField;
            }
            set {
                this.inputVariablesField = value;
            }
        }
        
        public EntityTypeDependency[] EntityTypeDependencies {
            get {
                return this.entityTypeDependenciesField;
            }
            set {
                this.entityTypeDependenciesField = value;
            }
        }
        
        public TaskAdvancedSettings AdvancedSettings {
            get {
                return this.advancedSettingsField;
            }
            set {
                this.advancedSettingsField = value;
            }
        }
        
        public TaskVariable[] TaskVariables {
            get {
                return this.taskVariablesField;
            }
            set {
                this.taskVariablesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/smtplogic/1")]
    public partial class TaskMetadata : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private int editVersionField;
        
        private System.Guid systemUserIdField;
        
        private System.Guid workgroupOrganizationIdField;
        
        private System.Guid defaultAssignedToUserIdField;
        
        private System.Guid defaultAssignedToTeamIdField;
        
        private string callbackHandlerNameField;
        
        private string additionalCallbackHandlerNamesField;
        
        private string nameField;
        
        private string keyNameField;
        
        private string descriptionField;
        
        private string instructionsField;
        
        private TaskCategory defaultCategoryField;
        
        private Priority defaultPriorityField;
        
        private int defaultReminderPeriodInMinutesField;
        
        private string[] defaultKeywordsField;
        
        private System.Nullable<DateRepresentType> defaultDueByTypeField;
        
        private System.Nullable<System.DateTime> defaultDueByField;
        
        private System.Nullable<int> defaultDueByMinutesFromStartField;
        
        private System.Nullable<System.DateTime> defaultReminderAtField;
        
        private TaskCompletionType completionTypeField;
        
        private string workflowTypeField;
        
        private string activityNameField;
        
        private int retryCountField;
        
        private bool isSystemAddedField;
        
        private TaskLibraryReleaseLevel libraryReleaseLevelField;
        
        private MetadataVisibility visibilityField;
        
        private string groupNameField;
        
        private TaskVariableDescriptor[] inputField;
        
        private TaskVariableDescriptor[] outputField;
        
        private PropertyBusinessType[] inputBusinessTypesComputedField;
        
        private PropertyBusinessType[] outputBusinessTypesComputedField;
        
        private EntityTypeDependency[] entityTypeDependenciesField;
        
        private TaskAdvancedSettings advancedSettingsField;
        
        private bool shouldAutomaticallyStartField;
        
        private AllowedExecutionEnvironmentType allowedExecutionEnvironmentField;
        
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
        
        public string KeyName {
            get {
                return this.keyNameField;
            }
            set {
                this.keyNameField = value;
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
        
        public string Instructions {
            get {
                return this.instructionsField;
            }
            set {
                this.instructionsField = value;
            }
        }
        
        public TaskCategory DefaultCategory {
            get {
                return this.defaultCategoryField;
            }
            set {
                this.defaultCategoryField = value;
            }
        }
        
        public Priority DefaultPriority {
            get {
                return this.defaultPriorityField;
            }
            set {
                this.defaultPriorityField = value;
            }
        }
        
        public int DefaultReminderPeriodInMinutes {
            get {
                return this.defaultReminderPeriodInMinutesField;
            }
            set {
                this.defaultReminderPeriodInMinutesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("keyword")]
        public string[] DefaultKeywords {
            get {
                return this.defaultKeywordsField;
            }
            set {
                this.defaultKeywordsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<DateRepresentType> DefaultDueByType {
            get {
                return this.defaultDueByTypeField;
            }
            set {
                this.defaultDueByTypeField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> DefaultDueByMinutesFromStart {
            get {
                return this.defaultDueByMinutesFromStartField;
            }
            set {
                this.defaultDueByMinutesFromStartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DefaultReminderAt {
            get {
                return this.defaultReminderAtField;
            }
            set {
                this.defaultReminderAtField = value;
            }
        }
        
        public TaskCompletionType CompletionType {
            get {
                return this.completionTypeField;
            }
            set {
                this.completionTypeField = value;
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
        
        public string ActivityName {
            get {
                return this.activityNameField;
            }
            set {
                this.activityNameField = value;
            }
        }
        
        public int RetryCount {
            get {
                return this.retryCountField;
            }
            set {
                this.retryCountField = value;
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
        
        public TaskLibraryReleaseLevel LibraryReleaseLevel {
            get {
                return this.libraryReleaseLevelField;
            }
            set {
                this.libraryReleaseLevelField = value;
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
        
        public string GroupName {
            get {
                return this.groupNameField;
            }
            set {
                this.groupNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("VariableDescriptor")]
        public TaskVariableDescriptor[] Input {
            get {
                return this.inputField;
            }
            set {
                this.inputField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("VariableDescriptor")]
        public TaskVariableDescriptor[] Output {
            get {
                return this.outputField;
            }
            set {
                this.outputField = value;
            }
        }
        
        public PropertyBusinessType[] InputBusinessTypesComputed {
            get {
                return this.inputBusinessTypesComputedField;
            }
            set {
                this.inputBusinessTypesComputedField = value;
            }
        }
        
        public PropertyBusinessType[] OutputBusinessTypesComputed {
            get {
                return this.outputBusinessTypesComputedField;
            }
            set {
                this.outputBusinessTypesComputedField = value;
            }
        }
        
        public EntityTypeDependency[] EntityTypeDependencies {
            get {
                return this.entityTypeDependenciesField;
            }
            set {
                this.entityTypeDependenciesField = value;
            }
        }
        
        public TaskAdvancedSettings AdvancedSettings {
            get {
                return this.advancedSettingsField;
            }
            set {
                this.advancedSettingsField = value;
            }
        }
        
        public bool ShouldAutomaticallyStart {
            get {
                return this.shouldAutomaticallyStartField;
            }
            set {
                this.shouldAutomaticallyStartField = value;
            }
        }
        
        public AllowedExecutionEnvironmentType AllowedExecutionEnvironment {
            get {
                return this.allowedExecutionEnvironmentField;
            }
            set {
                this.allowedExecutionEnvironmentField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/smtplogic/1")]
    public partial class TaskVariableDescriptor {
        
        private string idField;
        
        private string nameField;
        
        private PropertyClass classField;
        
        private PropertyBusinessType businessTypeField;
        
        private WidgetInputAllowedOriginType inputAllowedOriginTypeField;
        
        private TaskFilter[] filtersField;
        
        private bool isRequiredField;
        
        private string[] availablePropertiesField;
        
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
        
        public WidgetInputAllowedOriginType InputAllowedOriginType {
            get {
                return this.inputAllowedOriginTypeField;
            }
            set {
                this.inputAllowedOriginTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Filter")]
        public TaskFilter[] Filters {
            get {
                return this.filtersField;
            }
            set {
                this.filtersField = value;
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
        
        public string[] AvailableProperties {
            get {
                return this.availablePropertiesField;
            }
            set {
                this.availablePropertiesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/smtplogic/1")]
    public partial class EntityTypeDependency {
        
        private string typeNameField;
        
        private Cardinality cardinalityField;
        
        public string TypeName {
            get {
                return this.typeNameField;
            }
            set {
                this.typeNameField = value;
            }
        }
        
        public Cardinality Cardinality {
            get {
                return this.cardinalityField;
            }
            set {
                this.cardinalityField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/smtplogic/1")]
    public partial class TaskAdvancedSettings {
        
        private bool shouldAutomaticallyStartField;
        
        private System.Nullable<System.Guid> associatedScriptAssetIdField;
        
        private AllowedExecutionEnvironmentType allowedExecutionEnvironmentField;
        
        private System.Nullable<ExecutionEnvironmentType> executionEnvironmentField;
        
        private System.Nullable<System.Guid> customerGatewayIdField;
        
        public bool ShouldAutomaticallyStart {
            get {
                return this.shouldAutomaticallyStartField;
            }
            set {
                this.shouldAutomaticallyStartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> AssociatedScriptAssetId {
            get {
                return this.associatedScriptAssetIdField;
            }
            set {
                this.associatedScriptAssetIdField = value;
            }
        }
        
        public AllowedExecutionEnvironmentType AllowedExecutionEnvironment {
            get {
                return this.allowedExecutionEnvironmentField;
            }
            set {
                this.allowedExecutionEnvironmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<ExecutionEnvironmentType> ExecutionEnvironment {
            get {
                return this.executionEnvironmentField;
            }
            set {
                this.executionEnvironmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> CustomerGatewayId {
            get {
                return this.customerGatewayIdField;
            }
            set {
                this.customerGatewayIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/smtplogic/1")]
    public partial class NamedParameter {
        
        private string nameField;
        
        private string valueField;
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/smtplogic/1")]
    public partial class TaskInstanceVariableMapping {
        
        private string descriptorIdField;
        
        private string taskDataNameField;
        
        private System.Guid taskVariableIdField;
        
        private string variableNameField;
        
        private TaskInputBindingOriginType bindingOriginTypeField;
        
        public string DescriptorId {
            get {
                return this.descriptorIdField;
            }
            set {
                this.descriptorIdField = value;
            }
        }
        
        public string TaskDataName {
            get {
                return this.taskDataNameField;
            }
            set {
                this.taskDataNameField = value;
            }
        }
        
        public System.Guid TaskVariableId {
            get {
                return this.taskVariableIdField;
            }
            set {
                this.taskVariableIdField = value;
            }
        }
        
        public string VariableName {
            get {
                return this.variableNameField;
            }
            set {
                this.variableNameField = value;
            }
        }
        
        public TaskInputBindingOriginType BindingOriginType {
            get {
                return this.bindingOriginTypeField;
            }
            set {
                this.bindingOriginTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/smtplogic/1")]
    public partial class TaskOutputDisplaySettings {
        
        private TaskOutputDisplayType displayTypeField;
        
        private int displayOrderField;
        
        public TaskOutputDisplayType DisplayType {
            get {
                return this.displayTypeField;
            }
            set {
                this.displayTypeField = value;
            }
        }
        
        public int DisplayOrder {
            get {
                return this.displayOrderField;
            }
            set {
                this.displayOrderField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/smtplogic/1")]
    public partial class PropertyBag : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid systemUserIdField;
        
        private System.Guid organizationIdField;
        
        private string referenceEntityTypeField;
        
        private System.Guid referenceEntityIdField;
        
        private PropertyBase[] propertiesField;
        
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
        
        public string ReferenceEntityType {
            get {
                return this.referenceEntityTypeField;
            }
            set {
                this.referenceEntityTypeField = value;
            }
        }
        
        public System.Guid ReferenceEntityId {
            get {
                return this.referenceEntityIdField;
            }
            set {
                this.referenceEntityIdField = value;
            }
        }
        
        public PropertyBase[] Properties {
            get {
                return this.propertiesField;
            }
            set {
                this.propertiesField = value;
            }
        }
    }
}
