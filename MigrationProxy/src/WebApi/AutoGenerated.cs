namespace MigrationProxy.WebApi {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class MigrationZoneCloudType : Entity {
        
        private System.Guid idField;
        
        private MigrationCloudTypeCode codeField;
        
        private string nameField;
        
        private string vmTypeField;
        
        private int minNumberVmStartedField;
        
        private int minNumberVmAllocatedBufferField;
        
        private int maxNumberVmField;
        
        private string tagsField;

        private int capacityField;
        
        public System.Guid Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public MigrationCloudTypeCode Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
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
        
        public string VmType {
            get {
                return this.vmTypeField;
            }
            set {
                this.vmTypeField = value;
            }
        }
        
        public int MinNumberVmStarted {
            get {
                return this.minNumberVmStartedField;
            }
            set {
                this.minNumberVmStartedField = value;
            }
        }
        
        public int MinNumberVmAllocatedBuffer {
            get {
                return this.minNumberVmAllocatedBufferField;
            }
            set {
                this.minNumberVmAllocatedBufferField = value;
            }
        }
        
        public int MaxNumberVm {
            get {
                return this.maxNumberVmField;
            }
            set {
                this.maxNumberVmField = value;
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

        public int Capacity
        {
            get
            {
                return this.capacityField;
            }
            set
            {
                this.capacityField = value;
            }
        }
    }

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class MigrationZoneDataCenter : Entity {
        
        private System.Guid idField;
        
        private string codeField;
        
        private string typeField;
        
        private string nameField;
        
        private string descriptionField;
        
        private string tagsField;
        
        private string areaField;
        
        private string locationField;
        
        private System.Nullable<double> latitudeField;
        
        private System.Nullable<double> longitudeField;
        
        public System.Guid Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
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

        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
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
        
        public string Tags {
            get {
                return this.tagsField;
            }
            set {
                this.tagsField = value;
            }
        }
        
        public string Area {
            get {
                return this.areaField;
            }
            set {
                this.areaField = value;
            }
        }
        
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class Portal : Entity {
        
        private System.Guid idField;
        
        private System.DateTime createDateField;
        
        private System.DateTime updateDateField;
        
        private System.Guid userIdField;
        
        private System.Guid accountIdField;
        
        private bool sendLoginEmailsField;
        
        private bool sendSuccessFailureEmailsField;
        
        private PortalEndPoint[] exportEndPointsField;
        
        private PortalEndPoint[] importEndPointsField;
        
        private string urlPrefixField;
        
        private string urlSuffixField;
        
        private string titleField;
        
        private string subtitleField;
        
        private string headlineField;
        
        private string descriptionField;
        
        private string logoField;
        
        private bool acceptCreditCardsField;
        
        private bool acceptCouponCodesField;
        
        private bool acceptDebitField;
        
        private string notesField;
        
        private string alternateDomainNameField;
        
        private string homePagePictureField;
        
        private bool displayLinkToMigrationWizField;
        
        private bool redirectToMigrationWizField;
        
        private long minLicensesToRedirectField;
        
        private string cssOverrideField;
        
        private string headerContentOverrideField;
        
        private string mainContentOverrideField;

        private string footerContentOverrideField;

        private string welcomeEmailOverrideField;

        private string supportEmailAddressOverrideField;

        private string supportUrlOverrideField;

        private string supportDescriptionOverrideField;

        private decimal pricingOverrideField;

        private string insufficientLicenseUrlField;
        
        private decimal pricingField;
        
        private string customSupportMessageField;
        
        private string loginEmailsAdditionalRecipientField;
        
        private string videoOverrideUrlField;

        private string skuRestrictionTagField;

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
        
        public System.Guid AccountId {
            get {
                return this.accountIdField;
            }
            set {
                this.accountIdField = value;
            }
        }
        
        public bool SendLoginEmails {
            get {
                return this.sendLoginEmailsField;
            }
            set {
                this.sendLoginEmailsField = value;
            }
        }
        
        public bool SendSuccessFailureEmails {
            get {
                return this.sendSuccessFailureEmailsField;
            }
            set {
                this.sendSuccessFailureEmailsField = value;
            }
        }
        
        public PortalEndPoint[] ExportEndPoints {
            get {
                return this.exportEndPointsField;
            }
            set {
                this.exportEndPointsField = value;
            }
        }
        
        public PortalEndPoint[] ImportEndPoints {
            get {
                return this.importEndPointsField;
            }
            set {
                this.importEndPointsField = value;
            }
        }
        
        public string UrlPrefix {
            get {
                return this.urlPrefixField;
            }
            set {
                this.urlPrefixField = value;
            }
        }
        
        public string UrlSuffix {
            get {
                return this.urlSuffixField;
            }
            set {
                this.urlSuffixField = value;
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
        
        public string Subtitle {
            get {
                return this.subtitleField;
            }
            set {
                this.subtitleField = value;
            }
        }
        
        public string Headline {
            get {
                return this.headlineField;
            }
            set {
                this.headlineField = value;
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
        
        public string Logo {
            get {
                return this.logoField;
            }
            set {
                this.logoField = value;
            }
        }
        
        public bool AcceptCreditCards {
            get {
                return this.acceptCreditCardsField;
            }
            set {
                this.acceptCreditCardsField = value;
            }
        }
        
        public bool AcceptCouponCodes {
            get {
                return this.acceptCouponCodesField;
            }
            set {
                this.acceptCouponCodesField = value;
            }
        }
        
        public bool AcceptDebit {
            get {
                return this.acceptDebitField;
            }
            set {
                this.acceptDebitField = value;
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
        
        public string AlternateDomainName {
            get {
                return this.alternateDomainNameField;
            }
            set {
                this.alternateDomainNameField = value;
            }
        }
        
        public string HomePagePicture {
            get {
                return this.homePagePictureField;
            }
            set {
                this.homePagePictureField = value;
            }
        }
        
        public bool DisplayLinkToMigrationWiz {
            get {
                return this.displayLinkToMigrationWizField;
            }
            set {
                this.displayLinkToMigrationWizField = value;
            }
        }
        
        public bool RedirectToMigrationWiz {
            get {
                return this.redirectToMigrationWizField;
            }
            set {
                this.redirectToMigrationWizField = value;
            }
        }
        
        public long MinLicensesToRedirect {
            get {
                return this.minLicensesToRedirectField;
            }
            set {
                this.minLicensesToRedirectField = value;
            }
        }
        
        public string CssOverride {
            get {
                return this.cssOverrideField;
            }
            set {
                this.cssOverrideField = value;
            }
        }
        
        public string HeaderContentOverride {
            get {
                return this.headerContentOverrideField;
            }
            set {
                this.headerContentOverrideField = value;
            }
        }
        
        public string MainContentOverride {
            get {
                return this.mainContentOverrideField;
            }
            set {
                this.mainContentOverrideField = value;
            }
        }

        public string FooterContentOverride {
            get {
                return this.footerContentOverrideField;
            }
            set {
                this.footerContentOverrideField = value;
            }
        }

        public string WelcomeEmailOverride {
            get {
                return this.welcomeEmailOverrideField;
            }
            set {
                this.welcomeEmailOverrideField = value;
            }
        }

        public string SupportEmailAddressOverride {
            get {
                return this.supportEmailAddressOverrideField;
            }
            set {
                this.supportEmailAddressOverrideField = value;
            }
        }

        public string SupportUrlOverride {
            get {
                return this.supportUrlOverrideField;
            }
            set {
                this.supportUrlOverrideField = value;
            }
        }

        public string SupportDescriptionOverride {
            get {
                return this.supportDescriptionOverrideField;
            }
            set {
                this.supportDescriptionOverrideField = value;
            }
        }

        public decimal PricingOverride {
            get {
                return this.pricingOverrideField;
            }
            set {
                this.pricingOverrideField = value;
            }
        }

        public string InsufficientLicenseUrl {
            get {
                return this.insufficientLicenseUrlField;
            }
            set {
                this.insufficientLicenseUrlField = value;
            }
        }
        
        public decimal Pricing {
            get {
                return this.pricingField;
            }
            set {
                this.pricingField = value;
            }
        }
        
        public string CustomSupportMessage {
            get {
                return this.customSupportMessageField;
            }
            set {
                this.customSupportMessageField = value;
            }
        }
        
        public string LoginEmailsAdditionalRecipient {
            get {
                return this.loginEmailsAdditionalRecipientField;
            }
            set {
                this.loginEmailsAdditionalRecipientField = value;
            }
        }
        
        public string VideoOverrideUrl {
            get {
                return this.videoOverrideUrlField;
            }
            set {
                this.videoOverrideUrlField = value;
            }
        }

        public string SkuRestrictionTag
        {
            get
            {
                return this.skuRestrictionTagField;
            }
            set
            {
                this.skuRestrictionTagField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class PortalEndPoint {
        
        private ProjectTypes projectTypeField;
        
        private MailboxConnectorTypes mailboxConnectorTypeField;
        
        private string displayNameField;
        
        private bool allowAdministrativeCredentialsField;
        
        private System.Data.DataSet configurationDataField;
        
        public ProjectTypes ProjectType {
            get {
                return this.projectTypeField;
            }
            set {
                this.projectTypeField = value;
            }
        }
        
        public MailboxConnectorTypes MailboxConnectorType {
            get {
                return this.mailboxConnectorTypeField;
            }
            set {
                this.mailboxConnectorTypeField = value;
            }
        }
        
        public string DisplayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }
        
        public bool AllowAdministrativeCredentials {
            get {
                return this.allowAdministrativeCredentialsField;
            }
            set {
                this.allowAdministrativeCredentialsField = value;
            }
        }
        
        public System.Data.DataSet ConfigurationData {
            get {
                return this.configurationDataField;
            }
            set {
                this.configurationDataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class ProjectItemStats : Entity {
        
        private int totalContainersField;
        
        private int completeContainersField;
        
        private System.Guid idField;
        
        private System.DateTime createDateField;
        
        private System.DateTime smartUpdateDateField;
        
        private System.DateTime lastQueueCompleteDateField;
        
        private MailboxQueueStatus lastQueueStatusField;
        
        private System.DateTime lastStartDateField;
        
        private string currentlyExportedFolderNameField;
        
        private string currentlyImportedFolderNameField;
        
        private long exportDurationField;
        
        private long waitExportDurationField;
        
        private long importDurationField;
        
        private long waitImportDurationField;
        
        private ProjectTypes projectTypeField;
        
        private MailboxConnectorTypes exportTypeField;
        
        private MailboxConnectorTypes importTypeField;
        
        private System.Nullable<System.Guid> organizationIdField;
        
        private System.Guid connectorUserIdField;
        
        private int totalSubmissionsField;
        
        private int successfulSubmissionsField;
        
        private MigrationSpeedStats migrationSpeedStatsField;
        
        private System.DateTime lastAssessmentCompleteDateField;
        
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
        
        public System.DateTime SmartUpdateDate {
            get {
                return this.smartUpdateDateField;
            }
            set {
                this.smartUpdateDateField = value;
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
        
        public MailboxQueueStatus LastQueueStatus {
            get {
                return this.lastQueueStatusField;
            }
            set {
                this.lastQueueStatusField = value;
            }
        }
        
        public System.DateTime LastStartDate {
            get {
                return this.lastStartDateField;
            }
            set {
                this.lastStartDateField = value;
            }
        }
        
        public string CurrentlyExportedFolderName {
            get {
                return this.currentlyExportedFolderNameField;
            }
            set {
                this.currentlyExportedFolderNameField = value;
            }
        }
        
        public string CurrentlyImportedFolderName {
            get {
                return this.currentlyImportedFolderNameField;
            }
            set {
                this.currentlyImportedFolderNameField = value;
            }
        }
        
        public long ExportDuration {
            get {
                return this.exportDurationField;
            }
            set {
                this.exportDurationField = value;
            }
        }
        
        public long WaitExportDuration {
            get {
                return this.waitExportDurationField;
            }
            set {
                this.waitExportDurationField = value;
            }
        }
        
        public long ImportDuration {
            get {
                return this.importDurationField;
            }
            set {
                this.importDurationField = value;
            }
        }
        
        public long WaitImportDuration {
            get {
                return this.waitImportDurationField;
            }
            set {
                this.waitImportDurationField = value;
            }
        }
        
        public ProjectTypes ProjectType {
            get {
                return this.projectTypeField;
            }
            set {
                this.projectTypeField = value;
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
        
        public MailboxConnectorTypes ImportType {
            get {
                return this.importTypeField;
            }
            set {
                this.importTypeField = value;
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
        
        public System.Guid ConnectorUserId {
            get {
                return this.connectorUserIdField;
            }
            set {
                this.connectorUserIdField = value;
            }
        }
        
        public int TotalSubmissions {
            get {
                return this.totalSubmissionsField;
            }
            set {
                this.totalSubmissionsField = value;
            }
        }
        
        public int SuccessfulSubmissions {
            get {
                return this.successfulSubmissionsField;
            }
            set {
                this.successfulSubmissionsField = value;
            }
        }
        
        public MigrationSpeedStats MigrationSpeedStats {
            get {
                return this.migrationSpeedStatsField;
            }
            set {
                this.migrationSpeedStatsField = value;
            }
        }
        
        public System.DateTime LastAssessmentCompleteDate {
            get {
                return this.lastAssessmentCompleteDateField;
            }
            set {
                this.lastAssessmentCompleteDateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class ServerException : Entity {
        
        private System.Guid idField;
        
        private System.DateTime createDateField;
        
        private string clientIpAddressField;
        
        private string dataField;
        
        private string messageField;
        
        private string serverIpAddressField;
        
        private string stackField;
        
        private string urlField;
        
        private System.Guid userIdField;
        
        private string detailsField;
        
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
        
        public string ClientIpAddress {
            get {
                return this.clientIpAddressField;
            }
            set {
                this.clientIpAddressField = value;
            }
        }
        
        public string Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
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
        
        public string ServerIpAddress {
            get {
                return this.serverIpAddressField;
            }
            set {
                this.serverIpAddressField = value;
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
        
        public string Url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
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
        
        public string Details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class Unsubscribe : Entity {
        
        private System.Guid idField;
        
        private System.DateTime createDateField;
        
        private System.DateTime updateDateField;
        
        private string emailAddressField;
        
        private bool doNotEmailField;
        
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
        
        public string EmailAddress {
            get {
                return this.emailAddressField;
            }
            set {
                this.emailAddressField = value;
            }
        }
        
        public bool DoNotEmail {
            get {
                return this.doNotEmailField;
            }
            set {
                this.doNotEmailField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class User : Entity {
        
        private System.Guid idField;
        
        private System.DateTime createDateField;
        
        private System.DateTime updateDateField;
        
        private System.Guid accountIdField;
        
        private System.Guid affiliateUserIdField;
        
        private System.Guid affiliateAccountIdField;
        
        private System.Guid externalIdField;
        
        private bool developerEnabledField;
        
        private string emailAddressField;
        
        private string firstNameField;
        
        private int invalidLoginAttemptsField;
        
        private bool isLockedOutField;
        
        private bool isDisabledField;
        
        private System.DateTime lastLockoutDateField;
        
        private System.DateTime lastLoginDateField;
        
        private string lastLoginIpAddressField;
        
        private string lastNameField;
        
        private string phone1Field;
        
        private double timeZoneField;
        
        private bool mustChangePasswordField;
        
        private string notificationField;
        
        private string notesField;
        
        private System.DateTime passwordLastChangedDateField;
        
        private UserRoles rolesField;
        
        private UserOptions optionsField;
        
        private UserTracking userTrackingField;
        
        private int mailboxLimitField;
        
        private int mailboxConnectorLimitField;
        
        private bool limitsExceededField;
        
        private int portalLimitField;
        
        private System.Guid portalIdField;
        
        private string portalUrlField;
        
        private System.DateTime firstSupportDateField;
        
        private System.DateTime firstConfigurationDateField;
        
        private System.DateTime firstTrialDateField;
        
        private System.DateTime firstMigrationDateField;
        
        private System.DateTime firstPurchaseDateField;
        
        private System.DateTime lastPurchaseDateField;
        
        private System.DateTime partnerApplicationDateField;
        
        private string versionField;
        
        private string tagsField;
        
        private ZoneRequirements zoneRequirementField;
        
        private string lastSourceSystemField;
        
        private string lastDestinationSystemField;
        
        private System.Guid partnerIdField;
        
        private System.Guid serviceSystemUserIdField;

        private string advancedOptionsField;

        private System.Guid exchangeRateIdField;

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
        
        public System.Guid AccountId {
            get {
                return this.accountIdField;
            }
            set {
                this.accountIdField = value;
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
        
        public System.Guid ExternalId {
            get {
                return this.externalIdField;
            }
            set {
                this.externalIdField = value;
            }
        }
        
        public bool DeveloperEnabled {
            get {
                return this.developerEnabledField;
            }
            set {
                this.developerEnabledField = value;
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
        
        public int InvalidLoginAttempts {
            get {
                return this.invalidLoginAttemptsField;
            }
            set {
                this.invalidLoginAttemptsField = value;
            }
        }
        
        public bool IsLockedOut {
            get {
                return this.isLockedOutField;
            }
            set {
                this.isLockedOutField = value;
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
        
        public System.DateTime LastLockoutDate {
            get {
                return this.lastLockoutDateField;
            }
            set {
                this.lastLockoutDateField = value;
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
        
        public string LastLoginIpAddress {
            get {
                return this.lastLoginIpAddressField;
            }
            set {
                this.lastLoginIpAddressField = value;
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
        
        public string Phone1 {
            get {
                return this.phone1Field;
            }
            set {
                this.phone1Field = value;
            }
        }
        
        public double TimeZone {
            get {
                return this.timeZoneField;
            }
            set {
                this.timeZoneField = value;
            }
        }
        
        public bool MustChangePassword {
            get {
                return this.mustChangePasswordField;
            }
            set {
                this.mustChangePasswordField = value;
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
        
        public System.DateTime PasswordLastChangedDate {
            get {
                return this.passwordLastChangedDateField;
            }
            set {
                this.passwordLastChangedDateField = value;
            }
        }
        
        public UserRoles Roles {
            get {
                return this.rolesField;
            }
            set {
                this.rolesField = value;
            }
        }
        
        public UserOptions Options {
            get {
                return this.optionsField;
            }
            set {
                this.optionsField = value;
            }
        }
        
        public UserTracking UserTracking {
            get {
                return this.userTrackingField;
            }
            set {
                this.userTrackingField = value;
            }
        }
        
        public int MailboxLimit {
            get {
                return this.mailboxLimitField;
            }
            set {
                this.mailboxLimitField = value;
            }
        }
        
        public int MailboxConnectorLimit {
            get {
                return this.mailboxConnectorLimitField;
            }
            set {
                this.mailboxConnectorLimitField = value;
            }
        }
        
        public bool LimitsExceeded {
            get {
                return this.limitsExceededField;
            }
            set {
                this.limitsExceededField = value;
            }
        }
        
        public int PortalLimit {
            get {
                return this.portalLimitField;
            }
            set {
                this.portalLimitField = value;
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
        
        public string PortalUrl {
            get {
                return this.portalUrlField;
            }
            set {
                this.portalUrlField = value;
            }
        }
        
        public System.DateTime FirstSupportDate {
            get {
                return this.firstSupportDateField;
            }
            set {
                this.firstSupportDateField = value;
            }
        }
        
        public System.DateTime FirstConfigurationDate {
            get {
                return this.firstConfigurationDateField;
            }
            set {
                this.firstConfigurationDateField = value;
            }
        }
        
        public System.DateTime FirstTrialDate {
            get {
                return this.firstTrialDateField;
            }
            set {
                this.firstTrialDateField = value;
            }
        }
        
        public System.DateTime FirstMigrationDate {
            get {
                return this.firstMigrationDateField;
            }
            set {
                this.firstMigrationDateField = value;
            }
        }
        
        public System.DateTime FirstPurchaseDate {
            get {
                return this.firstPurchaseDateField;
            }
            set {
                this.firstPurchaseDateField = value;
            }
        }
        
        public System.DateTime LastPurchaseDate {
            get {
                return this.lastPurchaseDateField;
            }
            set {
                this.lastPurchaseDateField = value;
            }
        }
        
        public System.DateTime PartnerApplicationDate {
            get {
                return this.partnerApplicationDateField;
            }
            set {
                this.partnerApplicationDateField = value;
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
        
        public ZoneRequirements ZoneRequirement {
            get {
                return this.zoneRequirementField;
            }
            set {
                this.zoneRequirementField = value;
            }
        }
        
        public string LastSourceSystem {
            get {
                return this.lastSourceSystemField;
            }
            set {
                this.lastSourceSystemField = value;
            }
        }
        
        public string LastDestinationSystem {
            get {
                return this.lastDestinationSystemField;
            }
            set {
                this.lastDestinationSystemField = value;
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
        
        public System.Guid ServiceSystemUserId {
            get {
                return this.serviceSystemUserIdField;
            }
            set {
                this.serviceSystemUserIdField = value;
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

        public System.Guid ExchangeRateId
        {
            get
            {
                return this.exchangeRateIdField;
            }
            set
            {
                this.exchangeRateIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class UserTracking {
        
        private int expectedVolumeField;
        
        private System.DateTime expectedTimeLineField;
        
        private CreditNote[] creditNotesField;
        
        public int ExpectedVolume {
            get {
                return this.expectedVolumeField;
            }
            set {
                this.expectedVolumeField = value;
            }
        }
        
        public System.DateTime ExpectedTimeLine {
            get {
                return this.expectedTimeLineField;
            }
            set {
                this.expectedTimeLineField = value;
            }
        }
        
        public CreditNote[] CreditNotes {
            get {
                return this.creditNotesField;
            }
            set {
                this.creditNotesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class CreditNote {
        
        private System.Guid transactionIdField;
        
        private decimal creditAmountField;
        
        private string descriptionField;
        
        private string statusField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private System.Nullable<System.DateTime> updatedDateField;
        
        private System.Guid exchangeRateIdField;
        
        private string creditNoteCodeField;
        
        public System.Guid TransactionId {
            get {
                return this.transactionIdField;
            }
            set {
                this.transactionIdField = value;
            }
        }
        
        public decimal CreditAmount {
            get {
                return this.creditAmountField;
            }
            set {
                this.creditAmountField = value;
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
        
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> CreatedDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> UpdatedDate {
            get {
                return this.updatedDateField;
            }
            set {
                this.updatedDateField = value;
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
        
        public string CreditNoteCode {
            get {
                return this.creditNoteCodeField;
            }
            set {
                this.creditNoteCodeField = value;
            }
        }
    }
}
