namespace ManagementProxy.ManagementService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/service/1")]
    public partial class PropertyFilter : Filter {
        
        private string otherPropertyNameField;
        
        private Function otherFunctionField;
        
        public string OtherPropertyName {
            get {
                return this.otherPropertyNameField;
            }
            set {
                this.otherPropertyNameField = value;
            }
        }
        
        public Function OtherFunction {
            get {
                return this.otherFunctionField;
            }
            set {
                this.otherFunctionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/service/1")]
    public partial class OrganizationInvitation : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private string emailAddressField;
        
        private bool isVerifiedField;
        
        private InvitationStatus statusField;
        
        private System.DateTime statusChangedField;
        
        private string verificationCodeField;
        
        private ServiceType serviceTypeField;
        
        private SystemUserRoles systemUserRolesField;
        
        private System.Guid organizationIdField;
        
        private System.Guid systemUserIdField;
        
        private System.DateTime expiresField;
        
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
        
        public string EmailAddress {
            get {
                return this.emailAddressField;
            }
            set {
                this.emailAddressField = value;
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
        
        public InvitationStatus Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public System.DateTime StatusChanged {
            get {
                return this.statusChangedField;
            }
            set {
                this.statusChangedField = value;
            }
        }
        
        public string VerificationCode {
            get {
                return this.verificationCodeField;
            }
            set {
                this.verificationCodeField = value;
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
        
        public SystemUserRoles SystemUserRoles {
            get {
                return this.systemUserRolesField;
            }
            set {
                this.systemUserRolesField = value;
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
        
        public System.DateTime Expires {
            get {
                return this.expiresField;
            }
            set {
                this.expiresField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/service/1")]
    public partial class OrganizationMember : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid organizationIdField;
        
        private System.Guid systemUserIdField;
        
        private System.Guid invitingSystemUserIdField;
        
        private SystemUserRoles userRolesField;
        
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
        
        public System.Guid InvitingSystemUserId {
            get {
                return this.invitingSystemUserIdField;
            }
            set {
                this.invitingSystemUserIdField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/service/1")]
    public partial class Partner : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private string nameField;
        
        private string domainNameField;
        
        private string postalCodeField;
        
        private string countryField;
        
        private System.Guid legacyAccountIdField;
        
        private bool isPartnerField;
        
        private bool isPendingField;
        
        private bool isPartnershipRevokedField;
        
        private bool applyPartnerPricingField;
        
        private System.Nullable<System.DateTime> partnerJoinDateField;
        
        private string microsoftPartnerIdField;
        
        private System.Guid parentPartnerIdField;
        
        private System.Guid exchangeRateIdField;
        
        private ContactInfo technicalContactInfoField;
        
        private ContactInfo businessContactInfoField;
        
        private bool isMspcInfoCurrentField;
        
        private BillingSettings billingSettingsField;
        
        private string websiteUrlField;
        
        private BrandingType brandingTypeField;
        
        private ExternalAuthenticationSetting externalAuthenticationSettingField;
        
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
        
        public string DomainName {
            get {
                return this.domainNameField;
            }
            set {
                this.domainNameField = value;
            }
        }
        
        public string PostalCode {
            get {
                return this.postalCodeField;
            }
            set {
                this.postalCodeField = value;
            }
        }
        
        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        public System.Guid LegacyAccountId {
            get {
                return this.legacyAccountIdField;
            }
            set {
                this.legacyAccountIdField = value;
            }
        }
        
        public bool IsPartner {
            get {
                return this.isPartnerField;
            }
            set {
                this.isPartnerField = value;
            }
        }
        
        public bool IsPending {
            get {
                return this.isPendingField;
            }
            set {
                this.isPendingField = value;
            }
        }
        
        public bool IsPartnershipRevoked {
            get {
                return this.isPartnershipRevokedField;
            }
            set {
                this.isPartnershipRevokedField = value;
            }
        }
        
        public bool ApplyPartnerPricing {
            get {
                return this.applyPartnerPricingField;
            }
            set {
                this.applyPartnerPricingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> PartnerJoinDate {
            get {
                return this.partnerJoinDateField;
            }
            set {
                this.partnerJoinDateField = value;
            }
        }
        
        public string MicrosoftPartnerId {
            get {
                return this.microsoftPartnerIdField;
            }
            set {
                this.microsoftPartnerIdField = value;
            }
        }
        
        public System.Guid ParentPartnerId {
            get {
                return this.parentPartnerIdField;
            }
            set {
                this.parentPartnerIdField = value;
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
        
        public ContactInfo TechnicalContactInfo {
            get {
                return this.technicalContactInfoField;
            }
            set {
                this.technicalContactInfoField = value;
            }
        }
        
        public ContactInfo BusinessContactInfo {
            get {
                return this.businessContactInfoField;
            }
            set {
                this.businessContactInfoField = value;
            }
        }
        
        public bool IsMspcInfoCurrent {
            get {
                return this.isMspcInfoCurrentField;
            }
            set {
                this.isMspcInfoCurrentField = value;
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
        
        public string WebsiteUrl {
            get {
                return this.websiteUrlField;
            }
            set {
                this.websiteUrlField = value;
            }
        }
        
        public BrandingType BrandingType {
            get {
                return this.brandingTypeField;
            }
            set {
                this.brandingTypeField = value;
            }
        }
        
        public ExternalAuthenticationSetting ExternalAuthenticationSetting {
            get {
                return this.externalAuthenticationSettingField;
            }
            set {
                this.externalAuthenticationSettingField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/service/1")]
    public partial class ContactInfo {
        
        private string nameField;
        
        private string emailField;
        
        private string phoneField;
        
        private string titleField;
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        public string Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/service/1")]
    public partial class BillingSettings {
        
        private bool allowNetTermsPaymentsField;
        
        private int netTermsPaymentDaysField;
        
        private PostalAddress billingAddressField;
        
        private PostalAddress shippingAddressField;
        
        private bool shouldBillDistributorCouponsField;
        
        private bool notifyWhenInvoicedField;
        
        private string customBillingMessageField;
        
        private Permission netTermsPermissionField;
        
        public bool AllowNetTermsPayments {
            get {
                return this.allowNetTermsPaymentsField;
            }
            set {
                this.allowNetTermsPaymentsField = value;
            }
        }
        
        public int NetTermsPaymentDays {
            get {
                return this.netTermsPaymentDaysField;
            }
            set {
                this.netTermsPaymentDaysField = value;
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
        
        public bool ShouldBillDistributorCoupons {
            get {
                return this.shouldBillDistributorCouponsField;
            }
            set {
                this.shouldBillDistributorCouponsField = value;
            }
        }
        
        public bool NotifyWhenInvoiced {
            get {
                return this.notifyWhenInvoicedField;
            }
            set {
                this.notifyWhenInvoicedField = value;
            }
        }
        
        public string CustomBillingMessage {
            get {
                return this.customBillingMessageField;
            }
            set {
                this.customBillingMessageField = value;
            }
        }
        
        public Permission NetTermsPermission {
            get {
                return this.netTermsPermissionField;
            }
            set {
                this.netTermsPermissionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/service/1")]
    public partial class PartnerProperty : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid partnerIdField;
        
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
        
        public System.Guid PartnerId {
            get {
                return this.partnerIdField;
            }
            set {
                this.partnerIdField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/service/1")]
    public partial class PartnerProductSku : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid partnerIdField;
        
        private System.Guid productSkuIdField;
        
        private System.Nullable<int> discountField;
        
        private System.Nullable<decimal> priceOverrideField;
        
        private System.Guid exchangeRateIdField;
        
        private System.DateTime expiresAtField;
        
        private string createdByField;
        
        private string commentsField;
        
        private string updatedByField;
        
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
        
        public System.Guid PartnerId {
            get {
                return this.partnerIdField;
            }
            set {
                this.partnerIdField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Discount {
            get {
                return this.discountField;
            }
            set {
                this.discountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> PriceOverride {
            get {
                return this.priceOverrideField;
            }
            set {
                this.priceOverrideField = value;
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
        
        public System.DateTime ExpiresAt {
            get {
                return this.expiresAtField;
            }
            set {
                this.expiresAtField = value;
            }
        }
        
        public string CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        public string Comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
        
        public string UpdatedBy {
            get {
                return this.updatedByField;
            }
            set {
                this.updatedByField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/service/1")]
    public partial class PaymentProfile : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid systemUserIdField;
        
        private System.Guid workgroupOrganizationIdField;
        
        private PaymentMethod paymentMethodTypeField;
        
        private bool isShippingAddressValidField;
        
        private PaymentMethodBase paymentMethodField;
        
        private PostalAddress billingPostalAddressField;
        
        private PostalAddress shippingPostalAddressField;
        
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
        
        public PaymentMethod PaymentMethodType {
            get {
                return this.paymentMethodTypeField;
            }
            set {
                this.paymentMethodTypeField = value;
            }
        }
        
        public bool IsShippingAddressValid {
            get {
                return this.isShippingAddressValidField;
            }
            set {
                this.isShippingAddressValidField = value;
            }
        }
        
        public PaymentMethodBase PaymentMethod {
            get {
                return this.paymentMethodField;
            }
            set {
                this.paymentMethodField = value;
            }
        }
        
        public PostalAddress BillingPostalAddress {
            get {
                return this.billingPostalAddressField;
            }
            set {
                this.billingPostalAddressField = value;
            }
        }
        
        public PostalAddress ShippingPostalAddress {
            get {
                return this.shippingPostalAddressField;
            }
            set {
                this.shippingPostalAddressField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WirePayment))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreditCard))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CyberSourceCreditCard))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/service/1")]
    public partial class PaymentMethodBase {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CyberSourceCreditCard))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/service/1")]
    public partial class CreditCard : PaymentMethodBase {
        
        private string nameField;
        
        private string numberField;
        
        private string cvmField;
        
        private System.DateTime expirationField;
        
        private string last4DigitsField;
        
        private string encryptedNumberField;
        
        private string encryptedCvmField;
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string Number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
        
        public string Cvm {
            get {
                return this.cvmField;
            }
            set {
                this.cvmField = value;
            }
        }
        
        public System.DateTime Expiration {
            get {
                return this.expirationField;
            }
            set {
                this.expirationField = value;
            }
        }
        
        public string Last4Digits {
            get {
                return this.last4DigitsField;
            }
            set {
                this.last4DigitsField = value;
            }
        }
        
        public string EncryptedNumber {
            get {
                return this.encryptedNumberField;
            }
            set {
                this.encryptedNumberField = value;
            }
        }
        
        public string EncryptedCvm {
            get {
                return this.encryptedCvmField;
            }
            set {
                this.encryptedCvmField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/service/1")]
    public partial class CyberSourceCreditCard : CreditCard {
        
        private string paymentMethodTokenField;
        
        private string customerProfileIdField;
        
        public string PaymentMethodToken {
            get {
                return this.paymentMethodTokenField;
            }
            set {
                this.paymentMethodTokenField = value;
            }
        }
        
        public string CustomerProfileId {
            get {
                return this.customerProfileIdField;
            }
            set {
                this.customerProfileIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/service/1")]
    public partial class ProductRate : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private int minimumQuantityField;
        
        private decimal usdPriceField;
        
        private decimal eurPriceField;
        
        private decimal gbpPriceField;
        
        private decimal cadPriceField;
        
        private decimal jpyPriceField;
        
        private decimal sgdPriceField;
        
        private decimal audPriceField;
        
        private decimal nokPriceField;
        
        private decimal sekPriceField;
        
        private decimal dkkPriceField;
        
        private decimal chfPriceField;
        
        private System.Guid productSkuIdField;
        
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
        
        public int MinimumQuantity {
            get {
                return this.minimumQuantityField;
            }
            set {
                this.minimumQuantityField = value;
            }
        }
        
        public decimal UsdPrice {
            get {
                return this.usdPriceField;
            }
            set {
                this.usdPriceField = value;
            }
        }
        
        public decimal EurPrice {
            get {
                return this.eurPriceField;
            }
            set {
                this.eurPriceField = value;
            }
        }
        
        public decimal GbpPrice {
            get {
                return this.gbpPriceField;
            }
            set {
                this.gbpPriceField = value;
            }
        }
        
        public decimal CadPrice {
            get {
                return this.cadPriceField;
            }
            set {
                this.cadPriceField = value;
            }
        }
        
        public decimal JpyPrice {
            get {
                return this.jpyPriceField;
            }
            set {
                this.jpyPriceField = value;
            }
        }
        
        public decimal SgdPrice {
            get {
                return this.sgdPriceField;
            }
            set {
                this.sgdPriceField = value;
            }
        }
        
        public decimal AudPrice {
            get {
                return this.audPriceField;
            }
            set {
                this.audPriceField = value;
            }
        }
        
        public decimal NokPrice {
            get {
                return this.nokPriceField;
            }
            set {
                this.nokPriceField = value;
            }
        }
        
        public decimal SekPrice {
            get {
                return this.sekPriceField;
            }
            set {
                this.sekPriceField = value;
            }
        }
        
        public decimal DkkPrice {
            get {
                return this.dkkPriceField;
            }
            set {
                this.dkkPriceField = value;
            }
        }
        
        public decimal ChfPrice {
            get {
                return this.chfPriceField;
            }
            set {
                this.chfPriceField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/service/1")]
    public partial class ProductRelease : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private string releaseVersionField;
        
        private string nameField;
        
        private string noteField;
        
        private System.Guid prevReleaseIdField;
        
        private int maxUpdatedCountField;
        
        private bool isDefaultField;
        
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
        
        public string ReleaseVersion {
            get {
                return this.releaseVersionField;
            }
            set {
                this.releaseVersionField = value;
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
        
        public string Note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
            }
        }
        
        public System.Guid PrevReleaseId {
            get {
                return this.prevReleaseIdField;
            }
            set {
                this.prevReleaseIdField = value;
            }
        }
        
        public int MaxUpdatedCount {
            get {
                return this.maxUpdatedCountField;
            }
            set {
                this.maxUpdatedCountField = value;
            }
        }
        
        public bool IsDefault {
            get {
                return this.isDefaultField;
            }
            set {
                this.isDefaultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/service/1")]
    public partial class ProductReleaseAffectedClient : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid releaseIdField;
        
        private System.Guid deviceIdField;
        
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
        
        public System.Guid ReleaseId {
            get {
                return this.releaseIdField;
            }
            set {
                this.releaseIdField = value;
            }
        }
        
        public System.Guid DeviceId {
            get {
                return this.deviceIdField;
            }
            set {
                this.deviceIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/service/1")]
    public partial class ProductReleaseFilter : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid releaseIdField;
        
        private string conditionField;
        
        private ProductReleaseFilterType filterTypeField;
        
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
        
        public System.Guid ReleaseId {
            get {
                return this.releaseIdField;
            }
            set {
                this.releaseIdField = value;
            }
        }
        
        public string Condition {
            get {
                return this.conditionField;
            }
            set {
                this.conditionField = value;
            }
        }
        
        public ProductReleaseFilterType FilterType {
            get {
                return this.filterTypeField;
            }
            set {
                this.filterTypeField = value;
            }
        }
    }
}
