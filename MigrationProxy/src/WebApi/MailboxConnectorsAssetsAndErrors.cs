namespace MigrationProxy.WebApi {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSummary))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class MailboxConnector : Entity {
        
        private System.Guid idField;
        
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
        
        private string exportAdministrativePasswordField;
        
        private string exportAdministrativeUserNameField;
        
        private MailboxConnectorSettings exportSettingsField;
        
        private string importAdministrativePasswordField;
        
        private string importAdministrativeUserNameField;
        
        private MailboxConnectorSettings importSettingsField;
        
        private ADProjects aDProjectsField;
        
        private string cultureField;
        
        private HybridPreferences hybridOptionsField;
        
        private System.Nullable<HybridDelegateLockType> delegateLockingOptionIdField;
        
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

        private System.Nullable<ProjectTypes> projectTypeField;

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

        public System.Guid Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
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
        
        public System.Guid UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> ParentConnectorId {
            get {
                return this.parentConnectorIdField;
            }
            set {
                this.parentConnectorIdField = value;
            }
        }
        
        public System.Guid PortalId {
            get {
                return this.portalIdField;
            }
            set {
                this.portalIdField = value;
            }
        }
        
        public string PortalStage {
            get {
                return this.portalStageField;
            }
            set {
                this.portalStageField = value;
            }
        }
        
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        public string Tags {
            get {
                return this.tagsField;
            }
            set {
                this.tagsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<MailboxItemTypes> DisabledMailboxItemTypes {
            get {
                return this.disabledMailboxItemTypesField;
            }
            set {
                this.disabledMailboxItemTypesField = value;
            }
        }
        
        public string DisabledMailboxExtendedItemTypes {
            get {
                return this.disabledMailboxExtendedItemTypesField;
            }
            set {
                this.disabledMailboxExtendedItemTypesField = value;
            }
        }
        
        public string FolderFilter {
            get {
                return this.folderFilterField;
            }
            set {
                this.folderFilterField = value;
            }
        }
        
        public System.DateTime ItemEndDate {
            get {
                return this.itemEndDateField;
            }
            set {
                this.itemEndDateField = value;
            }
        }
        
        public System.DateTime ItemStartDate {
            get {
                return this.itemStartDateField;
            }
            set {
                this.itemStartDateField = value;
            }
        }
        
        public long MaximumDataTransferRate {
            get {
                return this.maximumDataTransferRateField;
            }
            set {
                this.maximumDataTransferRateField = value;
            }
        }
        
        public long MaximumDataTransferRateDuration {
            get {
                return this.maximumDataTransferRateDurationField;
            }
            set {
                this.maximumDataTransferRateDurationField = value;
            }
        }
        
        public int MaximumItemFailures {
            get {
                return this.maximumItemFailuresField;
            }
            set {
                this.maximumItemFailuresField = value;
            }
        }
        
        public int MaximumItemRetry {
            get {
                return this.maximumItemRetryField;
            }
            set {
                this.maximumItemRetryField = value;
            }
        }
        
        public int ItemRetryTimeout {
            get {
                return this.itemRetryTimeoutField;
            }
            set {
                this.itemRetryTimeoutField = value;
            }
        }
        
        public int MaximumSimultaneousMigrations {
            get {
                return this.maximumSimultaneousMigrationsField;
            }
            set {
                this.maximumSimultaneousMigrationsField = value;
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
        
        public int PurgePeriod {
            get {
                return this.purgePeriodField;
            }
            set {
                this.purgePeriodField = value;
            }
        }
        
        public int PurgeNotification {
            get {
                return this.purgeNotificationField;
            }
            set {
                this.purgeNotificationField = value;
            }
        }
        
        public MailboxConnectorTypes ImportType {
            get {
                return this.importTypeField;
            }
            set {
                this.importTypeField = value;
            }
        }
        
        public Configuration ImportConfiguration {
            get {
                return this.importConfigurationField;
            }
            set {
                this.importConfigurationField = value;
            }
        }
        
        public MailboxConnectorTypes ExportType {
            get {
                return this.exportTypeField;
            }
            set {
                this.exportTypeField = value;
            }
        }
        
        public Configuration ExportConfiguration {
            get {
                return this.exportConfigurationField;
            }
            set {
                this.exportConfigurationField = value;
            }
        }
        
        public SqlAuditLogConfiguration AuditLogConfiguration {
            get {
                return this.auditLogConfigurationField;
            }
            set {
                this.auditLogConfigurationField = value;
            }
        }
        
        public string ExportAdministrativePassword {
            get {
                return this.exportAdministrativePasswordField;
            }
            set {
                this.exportAdministrativePasswordField = value;
            }
        }
        
        public string ExportAdministrativeUserName {
            get {
                return this.exportAdministrativeUserNameField;
            }
            set {
                this.exportAdministrativeUserNameField = value;
            }
        }
        
        public MailboxConnectorSettings ExportSettings {
            get {
                return this.exportSettingsField;
            }
            set {
                this.exportSettingsField = value;
            }
        }
        
        public string ImportAdministrativePassword {
            get {
                return this.importAdministrativePasswordField;
            }
            set {
                this.importAdministrativePasswordField = value;
            }
        }
        
        public string ImportAdministrativeUserName {
            get {
                return this.importAdministrativeUserNameField;
            }
            set {
                this.importAdministrativeUserNameField = value;
            }
        }
        
        public MailboxConnectorSettings ImportSettings {
            get {
                return this.importSettingsField;
            }
            set {
                this.importSettingsField = value;
            }
        }
        
        public ADProjects ADProjects {
            get {
                return this.aDProjectsField;
            }
            set {
                this.aDProjectsField = value;
            }
        }
        
        public string Culture {
            get {
                return this.cultureField;
            }
            set {
                this.cultureField = value;
            }
        }
        
        public HybridPreferences HybridOptions {
            get {
                return this.hybridOptionsField;
            }
            set {
                this.hybridOptionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<HybridDelegateLockType> DelegateLockingOptionId {
            get {
                return this.delegateLockingOptionIdField;
            }
            set {
                this.delegateLockingOptionIdField = value;
            }
        }
        
        public MailboxFlags Flags {
            get {
                return this.flagsField;
            }
            set {
                this.flagsField = value;
            }
        }
        
        public ProcessingRequirements ProcessingRequirement {
            get {
                return this.processingRequirementField;
            }
            set {
                this.processingRequirementField = value;
            }
        }
        
        public ZoneRequirements ZoneRequirement {
            get {
                return this.zoneRequirementField;
            }
            set {
                this.zoneRequirementField = value;
            }
        }
        
        public string AdvancedOptions {
            get {
                return this.advancedOptionsField;
            }
            set {
                this.advancedOptionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EndUserCredentialsFormSpecified")]
        public bool EndUserCredentialsFormSpecified1 {
            get {
                return this.endUserCredentialsFormSpecified1Field;
            }
            set {
                this.endUserCredentialsFormSpecified1Field = value;
            }
        }
        
        public string EndUserCredentialsFormMessage {
            get {
                return this.endUserCredentialsFormMessageField;
            }
            set {
                this.endUserCredentialsFormMessageField = value;
            }
        }
        
        public string AdditionalRecipientsSuccessEmails {
            get {
                return this.additionalRecipientsSuccessEmailsField;
            }
            set {
                this.additionalRecipientsSuccessEmailsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EmailSuccessSpecified")]
        public bool EmailSuccessSpecified1 {
            get {
                return this.emailSuccessSpecified1Field;
            }
            set {
                this.emailSuccessSpecified1Field = value;
            }
        }
        
        public string EmailSuccessBody {
            get {
                return this.emailSuccessBodyField;
            }
            set {
                this.emailSuccessBodyField = value;
            }
        }
        
        public string EmailSuccessSubject {
            get {
                return this.emailSuccessSubjectField;
            }
            set {
                this.emailSuccessSubjectField = value;
            }
        }
        
        public string AdditionalRecipientsFailureEmails {
            get {
                return this.additionalRecipientsFailureEmailsField;
            }
            set {
                this.additionalRecipientsFailureEmailsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EmailFailureSpecified")]
        public bool EmailFailureSpecified1 {
            get {
                return this.emailFailureSpecified1Field;
            }
            set {
                this.emailFailureSpecified1Field = value;
            }
        }
        
        public string EmailFailureBody {
            get {
                return this.emailFailureBodyField;
            }
            set {
                this.emailFailureBodyField = value;
            }
        }
        
        public string EmailFailureSubject {
            get {
                return this.emailFailureSubjectField;
            }
            set {
                this.emailFailureSubjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EmailRequestCredentialsSpecified")]
        public bool EmailRequestCredentialsSpecified1 {
            get {
                return this.emailRequestCredentialsSpecified1Field;
            }
            set {
                this.emailRequestCredentialsSpecified1Field = value;
            }
        }
        
        public string EmailRequestCredentialsBody {
            get {
                return this.emailRequestCredentialsBodyField;
            }
            set {
                this.emailRequestCredentialsBodyField = value;
            }
        }
        
        public string EmailRequestCredentialsSubject {
            get {
                return this.emailRequestCredentialsSubjectField;
            }
            set {
                this.emailRequestCredentialsSubjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<ProjectTypes> ProjectType {
            get {
                return this.projectTypeField;
            }
            set {
                this.projectTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> MaxLicensesToConsume {
            get {
                return this.maxLicensesToConsumeField;
            }
            set {
                this.maxLicensesToConsumeField = value;
            }
        }
        
        public string Categories {
            get {
                return this.categoriesField;
            }
            set {
                this.categoriesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<AuditLogType> AuditLogType {
            get {
                return this.auditLogTypeField;
            }
            set {
                this.auditLogTypeField = value;
            }
        }

        public string AccessToken {
            get {
                return this.accessTokenField;
            }
            set {
                this.accessTokenField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> MspcSynchronizationDate {
            get {
                return this.mspcSynchronizationDateField;
            }
            set {
                this.mspcSynchronizationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> OrganizationId {
            get {
                return this.organizationIdField;
            }
            set {
                this.organizationIdField = value;
            }
        }
        
        public long ExportConfigurationChecksum {
            get {
                return this.exportConfigurationChecksumField;
            }
            set {
                this.exportConfigurationChecksumField = value;
            }
        }
        
        public long ImportConfigurationChecksum {
            get {
                return this.importConfigurationChecksumField;
            }
            set {
                this.importConfigurationChecksumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> SelectedExportEndpointId {
            get {
                return this.selectedExportEndpointIdField;
            }
            set {
                this.selectedExportEndpointIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> SelectedImportEndpointId {
            get {
                return this.selectedImportEndpointIdField;
            }
            set {
                this.selectedImportEndpointIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class HybridPreferences {
        
        private int mailboxQuotaField;
        
        private bool sendBatchStatusEmailField;
        
        private bool useSourceMailboxSettingsField;
        
        private bool setMailboxQuotaField;

        private System.Nullable<bool> useImapField;

        private System.Nullable<bool> usePopField;

        private System.Nullable<bool> setOWAField;

        private System.Nullable<bool> setActiveSyncField;

        public int MailboxQuota {
            get {
                return this.mailboxQuotaField;
            }
            set {
                this.mailboxQuotaField = value;
            }
        }
        
        public bool SendBatchStatusEmail {
            get {
                return this.sendBatchStatusEmailField;
            }
            set {
                this.sendBatchStatusEmailField = value;
            }
        }
        
        public bool UseSourceMailboxSettings {
            get {
                return this.useSourceMailboxSettingsField;
            }
            set {
                this.useSourceMailboxSettingsField = value;
            }
        }
        
        public bool SetMailboxQuota {
            get {
                return this.setMailboxQuotaField;
            }
            set {
                this.setMailboxQuotaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> UseImap {
            get {
                return this.useImapField;
            }
            set {
                this.useImapField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> UsePop {
            get {
                return this.usePopField;
            }
            set {
                this.usePopField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> SetOWA {
            get {
                return this.setOWAField;
            }
            set {
                this.setOWAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> SetActiveSync {
            get {
                return this.setActiveSyncField;
            }
            set {
                this.setActiveSyncField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class MailboxConnectorSummary : MailboxConnector {
        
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

        public int Total {
            get {
                return this.totalField;
            }
            set {
                this.totalField = value;
            }
        }
        
        public int NotMigrated {
            get {
                return this.notMigratedField;
            }
            set {
                this.notMigratedField = value;
            }
        }
        
        public int Processing {
            get {
                return this.processingField;
            }
            set {
                this.processingField = value;
            }
        }
        
        public int Completed {
            get {
                return this.completedField;
            }
            set {
                this.completedField = value;
            }
        }
        
        public int Failed {
            get {
                return this.failedField;
            }
            set {
                this.failedField = value;
            }
        }
        
        public int Stopped {
            get {
                return this.stoppedField;
            }
            set {
                this.stoppedField = value;
            }
        }
        
        public int WaitingForEndUser {
            get {
                return this.waitingForEndUserField;
            }
            set {
                this.waitingForEndUserField = value;
            }
        }
        
        public System.DateTime LastUsedDate {
            get {
                return this.lastUsedDateField;
            }
            set {
                this.lastUsedDateField = value;
            }
        }
        
        public int ChildConnectorsCount {
            get {
                return this.childConnectorsCountField;
            }
            set {
                this.childConnectorsCountField = value;
            }
        }
        
        public int Order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
            }
        }
        
        public string TenantCountryCode {
            get {
                return this.tenantCountryCodeField;
            }
            set {
                this.tenantCountryCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<ZoneRequirements> AutomaticallyDetectedDestinationTenantZone {
            get {
                return this.automaticallyDetectedDestinationTenantZoneField;
            }
            set {
                this.automaticallyDetectedDestinationTenantZoneField = value;
            }
        }
        
        public string ServerZoneRequirementsName {
            get {
                return this.serverZoneRequirementsNameField;
            }
            set {
                this.serverZoneRequirementsNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class MailboxConnectorDetails : Entity {
        
        private System.Guid idField;
        
        private System.DateTime createDateField;
        
        private System.DateTime updateDateField;
        
        private bool pageAutoRefreshField;
        
        private int pageAutoRefreshIntervalField;
        
        private int orderField;
        
        private string tenantCountryCodeField;
        
        private System.Nullable<ZoneRequirements> automaticallyDetectedDestinationTenantZoneField;

        private string serverZoneRequirementsNameField;

        public System.Guid Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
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
        
        public bool PageAutoRefresh {
            get {
                return this.pageAutoRefreshField;
            }
            set {
                this.pageAutoRefreshField = value;
            }
        }
        
        public int PageAutoRefreshInterval {
            get {
                return this.pageAutoRefreshIntervalField;
            }
            set {
                this.pageAutoRefreshIntervalField = value;
            }
        }
        
        public int Order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
            }
        }
        
        public string TenantCountryCode {
            get {
                return this.tenantCountryCodeField;
            }
            set {
                this.tenantCountryCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<ZoneRequirements> AutomaticallyDetectedDestinationTenantZone {
            get {
                return this.automaticallyDetectedDestinationTenantZoneField;
            }
            set {
                this.automaticallyDetectedDestinationTenantZoneField = value;
            }
        }
        
        public string ServerZoneRequirementsName {
            get {
                return this.serverZoneRequirementsNameField;
            }
            set {
                this.serverZoneRequirementsNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class MailboxAsset : Entity {
        
        private System.Guid idField;
        
        private System.Guid connectorIdField;
        
        private System.Guid mailboxIdField;
        
        private MailboxAssetType assetTypeField;
        
        private string assetNameField;
        
        private string assetUriField;
        
        private System.DateTime assetUriExpiryDateField;
        
        private System.DateTime createDateField;
        
        private System.DateTime updateDateField;
        
        private bool isDeletedField;
        
        private string mimeTypeField;
        
        private long sizeField;
        
        private MailboxAssetStatus assetStatusField;

        public System.Guid Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public System.Guid ConnectorId {
            get {
                return this.connectorIdField;
            }
            set {
                this.connectorIdField = value;
            }
        }
        
        public System.Guid MailboxId {
            get {
                return this.mailboxIdField;
            }
            set {
                this.mailboxIdField = value;
            }
        }
        
        public MailboxAssetType AssetType {
            get {
                return this.assetTypeField;
            }
            set {
                this.assetTypeField = value;
            }
        }
        
        public string AssetName {
            get {
                return this.assetNameField;
            }
            set {
                this.assetNameField = value;
            }
        }
        
        public string AssetUri {
            get {
                return this.assetUriField;
            }
            set {
                this.assetUriField = value;
            }
        }
        
        public System.DateTime AssetUriExpiryDate {
            get {
                return this.assetUriExpiryDateField;
            }
            set {
                this.assetUriExpiryDateField = value;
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
        
        public bool IsDeleted {
            get {
                return this.isDeletedField;
            }
            set {
                this.isDeletedField = value;
            }
        }
        
        public string MimeType {
            get {
                return this.mimeTypeField;
            }
            set {
                this.mimeTypeField = value;
            }
        }
        
        public long Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        public MailboxAssetStatus AssetStatus {
            get {
                return this.assetStatusField;
            }
            set {
                this.assetStatusField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class MailboxConnectorPurge : Entity {
        
        private System.Guid idField;
        
        private System.DateTime createDateField;
        
        private System.DateTime updateDateField;
        
        private System.DateTime purgeDateField;
        
        private System.DateTime purgeNotificationDateField;
        
        private string versionField;
        
        private System.Guid userIdField;
        
        private string nameField;

        public System.Guid Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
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
        
        public System.DateTime PurgeDate {
            get {
                return this.purgeDateField;
            }
            set {
                this.purgeDateField = value;
            }
        }
        
        public System.DateTime PurgeNotificationDate {
            get {
                return this.purgeNotificationDateField;
            }
            set {
                this.purgeNotificationDateField = value;
            }
        }
        
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        public System.Guid UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class MailboxError : Entity {
        
        private System.Guid idField;
        
        private long autoIdField;
        
        private System.Guid mailboxIdField;
        
        private System.DateTime createDateField;
        
        private System.DateTime updateDateField;
        
        private string messageField;
        
        private string stackField;
        
        private MailboxErrorType typeField;

        private System.Nullable<ErrorSeverityLevel> severityField;

        private string folderIdField;
        
        private string containerNameField;
        
        private string itemIdField;
        
        private string itemSubjectField;
        
        private long itemSizeField;
        
        private SupportArticle[] supportArticlesField;

        public System.Guid Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public long AutoId {
            get {
                return this.autoIdField;
            }
            set {
                this.autoIdField = value;
            }
        }
        
        public System.Guid MailboxId {
            get {
                return this.mailboxIdField;
            }
            set {
                this.mailboxIdField = value;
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
        
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        public string Stack {
            get {
                return this.stackField;
            }
            set {
                this.stackField = value;
            }
        }
        
        public MailboxErrorType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<ErrorSeverityLevel> Severity {
            get {
                return this.severityField;
            }
            set {
                this.severityField = value;
            }
        }
        
        public string FolderId {
            get {
                return this.folderIdField;
            }
            set {
                this.folderIdField = value;
            }
        }
        
        public string ContainerName {
            get {
                return this.containerNameField;
            }
            set {
                this.containerNameField = value;
            }
        }
        
        public string ItemId {
            get {
                return this.itemIdField;
            }
            set {
                this.itemIdField = value;
            }
        }
        
        public string ItemSubject {
            get {
                return this.itemSubjectField;
            }
            set {
                this.itemSubjectField = value;
            }
        }
        
        public long ItemSize {
            get {
                return this.itemSizeField;
            }
            set {
                this.itemSizeField = value;
            }
        }
        
        public SupportArticle[] SupportArticles {
            get {
                return this.supportArticlesField;
            }
            set {
                this.supportArticlesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class SupportArticle {
        
        private string idField;

        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
}
