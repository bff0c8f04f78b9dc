namespace ManagementProxy.ManagementService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class ReportColumn {
        
        private string keyNameField;
        
        private string nameField;
        
        private bool isIndexedField;
        
        private bool isSortableField;
        
        private SqlFieldType fieldTypeField;
        
        private SqlAggregationType aggregationTypeField;
        
        private string expressionField;
        
        private string columnDomainField;
        
        public string KeyName {
            get {
                return this.keyNameField;
            }
            set {
                this.keyNameField = value;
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
        
        public bool IsIndexed {
            get {
                return this.isIndexedField;
            }
            set {
                this.isIndexedField = value;
            }
        }
        
        public bool IsSortable {
            get {
                return this.isSortableField;
            }
            set {
                this.isSortableField = value;
            }
        }
        
        public SqlFieldType FieldType {
            get {
                return this.fieldTypeField;
            }
            set {
                this.fieldTypeField = value;
            }
        }
        
        public SqlAggregationType AggregationType {
            get {
                return this.aggregationTypeField;
            }
            set {
                this.aggregationTypeField = value;
            }
        }
        
        public string Expression {
            get {
                return this.expressionField;
            }
            set {
                this.expressionField = value;
            }
        }
        
        public string ColumnDomain {
            get {
                return this.columnDomainField;
            }
            set {
                this.columnDomainField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class ReportParameter {
        
        private bool isRequiredField;
        
        private string keyNameField;
        
        private SqlFieldType typeField;
        
        private string entityNameField;
        
        public bool IsRequired {
            get {
                return this.isRequiredField;
            }
            set {
                this.isRequiredField = value;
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
        
        public SqlFieldType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class ReportMetadata : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private string nameField;
        
        private string keyNameField;
        
        private ReportCategory categoryField;
        
        private ReportColumn[] columnsField;
        
        private ReportParameter[] generatingParametersField;
        
        private ReportParameter[] viewingParametersField;
        
        private string callbackHandlerNameField;
        
        private string additionalCallbackHandlerNamesField;
        
        private bool isSystemAddedField;
        
        private MetadataVisibility visibilityField;
        
        private bool requiresAggregationField;
        
        private WorkgroupPlanType minimumRequiredPlanTypeField;
        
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
        
        public ReportCategory Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Column")]
        public ReportColumn[] Columns {
            get {
                return this.columnsField;
            }
            set {
                this.columnsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Parameter")]
        public ReportParameter[] GeneratingParameters {
            get {
                return this.generatingParametersField;
            }
            set {
                this.generatingParametersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Parameter")]
        public ReportParameter[] ViewingParameters {
            get {
                return this.viewingParametersField;
            }
            set {
                this.viewingParametersField = value;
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
        
        public bool RequiresAggregation {
            get {
                return this.requiresAggregationField;
            }
            set {
                this.requiresAggregationField = value;
            }
        }
        
        public WorkgroupPlanType MinimumRequiredPlanType {
            get {
                return this.minimumRequiredPlanTypeField;
            }
            set {
                this.minimumRequiredPlanTypeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class EmailQueueItem : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private string emailDataField;
        
        private int retriesField;
        
        private string lastErrorMessageField;
        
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
        
        public string EmailData {
            get {
                return this.emailDataField;
            }
            set {
                this.emailDataField = value;
            }
        }
        
        public int Retries {
            get {
                return this.retriesField;
            }
            set {
                this.retriesField = value;
            }
        }
        
        public string LastErrorMessage {
            get {
                return this.lastErrorMessageField;
            }
            set {
                this.lastErrorMessageField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class Subscription : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid systemUserIdField;
        
        private System.Guid workgroupOrganizationIdField;
        
        private System.DateTime subscriptionStartDateField;
        
        private System.DateTime subscriptionEndDateField;
        
        private System.DateTime billingStartDateField;
        
        private System.DateTime billingEndDateField;
        
        private System.Guid productSkuIdField;
        
        private int agreementMonthsField;
        
        private decimal agreementPenaltyPriceField;
        
        private decimal overridePriceField;
        
        private SubscriptionProrationType subscriptionProrationTypeField;
        
        private int billingFrequencyMonthsField;
        
        private System.Guid referenceEntityIdField;
        
        private SubscriptionEntityReferenceType referenceEntityTypeField;
        
        private SubscriptionProcessState subscriptionProcessStateField;
        
        private ErrorCode errorCodeField;
        
        private SubscriptionRenewalPolicy subscriptionRenewalPolicyField;
        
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
        
        public System.DateTime SubscriptionStartDate {
            get {
                return this.subscriptionStartDateField;
            }
            set {
                this.subscriptionStartDateField = value;
            }
        }
        
        public System.DateTime SubscriptionEndDate {
            get {
                return this.subscriptionEndDateField;
            }
            set {
                this.subscriptionEndDateField = value;
            }
        }
        
        public System.DateTime BillingStartDate {
            get {
                return this.billingStartDateField;
            }
            set {
                this.billingStartDateField = value;
            }
        }
        
        public System.DateTime BillingEndDate {
            get {
                return this.billingEndDateField;
            }
            set {
                this.billingEndDateField = value;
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
        
        public int AgreementMonths {
            get {
                return this.agreementMonthsField;
            }
            set {
                this.agreementMonthsField = value;
            }
        }
        
        public decimal AgreementPenaltyPrice {
            get {
                return this.agreementPenaltyPriceField;
            }
            set {
                this.agreementPenaltyPriceField = value;
            }
        }
        
        public decimal OverridePrice {
            get {
                return this.overridePriceField;
            }
            set {
                this.overridePriceField = value;
            }
        }
        
        public SubscriptionProrationType SubscriptionProrationType {
            get {
                return this.subscriptionProrationTypeField;
            }
            set {
                this.subscriptionProrationTypeField = value;
            }
        }
        
        public int BillingFrequencyMonths {
            get {
                return this.billingFrequencyMonthsField;
            }
            set {
                this.billingFrequencyMonthsField = value;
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
        
        public SubscriptionEntityReferenceType ReferenceEntityType {
            get {
                return this.referenceEntityTypeField;
            }
            set {
                this.referenceEntityTypeField = value;
            }
        }
        
        public SubscriptionProcessState SubscriptionProcessState {
            get {
                return this.subscriptionProcessStateField;
            }
            set {
                this.subscriptionProcessStateField = value;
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
        
        public SubscriptionRenewalPolicy SubscriptionRenewalPolicy {
            get {
                return this.subscriptionRenewalPolicyField;
            }
            set {
                this.subscriptionRenewalPolicyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class SqlAuditLogEvent : Entity {
        
        private System.DateTime createdField;
        
        private System.Guid referenceIdField;
        
        private SqlAuditLogEventType eventTypeField;
        
        private System.Guid systemUserIdField;
        
        private string referenceTypeNameField;
        
        private string modifiedMemberInfoXmlField;
        
        private SqlModifiedMemberInfo[] modifiedMemberInfoField;
        
        public System.DateTime Created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
        
        public System.Guid ReferenceId {
            get {
                return this.referenceIdField;
            }
            set {
                this.referenceIdField = value;
            }
        }
        
        public SqlAuditLogEventType EventType {
            get {
                return this.eventTypeField;
            }
            set {
                this.eventTypeField = value;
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
        
        public string ReferenceTypeName {
            get {
                return this.referenceTypeNameField;
            }
            set {
                this.referenceTypeNameField = value;
            }
        }
        
        public string ModifiedMemberInfoXml {
            get {
                return this.modifiedMemberInfoXmlField;
            }
            set {
                this.modifiedMemberInfoXmlField = value;
            }
        }
        
        public SqlModifiedMemberInfo[] ModifiedMemberInfo {
            get {
                return this.modifiedMemberInfoField;
            }
            set {
                this.modifiedMemberInfoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class SqlModifiedMemberInfo {
        
        private string memberNameField;
        
        private string originalValueField;
        
        private string currentValueField;
        
        public string MemberName {
            get {
                return this.memberNameField;
            }
            set {
                this.memberNameField = value;
            }
        }
        
        public string OriginalValue {
            get {
                return this.originalValueField;
            }
            set {
                this.originalValueField = value;
            }
        }
        
        public string CurrentValue {
            get {
                return this.currentValueField;
            }
            set {
                this.currentValueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class SupportWorkflowOption : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Nullable<SupportWorkflowDepartment> departmentField;
        
        private string descriptionField;
        
        private string imageDefinitionField;
        
        private System.Nullable<SupportWorkflowImageType> imageTypeField;
        
        private System.Nullable<System.Guid> parentIdField;
        
        private string promptField;
        
        private int treeOrderField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<SupportWorkflowDepartment> Department {
            get {
                return this.departmentField;
            }
            set {
                this.departmentField = value;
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
        
        public string ImageDefinition {
            get {
                return this.imageDefinitionField;
            }
            set {
                this.imageDefinitionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<SupportWorkflowImageType> ImageType {
            get {
                return this.imageTypeField;
            }
            set {
                this.imageTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> ParentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
            }
        }
        
        public string Prompt {
            get {
                return this.promptField;
            }
            set {
                this.promptField = value;
            }
        }
        
        public int TreeOrder {
            get {
                return this.treeOrderField;
            }
            set {
                this.treeOrderField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class SupportWorkflowSuggestedLink : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private SupportWorkflowLinkType containerLinkTypeField;
        
        private string containerLinkDefinitionField;
        
        private string containerTitleField;
        
        private string customTitleField;
        
        private SupportWorkflowLinkType linkTypeField;
        
        private string linkDefinitionField;
        
        private System.Guid supportWorkflowOptionIdField;
        
        private System.Nullable<System.DateTime> targetUpdatedField;
        
        private string titleField;
        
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
        
        public SupportWorkflowLinkType ContainerLinkType {
            get {
                return this.containerLinkTypeField;
            }
            set {
                this.containerLinkTypeField = value;
            }
        }
        
        public string ContainerLinkDefinition {
            get {
                return this.containerLinkDefinitionField;
            }
            set {
                this.containerLinkDefinitionField = value;
            }
        }
        
        public string ContainerTitle {
            get {
                return this.containerTitleField;
            }
            set {
                this.containerTitleField = value;
            }
        }
        
        public string CustomTitle {
            get {
                return this.customTitleField;
            }
            set {
                this.customTitleField = value;
            }
        }
        
        public SupportWorkflowLinkType LinkType {
            get {
                return this.linkTypeField;
            }
            set {
                this.linkTypeField = value;
            }
        }
        
        public string LinkDefinition {
            get {
                return this.linkDefinitionField;
            }
            set {
                this.linkDefinitionField = value;
            }
        }
        
        public System.Guid SupportWorkflowOptionId {
            get {
                return this.supportWorkflowOptionIdField;
            }
            set {
                this.supportWorkflowOptionIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> TargetUpdated {
            get {
                return this.targetUpdatedField;
            }
            set {
                this.targetUpdatedField = value;
            }
        }
        
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class SystemUser : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid masterSystemUserIdField;
        
        private System.Guid externalIdField;
        
        private ServiceType serviceTypeField;
        
        private ApiRequestLimitType apiRequestLimitTypeField;
        
        private System.DateTime apiAccessDisabledUntilField;
        
        private string emailAddressField;
        
        private string firstNameField;
        
        private string lastNameField;
        
        private string companyField;
        
        private string phone1Field;
        
        private CountryCode countryCodeField;
        
        private ProductRole productRoleField;
        
        private string passwordHashField;
        
        private int failedLoginAttemptsField;
        
        private System.DateTime lockedUntilField;
        
        private string activationDemoInfoXmlField;
        
        private bool isDisabledField;
        
        private bool isPasswordSetField;
        
        private bool isDeveloperField;
        
        private bool isPrivilegedField;
        
        private bool isOperatorField;
        
        private bool isVerifiedField;
        
        private string saltField;
        
        private System.Guid migrationUserIdField;
        
        private System.DateTime acceptedTermsField;
        
        private System.DateTime acceptedMWTermsDateField;
        
        private string acceptedMWTermsIPField;
        
        private System.DateTime lastLoginDateField;
        
        private System.Guid partnerIdField;
        
        private BillingSettings billingSettingsField;
        
        private System.Nullable<System.Guid> externalAuthenticationIdField;
        
        private System.Guid lastAccessedWorkgroupIdField;
        
        private bool sharesSupportTicketsField;
        
        private System.Nullable<int> timeZoneOffsetField;
        
        private bool isSessionExpiredField;
        
        private System.Nullable<int> isAcceptedTermsField;
        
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
        
        public System.Guid MasterSystemUserId {
            get {
                return this.masterSystemUserIdField;
            }
            set {
                this.masterSystemUserIdField = value;
            }
        }
        
        public System.Guid ExternalId {
            get {
                return this.externalIdField;
            }
            set {
                this.externalIdField = value;
            }
        }
        
        public ServiceType ServiceType {
            get {
                return this.serviceTypeField;
            }
            set {
                this.serviceTypeField = value;
            }
        }
        
        public ApiRequestLimitType ApiRequestLimitType {
            get {
                return this.apiRequestLimitTypeField;
            }
            set {
                this.apiRequestLimitTypeField = value;
            }
        }
        
        public System.DateTime ApiAccessDisabledUntil {
            get {
                return this.apiAccessDisabledUntilField;
            }
            set {
                this.apiAccessDisabledUntilField = value;
            }
        }
        
        public string EmailAddress {
            get {
                return this.emailAddressField;
            }
            set {
                this.emailAddressField = value;
            }
        }
        
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        public string Company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
            }
        }
        
        public string Phone1 {
            get {
                return this.phone1Field;
            }
            set {
                this.phone1Field = value;
            }
        }
        
        public CountryCode CountryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
            }
        }
        
        public ProductRole ProductRole {
            get {
                return this.productRoleField;
            }
            set {
                this.productRoleField = value;
            }
        }
        
        public string PasswordHash {
            get {
                return this.passwordHashField;
            }
            set {
                this.passwordHashField = value;
            }
        }
        
        public int FailedLoginAttempts {
            get {
                return this.failedLoginAttemptsField;
            }
            set {
                this.failedLoginAttemptsField = value;
            }
        }
        
        public System.DateTime LockedUntil {
            get {
                return this.lockedUntilField;
            }
            set {
                this.lockedUntilField = value;
            }
        }
        
        public string ActivationDemoInfoXml {
            get {
                return this.activationDemoInfoXmlField;
            }
            set {
                this.activationDemoInfoXmlField = value;
            }
        }
        
        public bool IsDisabled {
            get {
                return this.isDisabledField;
            }
            set {
                this.isDisabledField = value;
            }
        }
        
        public bool IsPasswordSet {
            get {
                return this.isPasswordSetField;
            }
            set {
                this.isPasswordSetField = value;
            }
        }
        
        public bool IsDeveloper {
            get {
                return this.isDeveloperField;
            }
            set {
                this.isDeveloperField = value;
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
        
        public bool IsOperator {
            get {
                return this.isOperatorField;
            }
            set {
                this.isOperatorField = value;
            }
        }
        
        public bool IsVerified {
            get {
                return this.isVerifiedField;
            }
            set {
                this.isVerifiedField = value;
            }
        }
        
        public string Salt {
            get {
                return this.saltField;
            }
            set {
                this.saltField = value;
            }
        }
        
        public System.Guid MigrationUserId {
            get {
                return this.migrationUserIdField;
            }
            set {
                this.migrationUserIdField = value;
            }
        }
        
        public System.DateTime AcceptedTerms {
            get {
                return this.acceptedTermsField;
            }
            set {
                this.acceptedTermsField = value;
            }
        }
        
        public System.DateTime AcceptedMWTermsDate {
            get {
                return this.acceptedMWTermsDateField;
            }
            set {
                this.acceptedMWTermsDateField = value;
            }
        }
        
        public string AcceptedMWTermsIP {
            get {
                return this.acceptedMWTermsIPField;
            }
            set {
                this.acceptedMWTermsIPField = value;
            }
        }
        
        public System.DateTime LastLoginDate {
            get {
                return this.lastLoginDateField;
            }
            set {
                this.lastLoginDateField = value;
            }
        }
        
        public System.Guid PartnerId {
            get {
                return this.partnerIdField;
            }
            set {
                this.partnerIdField = value;
            }
        }
        
        public BillingSettings BillingSettings {
            get {
                return this.billingSettingsField;
            }
            set {
                this.billingSettingsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> ExternalAuthenticationId {
            get {
                return this.externalAuthenticationIdField;
            }
            set {
                this.externalAuthenticationIdField = value;
            }
        }
        
        public System.Guid LastAccessedWorkgroupId {
            get {
                return this.lastAccessedWorkgroupIdField;
            }
            set {
                this.lastAccessedWorkgroupIdField = value;
            }
        }
        
        public bool SharesSupportTickets {
            get {
                return this.sharesSupportTicketsField;
            }
            set {
                this.sharesSupportTicketsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> TimeZoneOffset {
            get {
                return this.timeZoneOffsetField;
            }
            set {
                this.timeZoneOffsetField = value;
            }
        }
        
        public bool IsSessionExpired {
            get {
                return this.isSessionExpiredField;
            }
            set {
                this.isSessionExpiredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IsAcceptedTerms {
            get {
                return this.isAcceptedTermsField;
            }
            set {
                this.isAcceptedTermsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class SystemUserProperty : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid systemUserIdField;
        
        private string propertyNameField;
        
        private string propertyTypeField;
        
        private string propertyXmlField;
        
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
        
        public string PropertyName {
            get {
                return this.propertyNameField;
            }
            set {
                this.propertyNameField = value;
            }
        }
        
        public string PropertyType {
            get {
                return this.propertyTypeField;
            }
            set {
                this.propertyTypeField = value;
            }
        }
        
        public string PropertyXml {
            get {
                return this.propertyXmlField;
            }
            set {
                this.propertyXmlField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class TaskTarget : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid systemUserIdField;
        
        private System.Guid organizationIdField;
        
        private System.Guid taskInstanceIdField;
        
        private string nameField;
        
        private string dataIdField;
        
        private TargetType typeField;
        
        private string referenceEntityTypeField;
        
        private System.Guid referenceEntityIdField;
        
        private string generatedByInformationField;
        
        private TargetValidity validityField;
        
        private string validityMessageField;
        
        private ErrorCode validationCodeField;
        
        private System.Guid originTaskInstanceIdField;
        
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
        
        public System.Guid TaskInstanceId {
            get {
                return this.taskInstanceIdField;
            }
            set {
                this.taskInstanceIdField = value;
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
        
        public string DataId {
            get {
                return this.dataIdField;
            }
            set {
                this.dataIdField = value;
            }
        }
        
        public TargetType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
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
        
        public string GeneratedByInformation {
            get {
                return this.generatedByInformationField;
            }
            set {
                this.generatedByInformationField = value;
            }
        }
        
        public TargetValidity Validity {
            get {
                return this.validityField;
            }
            set {
                this.validityField = value;
            }
        }
        
        public string ValidityMessage {
            get {
                return this.validityMessageField;
            }
            set {
                this.validityMessageField = value;
            }
        }
        
        public ErrorCode ValidationCode {
            get {
                return this.validationCodeField;
            }
            set {
                this.validationCodeField = value;
            }
        }
        
        public System.Guid OriginTaskInstanceId {
            get {
                return this.originTaskInstanceIdField;
            }
            set {
                this.originTaskInstanceIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class Team : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid createdBySystemUserIdField;
        
        private System.Guid workgroupOrganizationIdField;
        
        private string nameField;
        
        private AssignmentType assignmentTypeField;
        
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
        
        public System.Guid CreatedBySystemUserId {
            get {
                return this.createdBySystemUserIdField;
            }
            set {
                this.createdBySystemUserIdField = value;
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
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public AssignmentType AssignmentType {
            get {
                return this.assignmentTypeField;
            }
            set {
                this.assignmentTypeField = value;
            }
        }
    }
}
