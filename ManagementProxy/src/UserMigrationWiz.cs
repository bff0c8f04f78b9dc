namespace ManagementProxy.ManagementService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class UserMigrationWiz : EntityWrapper {
        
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
        
        public System.Guid ExchangeRateId {
            get {
                return this.exchangeRateIdField;
            }
            set {
                this.exchangeRateIdField = value;
            }
        }
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class UserTracking {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class CreditNote {
        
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
