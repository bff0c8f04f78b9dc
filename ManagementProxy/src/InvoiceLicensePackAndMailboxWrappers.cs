namespace ManagementProxy.ManagementService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/smtplogic/1")]
    public class HybridDelegateGroup : EntityWrapper {
        
        private System.Guid connectorIdField;
        
        private string relationshipField;
        
        private System.DateTime createDateField;
        
        private System.DateTime updateDateField;
        
        private int versionField;

        public System.Guid ConnectorId {
            get {
                return this.connectorIdField;
            }
            set {
                this.connectorIdField = value;
            }
        }

        public string Relationship {
            get {
                return this.relationshipField;
            }
            set {
                this.relationshipField = value;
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

        public int Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/smtplogic/1")]
    public class InvoiceMigrationWiz : EntityWrapper {
        
        private System.DateTime createDateField;
        
        private System.DateTime updateDateField;
        
        private System.Guid userIdField;
        
        private System.Guid masterInvoiceIdField;
        
        private System.Guid masterLicensePackIdField;
        
        private PostalAddress billingAddressField;
        
        private PostalAddress shippingAddressField;
        
        private CreditCard creditCardField;
        
        private string notesField;
        
        private string tagField;
        
        private string ipAddressField;
        
        private string pONumberField;
        
        private InvoiceItem[] itemsField;
        
        private bool isApprovedField;
        
        private bool isChargedField;
        
        private bool isAutoBilledField;
        
        private CaptureError captureErrorField;
        
        private InvoiceType invoiceTypeField;
        
        private PaymentMethod paymentMethodField;
        
        private string transactionIdField;
        
        private System.Guid exchangeRateIdField;
        
        private System.Guid quoteIdField;
        
        private System.DateTime payDateField;
        
        private System.Guid licenseLogIdField;
        
        private string couponCodeField;
        
        private System.Guid workgroupOrganizationIdField;
        
        private string invoiceXmlField;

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

        public System.Guid MasterInvoiceId {
            get {
                return this.masterInvoiceIdField;
            }
            set {
                this.masterInvoiceIdField = value;
            }
        }

        public System.Guid MasterLicensePackId {
            get {
                return this.masterLicensePackIdField;
            }
            set {
                this.masterLicensePackIdField = value;
            }
        }

        public PostalAddress BillingAddress {
            get {
                return this.billingAddressField;
            }
            set {
                this.billingAddressField = value;
            }
        }

        public PostalAddress ShippingAddress {
            get {
                return this.shippingAddressField;
            }
            set {
                this.shippingAddressField = value;
            }
        }

        public CreditCard CreditCard {
            get {
                return this.creditCardField;
            }
            set {
                this.creditCardField = value;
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

        public string Tag {
            get {
                return this.tagField;
            }
            set {
                this.tagField = value;
            }
        }

        public string IpAddress {
            get {
                return this.ipAddressField;
            }
            set {
                this.ipAddressField = value;
            }
        }

        public string PONumber {
            get {
                return this.pONumberField;
            }
            set {
                this.pONumberField = value;
            }
        }

        public InvoiceItem[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        public bool IsApproved {
            get {
                return this.isApprovedField;
            }
            set {
                this.isApprovedField = value;
            }
        }

        public bool IsCharged {
            get {
                return this.isChargedField;
            }
            set {
                this.isChargedField = value;
            }
        }

        public bool IsAutoBilled {
            get {
                return this.isAutoBilledField;
            }
            set {
                this.isAutoBilledField = value;
            }
        }

        public CaptureError CaptureError {
            get {
                return this.captureErrorField;
            }
            set {
                this.captureErrorField = value;
            }
        }

        public InvoiceType InvoiceType {
            get {
                return this.invoiceTypeField;
            }
            set {
                this.invoiceTypeField = value;
            }
        }

        public PaymentMethod PaymentMethod {
            get {
                return this.paymentMethodField;
            }
            set {
                this.paymentMethodField = value;
            }
        }

        public string TransactionId {
            get {
                return this.transactionIdField;
            }
            set {
                this.transactionIdField = value;
            }
        }

        public System.Guid ExchangeRateId {
            get {
                return this.exchangeRateIdField;
            }
            set {
                this.exchangeRateIdField = value;
            }
        }

        public System.Guid QuoteId {
            get {
                return this.quoteIdField;
            }
            set {
                this.quoteIdField = value;
            }
        }

        public System.DateTime PayDate {
            get {
                return this.payDateField;
            }
            set {
                this.payDateField = value;
            }
        }

        public System.Guid LicenseLogId {
            get {
                return this.licenseLogIdField;
            }
            set {
                this.licenseLogIdField = value;
            }
        }

        public string CouponCode {
            get {
                return this.couponCodeField;
            }
            set {
                this.couponCodeField = value;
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

        public string InvoiceXml {
            get {
                return this.invoiceXmlField;
            }
            set {
                this.invoiceXmlField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/smtplogic/1")]
    public class LicensePackMigrationWiz : EntityWrapper {
        
        private System.DateTime createDateField;
        
        private System.DateTime updateDateField;
        
        private System.Guid userIdField;
        
        private System.Guid accountIdField;
        
        private System.Guid invoiceIdField;
        
        private System.Guid masterLicensePackIdField;
        
        private System.Guid licenseKeyField;
        
        private System.Guid portalIdField;
        
        private System.Guid affiliateUserIdField;
        
        private System.Guid affiliateAccountIdField;
        
        private System.DateTime affiliateGrantDateField;
        
        private System.DateTime expireDateField;
        
        private LicenseType licenseTypeField;
        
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
        
        private System.Nullable<decimal> unitPriceField;
        
        private System.Nullable<System.Guid> exchangeRateIdField;
        
        private System.Guid workgroupOrganizationIdField;
        
        private System.Guid quoteIdField;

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

        public System.Guid AccountId {
            get {
                return this.accountIdField;
            }
            set {
                this.accountIdField = value;
            }
        }

        public System.Guid InvoiceId {
            get {
                return this.invoiceIdField;
            }
            set {
                this.invoiceIdField = value;
            }
        }

        public System.Guid MasterLicensePackId {
            get {
                return this.masterLicensePackIdField;
            }
            set {
                this.masterLicensePackIdField = value;
            }
        }

        public System.Guid LicenseKey {
            get {
                return this.licenseKeyField;
            }
            set {
                this.licenseKeyField = value;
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

        public System.Guid AffiliateUserId {
            get {
                return this.affiliateUserIdField;
            }
            set {
                this.affiliateUserIdField = value;
            }
        }

        public System.Guid AffiliateAccountId {
            get {
                return this.affiliateAccountIdField;
            }
            set {
                this.affiliateAccountIdField = value;
            }
        }

        public System.DateTime AffiliateGrantDate {
            get {
                return this.affiliateGrantDateField;
            }
            set {
                this.affiliateGrantDateField = value;
            }
        }

        public System.DateTime ExpireDate {
            get {
                return this.expireDateField;
            }
            set {
                this.expireDateField = value;
            }
        }

        public LicenseType LicenseType {
            get {
                return this.licenseTypeField;
            }
            set {
                this.licenseTypeField = value;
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

        public long Purchased {
            get {
                return this.purchasedField;
            }
            set {
                this.purchasedField = value;
            }
        }

        public long Refunded {
            get {
                return this.refundedField;
            }
            set {
                this.refundedField = value;
            }
        }

        public long Granted {
            get {
                return this.grantedField;
            }
            set {
                this.grantedField = value;
            }
        }

        public long Revoked {
            get {
                return this.revokedField;
            }
            set {
                this.revokedField = value;
            }
        }

        public long Used {
            get {
                return this.usedField;
            }
            set {
                this.usedField = value;
            }
        }

        public long Accelerated {
            get {
                return this.acceleratedField;
            }
            set {
                this.acceleratedField = value;
            }
        }

        public bool Upgraded {
            get {
                return this.upgradedField;
            }
            set {
                this.upgradedField = value;
            }
        }

        public string Restriction {
            get {
                return this.restrictionField;
            }
            set {
                this.restrictionField = value;
            }
        }

        public string Notification {
            get {
                return this.notificationField;
            }
            set {
                this.notificationField = value;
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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> UnitPrice {
            get {
                return this.unitPriceField;
            }
            set {
                this.unitPriceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> ExchangeRateId {
            get {
                return this.exchangeRateIdField;
            }
            set {
                this.exchangeRateIdField = value;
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

        public System.Guid QuoteId {
            get {
                return this.quoteIdField;
            }
            set {
                this.quoteIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/smtplogic/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxSummary))]
    public class Mailbox : EntityWrapper {
        
        private System.Guid connectorIdField;
        
        private System.Guid customerEndUserIdField;
        
        private System.Guid userIdField;
        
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

        public System.Guid UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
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

        public string ExportEmailAddress {
            get {
                return this.exportEmailAddressField;
            }
            set {
                this.exportEmailAddressField = value;
            }
        }

        public string ExportPassword {
            get {
                return this.exportPasswordField;
            }
            set {
                this.exportPasswordField = value;
            }
        }

        public string ExportUserName {
            get {
                return this.exportUserNameField;
            }
            set {
                this.exportUserNameField = value;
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

        public string PublicFolderPath {
            get {
                return this.publicFolderPathField;
            }
            set {
                this.publicFolderPathField = value;
            }
        }

        public string ImportEmailAddress {
            get {
                return this.importEmailAddressField;
            }
            set {
                this.importEmailAddressField = value;
            }
        }

        public string ImportPassword {
            get {
                return this.importPasswordField;
            }
            set {
                this.importPasswordField = value;
            }
        }

        public string ImportUserName {
            get {
                return this.importUserNameField;
            }
            set {
                this.importUserNameField = value;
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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> LicensesUsed {
            get {
                return this.licensesUsedField;
            }
            set {
                this.licensesUsedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> LastLicensesUsed {
            get {
                return this.lastLicensesUsedField;
            }
            set {
                this.lastLicensesUsedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> LastCorrelationId {
            get {
                return this.lastCorrelationIdField;
            }
            set {
                this.lastCorrelationIdField = value;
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
        public System.Nullable<System.DateTime> ItemEndDate {
            get {
                return this.itemEndDateField;
            }
            set {
                this.itemEndDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ItemStartDate {
            get {
                return this.itemStartDateField;
            }
            set {
                this.itemStartDateField = value;
            }
        }

        public string ExportLibrary {
            get {
                return this.exportLibraryField;
            }
            set {
                this.exportLibraryField = value;
            }
        }

        public string ExportUrl {
            get {
                return this.exportUrlField;
            }
            set {
                this.exportUrlField = value;
            }
        }

        public string ImportLibrary {
            get {
                return this.importLibraryField;
            }
            set {
                this.importLibraryField = value;
            }
        }

        public string ImportUrl {
            get {
                return this.importUrlField;
            }
            set {
                this.importUrlField = value;
            }
        }

        public string Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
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

        public SubscriptionStatus SyncSubscriptionStatus {
            get {
                return this.syncSubscriptionStatusField;
            }
            set {
                this.syncSubscriptionStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<UserStatus> Status {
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
    public class MailboxSummary : Mailbox {
        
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

        public System.Guid LastQueueId {
            get {
                return this.lastQueueIdField;
            }
            set {
                this.lastQueueIdField = value;
            }
        }

        public MailboxQueueStatus LastQueueStatus {
            get {
                return this.lastQueueStatusField;
            }
            set {
                this.lastQueueStatusField = value;
            }
        }

        public MailboxQueueTypes LastQueueType {
            get {
                return this.lastQueueTypeField;
            }
            set {
                this.lastQueueTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<MailboxItemTypes> MigratedItemTypes {
            get {
                return this.migratedItemTypesField;
            }
            set {
                this.migratedItemTypesField = value;
            }
        }

        public bool LastQueueDateFilterApplied {
            get {
                return this.lastQueueDateFilterAppliedField;
            }
            set {
                this.lastQueueDateFilterAppliedField = value;
            }
        }

        public System.DateTime LastQueueCreateDate {
            get {
                return this.lastQueueCreateDateField;
            }
            set {
                this.lastQueueCreateDateField = value;
            }
        }

        public System.DateTime LastQueueStartDate {
            get {
                return this.lastQueueStartDateField;
            }
            set {
                this.lastQueueStartDateField = value;
            }
        }

        public System.DateTime LastQueueCompleteDate {
            get {
                return this.lastQueueCompleteDateField;
            }
            set {
                this.lastQueueCompleteDateField = value;
            }
        }

        public System.DateTime SmartUpdateDate {
            get {
                return this.smartUpdateDateField;
            }
            set {
                this.smartUpdateDateField = value;
            }
        }

        public int TotalContainers {
            get {
                return this.totalContainersField;
            }
            set {
                this.totalContainersField = value;
            }
        }

        public int CompleteContainers {
            get {
                return this.completeContainersField;
            }
            set {
                this.completeContainersField = value;
            }
        }

        public long TotalErrors {
            get {
                return this.totalErrorsField;
            }
            set {
                this.totalErrorsField = value;
            }
        }

        public long ErrorCount {
            get {
                return this.errorCountField;
            }
            set {
                this.errorCountField = value;
            }
        }

        public long WarningCount {
            get {
                return this.warningCountField;
            }
            set {
                this.warningCountField = value;
            }
        }
    }
}
