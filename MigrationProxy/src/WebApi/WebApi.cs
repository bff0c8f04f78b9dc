using System.Xml.Serialization;

namespace MigrationProxy.WebApi {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class LicensePack : Entity {
        
        private System.Guid idField;
        
        private System.DateTime createDateField;
        
        private System.DateTime updateDateField;
        
        private System.Guid userIdField;
        
        private System.Guid accountIdField;
        
        private System.Guid invoiceIdField;
        
        private System.Guid quoteIdField;
        
        private System.Guid masterLicensePackIdField;
        
        private System.Guid licenseKeyField;
        
        private System.Guid portalIdField;
        
        private System.Guid affiliateUserIdField;
        
        private System.Guid affiliateAccountIdField;
        
        private System.DateTime affiliateGrantDateField;
        
        private System.DateTime expireDateField;
        
        private LicenseType licenseTypeField;
        
        private LicenseCategory licenseCategoryField;
        
        private LicenseSku licenseSkuField;
        
        private System.Guid productSkuIdField;
        
        private long purchasedField;
        
        private long refundedField;
        
        private long grantedField;
        
        private long revokedField;
        
        private long usedField;
        
        private long acceleratedField;
        
        private bool upgradedField;
        
        private string restrictionField;
        
        private string notificationField;
        
        private string notesField;
        
        private System.Guid workgroupOrganizationIdField;
        
        private System.Nullable<decimal> unitPriceField;
        
        private System.Nullable<System.Guid> exchangeRateIdField;
        
        /// <remarks/>
        public System.Guid Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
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
        public System.Guid UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid AccountId {
            get {
                return this.accountIdField;
            }
            set {
                this.accountIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid InvoiceId {
            get {
                return this.invoiceIdField;
            }
            set {
                this.invoiceIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid QuoteId {
            get {
                return this.quoteIdField;
            }
            set {
                this.quoteIdField = value;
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
        public System.Guid LicenseKey {
            get {
                return this.licenseKeyField;
            }
            set {
                this.licenseKeyField = value;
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
        public System.Guid AffiliateUserId {
            get {
                return this.affiliateUserIdField;
            }
            set {
                this.affiliateUserIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid AffiliateAccountId {
            get {
                return this.affiliateAccountIdField;
            }
            set {
                this.affiliateAccountIdField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime AffiliateGrantDate {
            get {
                return this.affiliateGrantDateField;
            }
            set {
                this.affiliateGrantDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime ExpireDate {
            get {
                return this.expireDateField;
            }
            set {
                this.expireDateField = value;
            }
        }
        
        /// <remarks/>
        public LicenseType LicenseType {
            get {
                return this.licenseTypeField;
            }
            set {
                this.licenseTypeField = value;
            }
        }
        
        /// <remarks/>
        public LicenseCategory LicenseCategory {
            get {
                return this.licenseCategoryField;
            }
            set {
                this.licenseCategoryField = value;
            }
        }
        
        /// <remarks/>
        public LicenseSku LicenseSku {
            get {
                return this.licenseSkuField;
            }
            set {
                this.licenseSkuField = value;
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
        public long Purchased {
            get {
                return this.purchasedField;
            }
            set {
                this.purchasedField = value;
            }
        }
        
        /// <remarks/>
        public long Refunded {
            get {
                return this.refundedField;
            }
            set {
                this.refundedField = value;
            }
        }
        
        /// <remarks/>
        public long Granted {
            get {
                return this.grantedField;
            }
            set {
                this.grantedField = value;
            }
        }
        
        /// <remarks/>
        public long Revoked {
            get {
                return this.revokedField;
            }
            set {
                this.revokedField = value;
            }
        }
        
        /// <remarks/>
        public long Used {
            get {
                return this.usedField;
            }
            set {
                this.usedField = value;
            }
        }
        
        /// <remarks/>
        public long Accelerated {
            get {
                return this.acceleratedField;
            }
            set {
                this.acceleratedField = value;
            }
        }
        
        /// <remarks/>
        public bool Upgraded {
            get {
                return this.upgradedField;
            }
            set {
                this.upgradedField = value;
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
        public string Notification {
            get {
                return this.notificationField;
            }
            set {
                this.notificationField = value;
            }
        }
        
        /// <remarks/>
        public string Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid WorkgroupOrganizationId {
            get {
                return this.workgroupOrganizationIdField;
            }
            set {
                this.workgroupOrganizationIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> UnitPrice {
            get {
                return this.unitPriceField;
            }
            set {
                this.unitPriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> ExchangeRateId {
            get {
                return this.exchangeRateIdField;
            }
            set {
                this.exchangeRateIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxSummary))]
    public partial class Mailbox : Entity {
        
        private System.Guid idField;
        
        private System.Guid connectorIdField;
        
        private System.Guid customerEndUserIdField;
        
        private System.DateTime createDateField;
        
        private System.DateTime updateDateField;
        
        private string exportEmailAddressField;
        
        private string exportPasswordField;
        
        private string exportUserNameField;
        
        private MailboxFlags flagsField;
        
        private System.Nullable<MailboxItemTypes> disabledMailboxItemTypesField;
        
        private string disabledMailboxExtendedItemTypesField;
        
        private string folderFilterField;
        
        private string publicFolderPathField;
        
        private string importEmailAddressField;
        
        private string importPasswordField;
        
        private string importUserNameField;
        
        private string advancedOptionsField;
        
        private System.Nullable<long> licensesUsedField;
        
        private System.Nullable<long> lastLicensesUsedField;
        
        private System.Nullable<System.Guid> lastCorrelationIdField;
        
        private string categoriesField;
        
        private System.Nullable<System.DateTime> itemEndDateField;
        
        private System.Nullable<System.DateTime> itemStartDateField;
        
        private string exportLibraryField;
        
        private string exportUrlField;
        
        private string importLibraryField;
        
        private string importUrlField;
        
        private string tokenField;
        
        private string accessTokenField;
        
        private System.Nullable<System.DateTime> mspcSynchronizationDateField;
        
        private SubscriptionStatus syncSubscriptionStatusField;
        
        private System.Nullable<UserStatus> statusField;
        
        /// <remarks/>
        public System.Guid Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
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
        public System.Guid CustomerEndUserId {
            get {
                return this.customerEndUserIdField;
            }
            set {
                this.customerEndUserIdField = value;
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
        public string ExportEmailAddress {
            get {
                return this.exportEmailAddressField;
            }
            set {
                this.exportEmailAddressField = value;
            }
        }
        
        /// <remarks/>
        public string ExportPassword {
            get {
                return this.exportPasswordField;
            }
            set {
                this.exportPasswordField = value;
            }
        }
        
        /// <remarks/>
        public string ExportUserName {
            get {
                return this.exportUserNameField;
            }
            set {
                this.exportUserNameField = value;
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
        public string PublicFolderPath {
            get {
                return this.publicFolderPathField;
            }
            set {
                this.publicFolderPathField = value;
            }
        }
        
        /// <remarks/>
        public string ImportEmailAddress {
            get {
                return this.importEmailAddressField;
            }
            set {
                this.importEmailAddressField = value;
            }
        }
        
        /// <remarks/>
        public string ImportPassword {
            get {
                return this.importPasswordField;
            }
            set {
                this.importPasswordField = value;
            }
        }
        
        /// <remarks/>
        public string ImportUserName {
            get {
                return this.importUserNameField;
            }
            set {
                this.importUserNameField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> LicensesUsed {
            get {
                return this.licensesUsedField;
            }
            set {
                this.licensesUsedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> LastLicensesUsed {
            get {
                return this.lastLicensesUsedField;
            }
            set {
                this.lastLicensesUsedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> LastCorrelationId {
            get {
                return this.lastCorrelationIdField;
            }
            set {
                this.lastCorrelationIdField = value;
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
        public string ExportLibrary {
            get {
                return this.exportLibraryField;
            }
            set {
                this.exportLibraryField = value;
            }
        }
        
        /// <remarks/>
        public string ExportUrl {
            get {
                return this.exportUrlField;
            }
            set {
                this.exportUrlField = value;
            }
        }
        
        /// <remarks/>
        public string ImportLibrary {
            get {
                return this.importLibraryField;
            }
            set {
                this.importLibraryField = value;
            }
        }
        
        /// <remarks/>
        public string ImportUrl {
            get {
                return this.importUrlField;
            }
            set {
                this.importUrlField = value;
            }
        }
        
        /// <remarks/>
        public string Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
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
        public SubscriptionStatus SyncSubscriptionStatus {
            get {
                return this.syncSubscriptionStatusField;
            }
            set {
                this.syncSubscriptionStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<UserStatus> Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        public System.Guid UserId { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class MailboxSummary : Mailbox {
        
        private System.Guid lastQueueIdField;
        
        private MailboxQueueStatus lastQueueStatusField;
        
        private MailboxQueueTypes lastQueueTypeField;
        
        private System.Nullable<MailboxItemTypes> migratedItemTypesField;
        
        private bool lastQueueDateFilterAppliedField;
        
        private System.DateTime lastQueueCreateDateField;
        
        private System.DateTime lastQueueStartDateField;
        
        private System.DateTime lastQueueCompleteDateField;
        
        private System.DateTime smartUpdateDateField;
        
        private int totalContainersField;
        
        private int completeContainersField;
        
        private long totalErrorsField;
        
        private long errorCountField;
        
        private long warningCountField;
        
        /// <remarks/>
        public System.Guid LastQueueId {
            get {
                return this.lastQueueIdField;
            }
            set {
                this.lastQueueIdField = value;
            }
        }
        
        /// <remarks/>
        public MailboxQueueStatus LastQueueStatus {
            get {
                return this.lastQueueStatusField;
            }
            set {
                this.lastQueueStatusField = value;
            }
        }
        
        /// <remarks/>
        public MailboxQueueTypes LastQueueType {
            get {
                return this.lastQueueTypeField;
            }
            set {
                this.lastQueueTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<MailboxItemTypes> MigratedItemTypes {
            get {
                return this.migratedItemTypesField;
            }
            set {
                this.migratedItemTypesField = value;
            }
        }
        
        /// <remarks/>
        public bool LastQueueDateFilterApplied {
            get {
                return this.lastQueueDateFilterAppliedField;
            }
            set {
                this.lastQueueDateFilterAppliedField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime LastQueueCreateDate {
            get {
                return this.lastQueueCreateDateField;
            }
            set {
                this.lastQueueCreateDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime LastQueueStartDate {
            get {
                return this.lastQueueStartDateField;
            }
            set {
                this.lastQueueStartDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime LastQueueCompleteDate {
            get {
                return this.lastQueueCompleteDateField;
            }
            set {
                this.lastQueueCompleteDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime SmartUpdateDate {
            get {
                return this.smartUpdateDateField;
            }
            set {
                this.smartUpdateDateField = value;
            }
        }
        
        /// <remarks/>
        public int TotalContainers {
            get {
                return this.totalContainersField;
            }
            set {
                this.totalContainersField = value;
            }
        }
        
        /// <remarks/>
        public int CompleteContainers {
            get {
                return this.completeContainersField;
            }
            set {
                this.completeContainersField = value;
            }
        }
        
        /// <remarks/>
        public long TotalErrors {
            get {
                return this.totalErrorsField;
            }
            set {
                this.totalErrorsField = value;
            }
        }
        
        /// <remarks/>
        public long ErrorCount {
            get {
                return this.errorCountField;
            }
            set {
                this.errorCountField = value;
            }
        }
        
        /// <remarks/>
        public long WarningCount {
            get {
                return this.warningCountField;
            }
            set {
                this.warningCountField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class ADProjects : Entity {
        
        private System.Guid idField;
        
        private System.Guid projectIdField;
        
        private string apiKeyField;
        
        private short sourceLockField;
        
        private string secretKeyField;
        
        private int advancedOptionsField;
        
        private string advancedOptionsCustomFieldField;
        
        private System.Nullable<System.DateTime> sourceAgentCheckInDateField;
        
        private System.Nullable<int> sourceAgentSuccessField;
        
        private System.Nullable<int> targetAgentWorkToDoField;
        
        private string workerURLField;
        
        private System.Nullable<int> workerStatusField;
        
        private string workerDBConnectionStringField;
        
        private string sqlDBConnectionStringField;
        
        private short transformationOptionsIdField;
        
        private string transformationOptionsCustomField;
        
        private System.Nullable<int> passwordSyncingField;
        
        private System.Nullable<int> assignRandomPasswordField;
        
        private System.Nullable<int> enableAccountTargetField;
        
        private string sqlRegionIdField;
        
        private System.Nullable<System.DateTime> sourceAgentConnectTimeField;
        
        private System.Nullable<System.DateTime> targetAgentConnectTimeField;
        
        private string upnSuffixField;
        
        private bool simulateWriteField;
        
        /// <remarks/>
        public System.Guid Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid ProjectId {
            get {
                return this.projectIdField;
            }
            set {
                this.projectIdField = value;
            }
        }
        
        /// <remarks/>
        public string ApiKey {
            get {
                return this.apiKeyField;
            }
            set {
                this.apiKeyField = value;
            }
        }
        
        /// <remarks/>
        public short SourceLock {
            get {
                return this.sourceLockField;
            }
            set {
                this.sourceLockField = value;
            }
        }
        
        /// <remarks/>
        public string SecretKey {
            get {
                return this.secretKeyField;
            }
            set {
                this.secretKeyField = value;
            }
        }
        
        /// <remarks/>
        public int AdvancedOptions {
            get {
                return this.advancedOptionsField;
            }
            set {
                this.advancedOptionsField = value;
            }
        }
        
        /// <remarks/>
        public string AdvancedOptionsCustomField {
            get {
                return this.advancedOptionsCustomFieldField;
            }
            set {
                this.advancedOptionsCustomFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> SourceAgentCheckInDate {
            get {
                return this.sourceAgentCheckInDateField;
            }
            set {
                this.sourceAgentCheckInDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SourceAgentSuccess {
            get {
                return this.sourceAgentSuccessField;
            }
            set {
                this.sourceAgentSuccessField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> TargetAgentWorkToDo {
            get {
                return this.targetAgentWorkToDoField;
            }
            set {
                this.targetAgentWorkToDoField = value;
            }
        }
        
        /// <remarks/>
        public string WorkerURL {
            get {
                return this.workerURLField;
            }
            set {
                this.workerURLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> WorkerStatus {
            get {
                return this.workerStatusField;
            }
            set {
                this.workerStatusField = value;
            }
        }
        
        /// <remarks/>
        public string WorkerDBConnectionString {
            get {
                return this.workerDBConnectionStringField;
            }
            set {
                this.workerDBConnectionStringField = value;
            }
        }
        
        /// <remarks/>
        public string SqlDBConnectionString {
            get {
                return this.sqlDBConnectionStringField;
            }
            set {
                this.sqlDBConnectionStringField = value;
            }
        }
        
        /// <remarks/>
        public short TransformationOptionsId {
            get {
                return this.transformationOptionsIdField;
            }
            set {
                this.transformationOptionsIdField = value;
            }
        }
        
        /// <remarks/>
        public string TransformationOptionsCustom {
            get {
                return this.transformationOptionsCustomField;
            }
            set {
                this.transformationOptionsCustomField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> PasswordSyncing {
            get {
                return this.passwordSyncingField;
            }
            set {
                this.passwordSyncingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> AssignRandomPassword {
            get {
                return this.assignRandomPasswordField;
            }
            set {
                this.assignRandomPasswordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> EnableAccountTarget {
            get {
                return this.enableAccountTargetField;
            }
            set {
                this.enableAccountTargetField = value;
            }
        }
        
        /// <remarks/>
        public string SqlRegionId {
            get {
                return this.sqlRegionIdField;
            }
            set {
                this.sqlRegionIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> SourceAgentConnectTime {
            get {
                return this.sourceAgentConnectTimeField;
            }
            set {
                this.sourceAgentConnectTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> TargetAgentConnectTime {
            get {
                return this.targetAgentConnectTimeField;
            }
            set {
                this.targetAgentConnectTimeField = value;
            }
        }
        
        /// <remarks/>
        public string UpnSuffix {
            get {
                return this.upnSuffixField;
            }
            set {
                this.upnSuffixField = value;
            }
        }
        
        /// <remarks/>
        public bool SimulateWrite {
            get {
                return this.simulateWriteField;
            }
            set {
                this.simulateWriteField = value;
            }
        }
    }
}
