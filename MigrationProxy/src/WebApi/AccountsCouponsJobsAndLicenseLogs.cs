namespace MigrationProxy.WebApi {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class Account : Entity {
        
        private System.Guid idField;
        
        private System.DateTime createDateField;
        
        private System.DateTime updateDateField;
        
        private string nameField;
        
        private string organizationNameField;
        
        private string organizationUrlField;
        
        private bool isPartnerField;
        
        private System.Nullable<System.DateTime> partnerJoinDateField;
        
        private bool isPartnerForbiddenField;
        
        private bool isPendingField;
        
        private bool isAffiliateField;
        
        private PostalAddress organizationAddressField;
        
        private string technicalContactTitleField;
        
        private PostalAddress affiliateAddressField;
        
        private AffiliatePaymentType affiliatePaymentTypeField;
        
        private string affiliatePaymentAccountField;
        
        private bool allowNetTermsField;
        
        private int netTermsDaysField;
        
        private string partnerIdField;
        
        private System.Guid exchangeRateIdField;
        
        private string businessContactEmailField;
        
        private string businessContactNameField;
        
        private string businessContactPhoneField;
        
        private string businessContactTitleField;
        
        private Competencies competenciesField;
        
        private PartnerSizeRange customerSizeCategoryField;
        
        private DistributorType distributorField;
        
        private Industries industriesField;
        
        private bool isMspcPartnerField;
        
        private string microsoftPartnerNetworkIdField;
        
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
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string OrganizationName {
            get {
                return this.organizationNameField;
            }
            set {
                this.organizationNameField = value;
            }
        }
        
        /// <remarks/>
        public string OrganizationUrl {
            get {
                return this.organizationUrlField;
            }
            set {
                this.organizationUrlField = value;
            }
        }
        
        /// <remarks/>
        public bool IsPartner {
            get {
                return this.isPartnerField;
            }
            set {
                this.isPartnerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> PartnerJoinDate {
            get {
                return this.partnerJoinDateField;
            }
            set {
                this.partnerJoinDateField = value;
            }
        }
        
        /// <remarks/>
        public bool IsPartnerForbidden {
            get {
                return this.isPartnerForbiddenField;
            }
            set {
                this.isPartnerForbiddenField = value;
            }
        }
        
        /// <remarks/>
        public bool IsPending {
            get {
                return this.isPendingField;
            }
            set {
                this.isPendingField = value;
            }
        }
        
        /// <remarks/>
        public bool IsAffiliate {
            get {
                return this.isAffiliateField;
            }
            set {
                this.isAffiliateField = value;
            }
        }
        
        /// <remarks/>
        public PostalAddress OrganizationAddress {
            get {
                return this.organizationAddressField;
            }
            set {
                this.organizationAddressField = value;
            }
        }
        
        /// <remarks/>
        public string TechnicalContactTitle {
            get {
                return this.technicalContactTitleField;
            }
            set {
                this.technicalContactTitleField = value;
            }
        }
        
        /// <remarks/>
        public PostalAddress AffiliateAddress {
            get {
                return this.affiliateAddressField;
            }
            set {
                this.affiliateAddressField = value;
            }
        }
        
        /// <remarks/>
        public AffiliatePaymentType AffiliatePaymentType {
            get {
                return this.affiliatePaymentTypeField;
            }
            set {
                this.affiliatePaymentTypeField = value;
            }
        }
        
        /// <remarks/>
        public string AffiliatePaymentAccount {
            get {
                return this.affiliatePaymentAccountField;
            }
            set {
                this.affiliatePaymentAccountField = value;
            }
        }
        
        /// <remarks/>
        public bool AllowNetTerms {
            get {
                return this.allowNetTermsField;
            }
            set {
                this.allowNetTermsField = value;
            }
        }
        
        /// <remarks/>
        public int NetTermsDays {
            get {
                return this.netTermsDaysField;
            }
            set {
                this.netTermsDaysField = value;
            }
        }
        
        /// <remarks/>
        public string PartnerId {
            get {
                return this.partnerIdField;
            }
            set {
                this.partnerIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid ExchangeRateId {
            get {
                return this.exchangeRateIdField;
            }
            set {
                this.exchangeRateIdField = value;
            }
        }
        
        /// <remarks/>
        public string BusinessContactEmail {
            get {
                return this.businessContactEmailField;
            }
            set {
                this.businessContactEmailField = value;
            }
        }
        
        /// <remarks/>
        public string BusinessContactName {
            get {
                return this.businessContactNameField;
            }
            set {
                this.businessContactNameField = value;
            }
        }
        
        /// <remarks/>
        public string BusinessContactPhone {
            get {
                return this.businessContactPhoneField;
            }
            set {
                this.businessContactPhoneField = value;
            }
        }
        
        /// <remarks/>
        public string BusinessContactTitle {
            get {
                return this.businessContactTitleField;
            }
            set {
                this.businessContactTitleField = value;
            }
        }
        
        /// <remarks/>
        public Competencies Competencies {
            get {
                return this.competenciesField;
            }
            set {
                this.competenciesField = value;
            }
        }
        
        /// <remarks/>
        public PartnerSizeRange CustomerSizeCategory {
            get {
                return this.customerSizeCategoryField;
            }
            set {
                this.customerSizeCategoryField = value;
            }
        }
        
        /// <remarks/>
        public DistributorType Distributor {
            get {
                return this.distributorField;
            }
            set {
                this.distributorField = value;
            }
        }
        
        /// <remarks/>
        public Industries Industries {
            get {
                return this.industriesField;
            }
            set {
                this.industriesField = value;
            }
        }
        
        /// <remarks/>
        public bool IsMspcPartner {
            get {
                return this.isMspcPartnerField;
            }
            set {
                this.isMspcPartnerField = value;
            }
        }
        
        /// <remarks/>
        public string MicrosoftPartnerNetworkId {
            get {
                return this.microsoftPartnerNetworkIdField;
            }
            set {
                this.microsoftPartnerNetworkIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class PostalAddress {
        
        private string nameField;
        
        private string careOfNameField;
        
        private string firstNameField;
        
        private string lastNameField;
        
        private string address1Field;
        
        private string address2Field;
        
        private string suiteField;
        
        private string cityField;
        
        private string stateField;
        
        private string postalCodeField;
        
        private string countryField;
        
        private string telephoneField;
        
        private string emailAddressField;
        
        private AddressValidationStatus addressValidationStatusField;
        
        private string addressNumberField;
        
        private string postalCode5Field;
        
        private string postalCode4Field;
        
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
        public string CareOfName {
            get {
                return this.careOfNameField;
            }
            set {
                this.careOfNameField = value;
            }
        }
        
        /// <remarks/>
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        /// <remarks/>
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        /// <remarks/>
        public string Address1 {
            get {
                return this.address1Field;
            }
            set {
                this.address1Field = value;
            }
        }
        
        /// <remarks/>
        public string Address2 {
            get {
                return this.address2Field;
            }
            set {
                this.address2Field = value;
            }
        }
        
        /// <remarks/>
        public string Suite {
            get {
                return this.suiteField;
            }
            set {
                this.suiteField = value;
            }
        }
        
        /// <remarks/>
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        /// <remarks/>
        public string State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        /// <remarks/>
        public string PostalCode {
            get {
                return this.postalCodeField;
            }
            set {
                this.postalCodeField = value;
            }
        }
        
        /// <remarks/>
        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        /// <remarks/>
        public string Telephone {
            get {
                return this.telephoneField;
            }
            set {
                this.telephoneField = value;
            }
        }
        
        /// <remarks/>
        public string EmailAddress {
            get {
                return this.emailAddressField;
            }
            set {
                this.emailAddressField = value;
            }
        }
        
        /// <remarks/>
        public AddressValidationStatus AddressValidationStatus {
            get {
                return this.addressValidationStatusField;
            }
            set {
                this.addressValidationStatusField = value;
            }
        }
        
        /// <remarks/>
        public string AddressNumber {
            get {
                return this.addressNumberField;
            }
            set {
                this.addressNumberField = value;
            }
        }
        
        /// <remarks/>
        public string PostalCode5 {
            get {
                return this.postalCode5Field;
            }
            set {
                this.postalCode5Field = value;
            }
        }
        
        /// <remarks/>
        public string PostalCode4 {
            get {
                return this.postalCode4Field;
            }
            set {
                this.postalCode4Field = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class AccountSetting : Entity {
        
        private System.Guid idField;
        
        private System.DateTime createDateField;
        
        private System.DateTime updateDateField;
        
        private System.Guid accountIdField;
        
        private AccountSettingType settingTypeField;
        
        private string settingValueField;
        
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
        public System.Guid AccountId {
            get {
                return this.accountIdField;
            }
            set {
                this.accountIdField = value;
            }
        }
        
        /// <remarks/>
        public AccountSettingType SettingType {
            get {
                return this.settingTypeField;
            }
            set {
                this.settingTypeField = value;
            }
        }
        
        /// <remarks/>
        public string SettingValue {
            get {
                return this.settingValueField;
            }
            set {
                this.settingValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class BroadcastNotification : Entity {
        
        private System.Guid idField;
        
        private System.DateTime createDateField;
        
        private System.DateTime updateDateField;
        
        private string titleField;
        
        private string messageField;
        
        private System.DateTime expireDateField;
        
        private bool isActiveField;
        
        private NotificationSeverity severityField;
        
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
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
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
        public bool IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        /// <remarks/>
        public NotificationSeverity Severity {
            get {
                return this.severityField;
            }
            set {
                this.severityField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class Coupon : Entity {
        
        private System.Guid idField;
        
        private System.DateTime createDateField;
        
        private System.DateTime updateDateField;
        
        private string codeField;
        
        private string labelField;
        
        private string blockField;
        
        private string restrictionField;
        
        private System.Guid userIdField;
        
        private System.Guid licensePackIdField;
        
        private System.Guid redeemedLicensePackIdField;
        
        private System.Guid activationUserIdField;
        
        private long quantityField;
        
        private decimal unitPriceField;
        
        private LicenseCategory licenseCategoryField;
        
        private LicenseSku licenseSkuField;
        
        private System.Guid productSkuIdField;
        
        private int validityField;
        
        private System.DateTime expireDateField;
        
        private string pONumberField;
        
        private string ipAddressField;
        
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
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        public string Label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
        
        /// <remarks/>
        public string Block {
            get {
                return this.blockField;
            }
            set {
                this.blockField = value;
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
        public System.Guid UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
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
        public System.Guid RedeemedLicensePackId {
            get {
                return this.redeemedLicensePackIdField;
            }
            set {
                this.redeemedLicensePackIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid ActivationUserId {
            get {
                return this.activationUserIdField;
            }
            set {
                this.activationUserIdField = value;
            }
        }
        
        /// <remarks/>
        public long Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        /// <remarks/>
        public decimal UnitPrice {
            get {
                return this.unitPriceField;
            }
            set {
                this.unitPriceField = value;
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
        public int Validity {
            get {
                return this.validityField;
            }
            set {
                this.validityField = value;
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
        public string PONumber {
            get {
                return this.pONumberField;
            }
            set {
                this.pONumberField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class ConversationLineItem : Entity {
        
        private System.Guid idField;
        
        private System.Guid connectorIdField;
        
        private System.DateTime createDateField;
        
        private System.DateTime updateDateField;
        
        private string exportUserField;
        
        private string importUserPrincipalNameField;

        private string chatThreadFilterField;
        
        private ConversationItemMigrationStatus statusField;
        
        private MailboxQueueTypes migrationTypeField;
        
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
        public string ExportUser {
            get {
                return this.exportUserField;
            }
            set {
                this.exportUserField = value;
            }
        }
        
        /// <remarks/>
        public string ImportUserPrincipalName {
            get {
                return this.importUserPrincipalNameField;
            }
            set {
                this.importUserPrincipalNameField = value;
            }
        }
        
        /// <remarks/>
        public string ChatThreadFilter {
            get {
                return this.chatThreadFilterField;
            }
            set {
                this.chatThreadFilterField = value;
            }
        }
        
        /// <remarks/>
        public ConversationItemMigrationStatus Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public MailboxQueueTypes MigrationType {
            get {
                return this.migrationTypeField;
            }
            set {
                this.migrationTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class CsvIngestionJob : Entity {
        
        private System.Guid idField;
        
        private System.Guid connectorIdField;
        
        private HybridStatus statusField;
        
        private int currentRowField;
        
        private System.Guid assetIdField;
        
        private System.Guid workflowIdField;
        
        private System.DateTime createDateField;
        
        private System.DateTime updateDateField;
        
        private int versionField;
        
        private HybridCsvImportUpdateMailboxesOption hybridCsvImportUpdateMailboxesOptionField;
        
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
        public HybridStatus Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public int CurrentRow {
            get {
                return this.currentRowField;
            }
            set {
                this.currentRowField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid AssetId {
            get {
                return this.assetIdField;
            }
            set {
                this.assetIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid WorkflowId {
            get {
                return this.workflowIdField;
            }
            set {
                this.workflowIdField = value;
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
        
        /// <remarks/>
        public HybridCsvImportUpdateMailboxesOption HybridCsvImportUpdateMailboxesOption {
            get {
                return this.hybridCsvImportUpdateMailboxesOptionField;
            }
            set {
                this.hybridCsvImportUpdateMailboxesOptionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class CsvUploadJob : Entity {
        
        private System.Guid idField;
        
        private System.Guid connectorIdField;
        
        private HybridStatus statusField;
        
        private System.DateTime createDateField;
        
        private System.DateTime updateDateField;
        
        private int versionField;
        
        private System.Guid assetIdField;
        
        private string fileNameField;
        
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
        public HybridStatus Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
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
        
        /// <remarks/>
        public System.Guid AssetId {
            get {
                return this.assetIdField;
            }
            set {
                this.assetIdField = value;
            }
        }
        
        /// <remarks/>
        public string FileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class DiscoveryTask : Entity {
        
        private System.Guid idField;
        
        private System.DateTime createDateField;
        
        private System.DateTime updateDateField;
        
        private System.Guid connectorIdField;
        
        private System.Guid referenceIdField;
        
        private DiscoveryTaskType typeField;
        
        private DiscoveryTaskStatus statusField;
        
        private string errorMessageField;
        
        private int itemCountField;
        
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
        public System.Guid ConnectorId {
            get {
                return this.connectorIdField;
            }
            set {
                this.connectorIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid ReferenceId {
            get {
                return this.referenceIdField;
            }
            set {
                this.referenceIdField = value;
            }
        }
        
        /// <remarks/>
        public DiscoveryTaskType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public DiscoveryTaskStatus Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        /// <remarks/>
        public int ItemCount {
            get {
                return this.itemCountField;
            }
            set {
                this.itemCountField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class HybridEndpoint : Entity {
        
        private System.Guid idField;
        
        private System.Guid connectorIdField;
        
        private System.DateTime createDateField;
        
        private System.DateTime updateDateField;
        
        private int versionField;
        
        private string nameField;
        
        private string serverAddressField;

        private bool isHiddenField;
        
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
        public string ServerAddress {
            get {
                return this.serverAddressField;
            }
            set {
                this.serverAddressField = value;
            }
        }
        
        /// <remarks/>
        public bool IsHidden {
            get {
                return this.isHiddenField;
            }
            set {
                this.isHiddenField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class KeyValue : Entity {
        
        private System.Guid idField;
        
        private long autoIdField;
        
        private System.DateTime createDateField;
        
        private System.DateTime updateDateField;
        
        private System.Guid referenceIdField;
        
        private string keyField;
        
        private string valueField;
        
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
        public long AutoId {
            get {
                return this.autoIdField;
            }
            set {
                this.autoIdField = value;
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
        public System.Guid ReferenceId {
            get {
                return this.referenceIdField;
            }
            set {
                this.referenceIdField = value;
            }
        }
        
        /// <remarks/>
        public string Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        /// <remarks/>
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class LicenseLog : Entity {
        
        private System.Guid idField;
        
        private System.DateTime createDateField;
        
        private System.DateTime updateDateField;
        
        private System.Guid userIdField;
        
        private System.Guid assignerIdField;
        
        private System.Guid licensePackIdField;
        
        private System.Guid masterLicensePackIdField;
        
        private LicenseAction licenseActionField;
        
        private long quantityField;
        
        private string exportEmailAddressField;
        
        private string importEmailAddressField;
        
        private System.Guid mailboxIdField;
        
        private long columnHashField;
        
        private System.Nullable<System.Guid> correlationIdField;
        
        private string refundReasonField;
        
        private string grantReasonField;
        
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
        public System.Guid AssignerId {
            get {
                return this.assignerIdField;
            }
            set {
                this.assignerIdField = value;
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
        public LicenseAction LicenseAction {
            get {
                return this.licenseActionField;
            }
            set {
                this.licenseActionField = value;
            }
        }
        
        /// <remarks/>
        public long Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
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
        public string ImportEmailAddress {
            get {
                return this.importEmailAddressField;
            }
            set {
                this.importEmailAddressField = value;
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
        public long ColumnHash {
            get {
                return this.columnHashField;
            }
            set {
                this.columnHashField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> CorrelationId {
            get {
                return this.correlationIdField;
            }
            set {
                this.correlationIdField = value;
            }
        }
        
        /// <remarks/>
        public string RefundReason {
            get {
                return this.refundReasonField;
            }
            set {
                this.refundReasonField = value;
            }
        }
        
        /// <remarks/>
        public string GrantReason {
            get {
                return this.grantReasonField;
            }
            set {
                this.grantReasonField = value;
            }
        }
    }
}
