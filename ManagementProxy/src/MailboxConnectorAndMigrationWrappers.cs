namespace ManagementProxy.ManagementService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSummary))]
    public class MailboxConnector : EntityWrapper {
        
        private System.DateTime createDateField;
        
        private System.DateTime updateDateField;
        
        private System.Guid userIdField;
        
        private System.Nullable<System.Guid> parentConnectorIdField;
        
        private System.Guid portalIdField;
        
        private string portalStageField;
        
        private string versionField;
        
        private string tagsField;
        
        private System.Nullable<MailboxItemTypes> disabledMailboxItemTypesField;
        
        private string disabledMailboxExtendedItemTypesField;
        
        private string folderFilterField;
        
        private System.DateTime itemEndDateField;
        
        private System.DateTime itemStartDateField;
        
        private long maximumDataTransferRateField;
        
        private long maximumDataTransferRateDurationField;
        
        private int maximumItemFailuresField;
        
        private int maximumItemRetryField;
        
        private int itemRetryTimeoutField;
        
        private int maximumSimultaneousMigrationsField;
        
        private string nameField;
        
        private int purgePeriodField;

        private int purgeNotificationField;

        private MailboxConnectorTypes importTypeField;

        private Configuration importConfigurationField;

        private MailboxConnectorTypes exportTypeField;

        private Configuration exportConfigurationField;

        private SqlAuditLogConfiguration auditLogConfigurationField;
        
        private string cultureField;
        
        private MailboxFlags flagsField;
        
        private ProcessingRequirements processingRequirementField;
        
        private ZoneRequirements zoneRequirementField;
        
        private string advancedOptionsField;
        
        private bool endUserCredentialsFormSpecified1Field;
        
        private string endUserCredentialsFormMessageField;
        
        private string additionalRecipientsSuccessEmailsField;
        
        private bool emailSuccessSpecified1Field;
        
        private string emailSuccessBodyField;
        
        private string emailSuccessSubjectField;
        
        private string additionalRecipientsFailureEmailsField;
        
        private bool emailFailureSpecified1Field;
        
        private string emailFailureBodyField;
        
        private string emailFailureSubjectField;
        
        private bool emailRequestCredentialsSpecified1Field;
        
        private string emailRequestCredentialsBodyField;
        
        private string emailRequestCredentialsSubjectField;
        
        private ProjectTypes projectTypeField;
        
        private System.Nullable<long> maxLicensesToConsumeField;

        private string categoriesField;

        private System.Nullable<AuditLogType> auditLogTypeField;
        
        private string accessTokenField;
        
        private System.Nullable<System.DateTime> mspcSynchronizationDateField;

        private System.Nullable<System.Guid> organizationIdField;

        private long exportConfigurationChecksumField;
        
        private long importConfigurationChecksumField;

        private System.Nullable<System.Guid> selectedExportEndpointIdField;

        private System.Nullable<System.Guid> selectedImportEndpointIdField;

        private System.Nullable<HybridDelegateLockType> delegateLockingOptionIdField;

        /// <remarks/>
        public System.DateTime CreateDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime UpdateDate {
            get {
                return this.updateDateField;
            }
            set {
                this.updateDateField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> ParentConnectorId {
            get {
                return this.parentConnectorIdField;
            }
            set {
                this.parentConnectorIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid PortalId {
            get {
                return this.portalIdField;
            }
            set {
                this.portalIdField = value;
            }
        }
        
        /// <remarks/>
        public string PortalStage {
            get {
                return this.portalStageField;
            }
            set {
                this.portalStageField = value;
            }
        }
        
        /// <remarks/>
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        public string Tags {
            get {
                return this.tagsField;
            }
            set {
                this.tagsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<MailboxItemTypes> DisabledMailboxItemTypes {
            get {
                return this.disabledMailboxItemTypesField;
            }
            set {
                this.disabledMailboxItemTypesField = value;
            }
        }
        
        /// <remarks/>
        public string DisabledMailboxExtendedItemTypes {
            get {
                return this.disabledMailboxExtendedItemTypesField;
            }
            set {
                this.disabledMailboxExtendedItemTypesField = value;
            }
        }
        
        /// <remarks/>
        public string FolderFilter {
            get {
                return this.folderFilterField;
            }
            set {
                this.folderFilterField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime ItemEndDate {
            get {
                return this.itemEndDateField;
            }
            set {
                this.itemEndDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime ItemStartDate {
            get {
                return this.itemStartDateField;
            }
            set {
                this.itemStartDateField = value;
            }
        }
        
        /// <remarks/>
        public long MaximumDataTransferRate {
            get {
                return this.maximumDataTransferRateField;
            }
            set {
                this.maximumDataTransferRateField = value;
            }
        }
        
        /// <remarks/>
        public long MaximumDataTransferRateDuration {
            get {
                return this.maximumDataTransferRateDurationField;
            }
            set {
                this.maximumDataTransferRateDurationField = value;
            }
        }
        
        /// <remarks/>
        public int MaximumItemFailures {
            get {
                return this.maximumItemFailuresField;
            }
            set {
                this.maximumItemFailuresField = value;
            }
        }
        
        /// <remarks/>
        public int MaximumItemRetry {
            get {
                return this.maximumItemRetryField;
            }
            set {
                this.maximumItemRetryField = value;
            }
        }
        
        /// <remarks/>
        public int ItemRetryTimeout {
            get {
                return this.itemRetryTimeoutField;
            }
            set {
                this.itemRetryTimeoutField = value;
            }
        }
        
        /// <remarks/>
        public int MaximumSimultaneousMigrations {
            get {
                return this.maximumSimultaneousMigrationsField;
            }
            set {
                this.maximumSimultaneousMigrationsField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public int PurgePeriod {
            get {
                return this.purgePeriodField;
            }
            set {
                this.purgePeriodField = value;
            }
        }
        
        /// <remarks/>
        public int PurgeNotification {
            get {
                return this.purgeNotificationField;
            }
            set {
                this.purgeNotificationField = value;
            }
        }
        
        /// <remarks/>
        public MailboxConnectorTypes ImportType {
            get {
                return this.importTypeField;
            }
            set {
                this.importTypeField = value;
            }
        }
        
        /// <remarks/>
        public Configuration ImportConfiguration {
            get {
                return this.importConfigurationField;
            }
            set {
                this.importConfigurationField = value;
            }
        }
        
        /// <remarks/>
        public MailboxConnectorTypes ExportType {
            get {
                return this.exportTypeField;
            }
            set {
                this.exportTypeField = value;
            }
        }
        
        /// <remarks/>
        public Configuration ExportConfiguration {
            get {
                return this.exportConfigurationField;
            }
            set {
                this.exportConfigurationField = value;
            }
        }
        
        /// <remarks/>
        public SqlAuditLogConfiguration AuditLogConfiguration {
            get {
                return this.auditLogConfigurationField;
            }
            set {
                this.auditLogConfigurationField = value;
            }
        }
        
        /// <remarks/>
        public string Culture {
            get {
                return this.cultureField;
            }
            set {
                this.cultureField = value;
            }
        }
        
        /// <remarks/>
        public MailboxFlags Flags {
            get {
                return this.flagsField;
            }
            set {
                this.flagsField = value;
            }
        }
        
        /// <remarks/>
        public ProcessingRequirements ProcessingRequirement {
            get {
                return this.processingRequirementField;
            }
            set {
                this.processingRequirementField = value;
            }
        }
        
        /// <remarks/>
        public ZoneRequirements ZoneRequirement {
            get {
                return this.zoneRequirementField;
            }
            set {
                this.zoneRequirementField = value;
            }
        }
        
        /// <remarks/>
        public string AdvancedOptions {
            get {
                return this.advancedOptionsField;
            }
            set {
                this.advancedOptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EndUserCredentialsFormSpecified")]
        public bool EndUserCredentialsFormSpecified1 {
            get {
                return this.endUserCredentialsFormSpecified1Field;
            }
            set {
                this.endUserCredentialsFormSpecified1Field = value;
            }
        }
        
        /// <remarks/>
        public string EndUserCredentialsFormMessage {
            get {
                return this.endUserCredentialsFormMessageField;
            }
            set {
                this.endUserCredentialsFormMessageField = value;
            }
        }
        
        /// <remarks/>
        public string AdditionalRecipientsSuccessEmails {
            get {
                return this.additionalRecipientsSuccessEmailsField;
            }
            set {
                this.additionalRecipientsSuccessEmailsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EmailSuccessSpecified")]
        public bool EmailSuccessSpecified1 {
            get {
                return this.emailSuccessSpecified1Field;
            }
            set {
                this.emailSuccessSpecified1Field = value;
            }
        }
        
        /// <remarks/>
        public string EmailSuccessBody {
            get {
                return this.emailSuccessBodyField;
            }
            set {
                this.emailSuccessBodyField = value;
            }
        }
        
        /// <remarks/>
        public string EmailSuccessSubject {
            get {
                return this.emailSuccessSubjectField;
            }
            set {
                this.emailSuccessSubjectField = value;
            }
        }
        
        /// <remarks/>
        public string AdditionalRecipientsFailureEmails {
            get {
                return this.additionalRecipientsFailureEmailsField;
            }
            set {
                this.additionalRecipientsFailureEmailsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EmailFailureSpecified")]
        public bool EmailFailureSpecified1 {
            get {
                return this.emailFailureSpecified1Field;
            }
            set {
                this.emailFailureSpecified1Field = value;
            }
        }
        
        /// <remarks/>
        public string EmailFailureBody {
            get {
                return this.emailFailureBodyField;
            }
            set {
                this.emailFailureBodyField = value;
            }
        }
        
        /// <remarks/>
        public string EmailFailureSubject {
            get {
                return this.emailFailureSubjectField;
            }
            set {
                this.emailFailureSubjectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EmailRequestCredentialsSpecified")]
        public bool EmailRequestCredentialsSpecified1 {
            get {
                return this.emailRequestCredentialsSpecified1Field;
            }
            set {
                this.emailRequestCredentialsSpecified1Field = value;
            }
        }
        
        /// <remarks/>
        public string EmailRequestCredentialsBody {
            get {
                return this.emailRequestCredentialsBodyField;
            }
            set {
                this.emailRequestCredentialsBodyField = value;
            }
        }
        
        /// <remarks/>
        public string EmailRequestCredentialsSubject {
            get {
                return this.emailRequestCredentialsSubjectField;
            }
            set {
                this.emailRequestCredentialsSubjectField = value;
            }
        }
        
        /// <remarks/>
        public ProjectTypes ProjectType {
            get {
                return this.projectTypeField;
            }
            set {
                this.projectTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> MaxLicensesToConsume {
            get {
                return this.maxLicensesToConsumeField;
            }
            set {
                this.maxLicensesToConsumeField = value;
            }
        }
        
        /// <remarks/>
        public string Categories {
            get {
                return this.categoriesField;
            }
            set {
                this.categoriesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<AuditLogType> AuditLogType {
            get {
                return this.auditLogTypeField;
            }
            set {
                this.auditLogTypeField = value;
            }
        }
        
        /// <remarks/>
        public string AccessToken {
            get {
                return this.accessTokenField;
            }
            set {
                this.accessTokenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> MspcSynchronizationDate {
            get {
                return this.mspcSynchronizationDateField;
            }
            set {
                this.mspcSynchronizationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> OrganizationId {
            get {
                return this.organizationIdField;
            }
            set {
                this.organizationIdField = value;
            }
        }
        
        /// <remarks/>
        public long ExportConfigurationChecksum {
            get {
                return this.exportConfigurationChecksumField;
            }
            set {
                this.exportConfigurationChecksumField = value;
            }
        }
        
        /// <remarks/>
        public long ImportConfigurationChecksum {
            get {
                return this.importConfigurationChecksumField;
            }
            set {
                this.importConfigurationChecksumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> SelectedExportEndpointId {
            get {
                return this.selectedExportEndpointIdField;
            }
            set {
                this.selectedExportEndpointIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> SelectedImportEndpointId {
            get {
                return this.selectedImportEndpointIdField;
            }
            set {
                this.selectedImportEndpointIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<HybridDelegateLockType> DelegateLockingOptionId {
            get {
                return this.delegateLockingOptionIdField;
            }
            set {
                this.delegateLockingOptionIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class MailboxConnectorSummary : MailboxConnector {
        
        private int totalField;
        
        private int notMigratedField;

        private int processingField;

        private int completedField;

        private int failedField;

        private int stoppedField;

        private int waitingForEndUserField;
        
        private System.DateTime lastUsedDateField;

        private int childConnectorsCountField;

        private int orderField;

        private string tenantCountryCodeField;

        private System.Nullable<ZoneRequirements> automaticallyDetectedDestinationTenantZoneField;
        
        private string serverZoneRequirementsNameField;

        /// <remarks/>
        public int Total {
            get {
                return this.totalField;
            }
            set {
                this.totalField = value;
            }
        }
        
        /// <remarks/>
        public int NotMigrated {
            get {
                return this.notMigratedField;
            }
            set {
                this.notMigratedField = value;
            }
        }
        
        /// <remarks/>
        public int Processing {
            get {
                return this.processingField;
            }
            set {
                this.processingField = value;
            }
        }
        
        /// <remarks/>
        public int Completed {
            get {
                return this.completedField;
            }
            set {
                this.completedField = value;
            }
        }
        
        /// <remarks/>
        public int Failed {
            get {
                return this.failedField;
            }
            set {
                this.failedField = value;
            }
        }
        
        /// <remarks/>
        public int Stopped {
            get {
                return this.stoppedField;
            }
            set {
                this.stoppedField = value;
            }
        }
        
        /// <remarks/>
        public int WaitingForEndUser {
            get {
                return this.waitingForEndUserField;
            }
            set {
                this.waitingForEndUserField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime LastUsedDate {
            get {
                return this.lastUsedDateField;
            }
            set {
                this.lastUsedDateField = value;
            }
        }
        
        /// <remarks/>
        public int ChildConnectorsCount {
            get {
                return this.childConnectorsCountField;
            }
            set {
                this.childConnectorsCountField = value;
            }
        }
        
        /// <remarks/>
        public int Order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
            }
        }
        
        /// <remarks/>
        public string TenantCountryCode {
            get {
                return this.tenantCountryCodeField;
            }
            set {
                this.tenantCountryCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<ZoneRequirements> AutomaticallyDetectedDestinationTenantZone {
            get {
                return this.automaticallyDetectedDestinationTenantZoneField;
            }
            set {
                this.automaticallyDetectedDestinationTenantZoneField = value;
            }
        }
        
        /// <remarks/>
        public string ServerZoneRequirementsName {
            get {
                return this.serverZoneRequirementsNameField;
            }
            set {
                this.serverZoneRequirementsNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class MailboxAsset : EntityWrapper {
        
        private System.Guid connectorIdField;
        
        private System.Guid mailboxIdField;
        
        private MailboxAssetType assetTypeField;
        
        private string assetNameField;
        
        private string assetUriField;
        
        private System.DateTime assetUriExpiryDateField;
        
        private System.DateTime createDateField;
        
        private System.DateTime updateDateField;
        
        private string mimeTypeField;
        
        private long sizeField;
        
        private MailboxAssetStatus assetStatusField;
        
        /// <remarks/>
        public System.Guid ConnectorId {
            get {
                return this.connectorIdField;
            }
            set {
                this.connectorIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid MailboxId {
            get {
                return this.mailboxIdField;
            }
            set {
                this.mailboxIdField = value;
            }
        }
        
        /// <remarks/>
        public MailboxAssetType AssetType {
            get {
                return this.assetTypeField;
            }
            set {
                this.assetTypeField = value;
            }
        }
        
        /// <remarks/>
        public string AssetName {
            get {
                return this.assetNameField;
            }
            set {
                this.assetNameField = value;
            }
        }
        
        /// <remarks/>
        public string AssetUri {
            get {
                return this.assetUriField;
            }
            set {
                this.assetUriField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime AssetUriExpiryDate {
            get {
                return this.assetUriExpiryDateField;
            }
            set {
                this.assetUriExpiryDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime CreateDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime UpdateDate {
            get {
                return this.updateDateField;
            }
            set {
                this.updateDateField = value;
            }
        }
        
        /// <remarks/>
        public string MimeType {
            get {
                return this.mimeTypeField;
            }
            set {
                this.mimeTypeField = value;
            }
        }
        
        /// <remarks/>
        public long Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        /// <remarks/>
        public MailboxAssetStatus AssetStatus {
            get {
                return this.assetStatusField;
            }
            set {
                this.assetStatusField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class MailboxConnectorDetails : EntityWrapper {
        
        private System.DateTime createDateField;
        
        private System.DateTime updateDateField;
        
        private int orderField;
        
        private System.Nullable<ZoneRequirements> automaticallyDetectedDestinationTenantZoneField;
        
        private string tenantCountryCodeField;
        
        private string serverZoneRequirementsNameField;
        
        private bool pageAutoRefreshField;
        
        private int pageAutoRefreshIntervalField;
        
        /// <remarks/>
        public System.DateTime CreateDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime UpdateDate {
            get {
                return this.updateDateField;
            }
            set {
                this.updateDateField = value;
            }
        }
        
        /// <remarks/>
        public int Order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<ZoneRequirements> AutomaticallyDetectedDestinationTenantZone {
            get {
                return this.automaticallyDetectedDestinationTenantZoneField;
            }
            set {
                this.automaticallyDetectedDestinationTenantZoneField = value;
            }
        }
        
        /// <remarks/>
        public string TenantCountryCode {
            get {
                return this.tenantCountryCodeField;
            }
            set {
                this.tenantCountryCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ServerZoneRequirementsName {
            get {
                return this.serverZoneRequirementsNameField;
            }
            set {
                this.serverZoneRequirementsNameField = value;
            }
        }
        
        /// <remarks/>
        public bool PageAutoRefresh {
            get {
                return this.pageAutoRefreshField;
            }
            set {
                this.pageAutoRefreshField = value;
            }
        }
        
        /// <remarks/>
        public int PageAutoRefreshInterval {
            get {
                return this.pageAutoRefreshIntervalField;
            }
            set {
                this.pageAutoRefreshIntervalField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class MailboxMigration : EntityWrapper {
        
        private System.DateTime createDateField;
        
        private System.DateTime updateDateField;
        
        private System.Guid mailboxIdField;
        
        private System.Guid connectorIdField;
        
        private System.Guid serverIdField;
        
        private System.Guid userIdField;
        
        private System.Nullable<System.DateTime> itemEndDateField;
        
        private System.Nullable<System.DateTime> itemStartDateField;
        
        private bool useServerAffinityField;
        
        private string versionField;
        
        private string tagsField;
        
        private System.DateTime startDateField;
        
        private System.DateTime startRequestedDateField;
        
        private System.DateTime completeDateField;
        
        private string failureMessageField;
        
        private string failureStackField;
        
        private string ipAddressField;
        
        private long maximumDataTransferField;
        
        private int maximumItemsPerFolderField;
        
        private int priorityField;
        
        private System.DateTime repairStartDateField;
        
        private System.DateTime repairEndDateField;
        
        private MailboxQueueStatus statusField;
        
        private MailboxQueueTypes typeField;
        
        private System.Guid licensePackIdField;
        
        private System.Guid masterLicensePackIdField;
        
        private bool consumedLicenseField;
        
        private string restrictionField;
        
        private string migrationServerIpField;
        
        private System.Nullable<MailboxItemTypes> itemTypesField;
        
        private string extendedItemTypesField;
        
        private string accessTokenField;
        
        private System.Guid productSkuIdField;
        
        private System.Nullable<int> assignmentCountField;
        
        /// <remarks/>
        public System.DateTime CreateDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime UpdateDate {
            get {
                return this.updateDateField;
            }
            set {
                this.updateDateField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid MailboxId {
            get {
                return this.mailboxIdField;
            }
            set {
                this.mailboxIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid ConnectorId {
            get {
                return this.connectorIdField;
            }
            set {
                this.connectorIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid ServerId {
            get {
                return this.serverIdField;
            }
            set {
                this.serverIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ItemEndDate {
            get {
                return this.itemEndDateField;
            }
            set {
                this.itemEndDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ItemStartDate {
            get {
                return this.itemStartDateField;
            }
            set {
                this.itemStartDateField = value;
            }
        }
        
        /// <remarks/>
        public bool UseServerAffinity {
            get {
                return this.useServerAffinityField;
            }
            set {
                this.useServerAffinityField = value;
            }
        }
        
        /// <remarks/>
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        public string Tags {
            get {
                return this.tagsField;
            }
            set {
                this.tagsField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime StartRequestedDate {
            get {
                return this.startRequestedDateField;
            }
            set {
                this.startRequestedDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime CompleteDate {
            get {
                return this.completeDateField;
            }
            set {
                this.completeDateField = value;
            }
        }
        
        /// <remarks/>
        public string FailureMessage {
            get {
                return this.failureMessageField;
            }
            set {
                this.failureMessageField = value;
            }
        }
        
        /// <remarks/>
        public string FailureStack {
            get {
                return this.failureStackField;
            }
            set {
                this.failureStackField = value;
            }
        }
        
        /// <remarks/>
        public string IpAddress {
            get {
                return this.ipAddressField;
            }
            set {
                this.ipAddressField = value;
            }
        }
        
        /// <remarks/>
        public long MaximumDataTransfer {
            get {
                return this.maximumDataTransferField;
            }
            set {
                this.maximumDataTransferField = value;
            }
        }
        
        /// <remarks/>
        public int MaximumItemsPerFolder {
            get {
                return this.maximumItemsPerFolderField;
            }
            set {
                this.maximumItemsPerFolderField = value;
            }
        }
        
        /// <remarks/>
        public int Priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime RepairStartDate {
            get {
                return this.repairStartDateField;
            }
            set {
                this.repairStartDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime RepairEndDate {
            get {
                return this.repairEndDateField;
            }
            set {
                this.repairEndDateField = value;
            }
        }
        
        /// <remarks/>
        public MailboxQueueStatus Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public MailboxQueueTypes Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid LicensePackId {
            get {
                return this.licensePackIdField;
            }
            set {
                this.licensePackIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid MasterLicensePackId {
            get {
                return this.masterLicensePackIdField;
            }
            set {
                this.masterLicensePackIdField = value;
            }
        }
        
        /// <remarks/>
        public bool ConsumedLicense {
            get {
                return this.consumedLicenseField;
            }
            set {
                this.consumedLicenseField = value;
            }
        }
        
        /// <remarks/>
        public string Restriction {
            get {
                return this.restrictionField;
            }
            set {
                this.restrictionField = value;
            }
        }
        
        /// <remarks/>
        public string MigrationServerIp {
            get {
                return this.migrationServerIpField;
            }
            set {
                this.migrationServerIpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<MailboxItemTypes> ItemTypes {
            get {
                return this.itemTypesField;
            }
            set {
                this.itemTypesField = value;
            }
        }
        
        /// <remarks/>
        public string ExtendedItemTypes {
            get {
                return this.extendedItemTypesField;
            }
            set {
                this.extendedItemTypesField = value;
            }
        }
        
        /// <remarks/>
        public string AccessToken {
            get {
                return this.accessTokenField;
            }
            set {
                this.accessTokenField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid ProductSkuId {
            get {
                return this.productSkuIdField;
            }
            set {
                this.productSkuIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> AssignmentCount {
            get {
                return this.assignmentCountField;
            }
            set {
                this.assignmentCountField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class OrganizationalUnit : EntityWrapper {
        
        private System.Guid connectorIdField;
        
        private string nameField;
        
        private System.DateTime createDateField;
        
        private System.DateTime updateDateField;
        
        private int versionField;
        
        /// <remarks/>
        public System.Guid ConnectorId {
            get {
                return this.connectorIdField;
            }
            set {
                this.connectorIdField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime CreateDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime UpdateDate {
            get {
                return this.updateDateField;
            }
            set {
                this.updateDateField = value;
            }
        }
        
        /// <remarks/>
        public int Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }
}
