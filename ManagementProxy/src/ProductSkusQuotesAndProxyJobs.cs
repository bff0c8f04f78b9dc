namespace ManagementProxy.ManagementService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class ProductSku : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private int numericIdField;
        
        private ServiceType serviceTypeField;
        
        private ProductSkuType productSkuTypeField;
        
        private string nameField;
        
        private decimal retailPriceField;
        
        private decimal partnerPriceField;
        
        private decimal usdAgreementPenaltyPriceField;
        
        private decimal eurAgreementPenaltyPriceField;
        
        private decimal gbpAgreementPenaltyPriceField;
        
        private decimal cadAgreementPenaltyPriceField;
        
        private decimal jpyAgreementPenaltyPriceField;
        
        private decimal sgdAgreementPenaltyPriceField;
        
        private decimal audAgreementPenaltyPriceField;
        
        private LicensePriceType priceTypeField;
        
        private int maxUnitsPerLicenseField;
        
        private LicenseUnitType unitTypeField;
        
        private bool isPublicField;
        
        private bool availableToPartnersField;
        
        private string tagsField;
        
        private bool isHiddenField;
        
        private decimal oemEstimatedFeeField;
        
        private bool oemFeeConfirmationRequiredField;
        
        private string oemVendorNameField;
        
        private System.Nullable<int> licenseValidityField;
        
        private SubscriptionProrationType subscriptionProrationTypeField;
        
        private int billingFrequencyMonthsField;
        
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
        
        public int NumericId {
            get {
                return this.numericIdField;
            }
            set {
                this.numericIdField = value;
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
        
        public ProductSkuType ProductSkuType {
            get {
                return this.productSkuTypeField;
            }
            set {
                this.productSkuTypeField = value;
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
        
        public decimal RetailPrice {
            get {
                return this.retailPriceField;
            }
            set {
                this.retailPriceField = value;
            }
        }
        
        public decimal PartnerPrice {
            get {
                return this.partnerPriceField;
            }
            set {
                this.partnerPriceField = value;
            }
        }
        
        public decimal UsdAgreementPenaltyPrice {
            get {
                return this.usdAgreementPenaltyPriceField;
            }
            set {
                this.usdAgreementPenaltyPriceField = value;
            }
        }
        
        public decimal EurAgreementPenaltyPrice {
            get {
                return this.eurAgreementPenaltyPriceField;
            }
            set {
                this.eurAgreementPenaltyPriceField = value;
            }
        }
        
        public decimal GbpAgreementPenaltyPrice {
            get {
                return this.gbpAgreementPenaltyPriceField;
            }
            set {
                this.gbpAgreementPenaltyPriceField = value;
            }
        }
        
        public decimal CadAgreementPenaltyPrice {
            get {
                return this.cadAgreementPenaltyPriceField;
            }
            set {
                this.cadAgreementPenaltyPriceField = value;
            }
        }
        
        public decimal JpyAgreementPenaltyPrice {
            get {
                return this.jpyAgreementPenaltyPriceField;
            }
            set {
                this.jpyAgreementPenaltyPriceField = value;
            }
        }
        
        public decimal SgdAgreementPenaltyPrice {
            get {
                return this.sgdAgreementPenaltyPriceField;
            }
            set {
                this.sgdAgreementPenaltyPriceField = value;
            }
        }
        
        public decimal AudAgreementPenaltyPrice {
            get {
                return this.audAgreementPenaltyPriceField;
            }
            set {
                this.audAgreementPenaltyPriceField = value;
            }
        }
        
        public LicensePriceType PriceType {
            get {
                return this.priceTypeField;
            }
            set {
                this.priceTypeField = value;
            }
        }
        
        public int MaxUnitsPerLicense {
            get {
                return this.maxUnitsPerLicenseField;
            }
            set {
                this.maxUnitsPerLicenseField = value;
            }
        }
        
        public LicenseUnitType UnitType {
            get {
                return this.unitTypeField;
            }
            set {
                this.unitTypeField = value;
            }
        }
        
        public bool IsPublic {
            get {
                return this.isPublicField;
            }
            set {
                this.isPublicField = value;
            }
        }
        
        public bool AvailableToPartners {
            get {
                return this.availableToPartnersField;
            }
            set {
                this.availableToPartnersField = value;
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
        
        public bool IsHidden {
            get {
                return this.isHiddenField;
            }
            set {
                this.isHiddenField = value;
            }
        }
        
        public decimal OemEstimatedFee {
            get {
                return this.oemEstimatedFeeField;
            }
            set {
                this.oemEstimatedFeeField = value;
            }
        }
        
        public bool OemFeeConfirmationRequired {
            get {
                return this.oemFeeConfirmationRequiredField;
            }
            set {
                this.oemFeeConfirmationRequiredField = value;
            }
        }
        
        public string OemVendorName {
            get {
                return this.oemVendorNameField;
            }
            set {
                this.oemVendorNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> LicenseValidity {
            get {
                return this.licenseValidityField;
            }
            set {
                this.licenseValidityField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class ProductSkuFeature : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid productSkuIdField;
        
        private System.Guid featureIdField;
        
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
        
        public System.Guid ProductSkuId {
            get {
                return this.productSkuIdField;
            }
            set {
                this.productSkuIdField = value;
            }
        }
        
        public System.Guid FeatureId {
            get {
                return this.featureIdField;
            }
            set {
                this.featureIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class ProjectStats : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid systemUserIdField;
        
        private System.Guid organizationIdField;
        
        private string nameField;
        
        private ProjectStatus statusField;
        
        private System.Guid applicationServiceIdField;
        
        private bool isNotGeneratedField;
        
        private ProductType applicationServiceTypeField;
        
        private System.Guid externalProjectIdField;
        
        private ProjectStatistics statsXmlField;
        
        private System.Guid offeringInstanceIdField;
        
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
        
        public ProjectStatus Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public System.Guid ApplicationServiceId {
            get {
                return this.applicationServiceIdField;
            }
            set {
                this.applicationServiceIdField = value;
            }
        }
        
        public bool IsNotGenerated {
            get {
                return this.isNotGeneratedField;
            }
            set {
                this.isNotGeneratedField = value;
            }
        }
        
        public ProductType ApplicationServiceType {
            get {
                return this.applicationServiceTypeField;
            }
            set {
                this.applicationServiceTypeField = value;
            }
        }
        
        public System.Guid ExternalProjectId {
            get {
                return this.externalProjectIdField;
            }
            set {
                this.externalProjectIdField = value;
            }
        }
        
        public ProjectStatistics StatsXml {
            get {
                return this.statsXmlField;
            }
            set {
                this.statsXmlField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class ProjectStatistics {
        
        private System.DateTime lastUpdatedField;
        
        private ProjectStatisticsItem[] statsField;
        
        public System.DateTime LastUpdated {
            get {
                return this.lastUpdatedField;
            }
            set {
                this.lastUpdatedField = value;
            }
        }
        
        public ProjectStatisticsItem[] Stats {
            get {
                return this.statsField;
            }
            set {
                this.statsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class Quote : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private string createdByField;
        
        private string updatedByField;
        
        private string quoteCodeField;
        
        private System.Guid systemUserIdField;
        
        private PostalAddress billingAddressField;
        
        private PostalAddress shippingAddressField;
        
        private InvoiceItem[] itemsField;
        
        private string itemsXmlField;
        
        private string notesField;
        
        private string pONumberField;
        
        private PaymentMethod paymentMethodField;
        
        private System.Guid exchangeRateIdField;
        
        private bool isHiddenField;
        
        private bool isInvoicedField;
        
        private bool isPaidField;
        
        private bool isWireToCreditCardField;
        
        private System.Guid estimateIdField;
        
        private string approvedByField;
        
        private System.DateTime approvedField;
        
        private System.DateTime invoicedField;
        
        private System.DateTime expirationDateField;
        
        private string opportunityIdField;
        
        private System.Guid workgroupOrganizationIdField;
        
        private System.Guid masterQuoteIdField;
        
        private InvoiceType invoiceTypeField;
        
        private string transactionIdField;
        
        private CaptureError captureErrorField;
        
        private bool isAutoBilledField;
        
        private System.Guid resellerSystemUserIdField;
        
        private int netTermsDaysOverrideField;
        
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
        
        public string CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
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
        
        public string QuoteCode {
            get {
                return this.quoteCodeField;
            }
            set {
                this.quoteCodeField = value;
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
        
        public InvoiceItem[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        public string ItemsXml {
            get {
                return this.itemsXmlField;
            }
            set {
                this.itemsXmlField = value;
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
        
        public string PONumber {
            get {
                return this.pONumberField;
            }
            set {
                this.pONumberField = value;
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
        
        public System.Guid ExchangeRateId {
            get {
                return this.exchangeRateIdField;
            }
            set {
                this.exchangeRateIdField = value;
            }
        }
        
        public bool IsHidden {
            get {
                return this.isHiddenField;
            }
            set {
                this.isHiddenField = value;
            }
        }
        
        public bool IsInvoiced {
            get {
                return this.isInvoicedField;
            }
            set {
                this.isInvoicedField = value;
            }
        }
        
        public bool IsPaid {
            get {
                return this.isPaidField;
            }
            set {
                this.isPaidField = value;
            }
        }
        
        public bool IsWireToCreditCard {
            get {
                return this.isWireToCreditCardField;
            }
            set {
                this.isWireToCreditCardField = value;
            }
        }
        
        public System.Guid EstimateId {
            get {
                return this.estimateIdField;
            }
            set {
                this.estimateIdField = value;
            }
        }
        
        public string ApprovedBy {
            get {
                return this.approvedByField;
            }
            set {
                this.approvedByField = value;
            }
        }
        
        public System.DateTime Approved {
            get {
                return this.approvedField;
            }
            set {
                this.approvedField = value;
            }
        }
        
        public System.DateTime Invoiced {
            get {
                return this.invoicedField;
            }
            set {
                this.invoicedField = value;
            }
        }
        
        public System.DateTime ExpirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
            }
        }
        
        public string OpportunityId {
            get {
                return this.opportunityIdField;
            }
            set {
                this.opportunityIdField = value;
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
        
        public System.Guid MasterQuoteId {
            get {
                return this.masterQuoteIdField;
            }
            set {
                this.masterQuoteIdField = value;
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
        
        public string TransactionId {
            get {
                return this.transactionIdField;
            }
            set {
                this.transactionIdField = value;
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
        
        public bool IsAutoBilled {
            get {
                return this.isAutoBilledField;
            }
            set {
                this.isAutoBilledField = value;
            }
        }
        
        public System.Guid ResellerSystemUserId {
            get {
                return this.resellerSystemUserIdField;
            }
            set {
                this.resellerSystemUserIdField = value;
            }
        }
        
        public int NetTermsDaysOverride {
            get {
                return this.netTermsDaysOverrideField;
            }
            set {
                this.netTermsDaysOverrideField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class InvoiceItem {
        
        private string descriptionField;
        
        private long quantityField;
        
        private decimal unitPriceField;
        
        private decimal usdUnitPriceField;
        
        private string taxCodeField;
        
        private decimal taxRateField;
        
        private bool isTaxableField;
        
        private decimal shippingTotalField;
        
        private System.Guid productSkuIdField;
        
        private bool isFulfilledField;
        
        private decimal basePriceField;
        
        private decimal oemEstimatedFeeField;
        
        private decimal oemActualFeeField;
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public long Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        public decimal UnitPrice {
            get {
                return this.unitPriceField;
            }
            set {
                this.unitPriceField = value;
            }
        }
        
        public decimal UsdUnitPrice {
            get {
                return this.usdUnitPriceField;
            }
            set {
                this.usdUnitPriceField = value;
            }
        }
        
        public string TaxCode {
            get {
                return this.taxCodeField;
            }
            set {
                this.taxCodeField = value;
            }
        }
        
        public decimal TaxRate {
            get {
                return this.taxRateField;
            }
            set {
                this.taxRateField = value;
            }
        }
        
        public bool IsTaxable {
            get {
                return this.isTaxableField;
            }
            set {
                this.isTaxableField = value;
            }
        }
        
        public decimal ShippingTotal {
            get {
                return this.shippingTotalField;
            }
            set {
                this.shippingTotalField = value;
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
        
        public bool IsFulfilled {
            get {
                return this.isFulfilledField;
            }
            set {
                this.isFulfilledField = value;
            }
        }
        
        public decimal BasePrice {
            get {
                return this.basePriceField;
            }
            set {
                this.basePriceField = value;
            }
        }
        
        public decimal OemEstimatedFee {
            get {
                return this.oemEstimatedFeeField;
            }
            set {
                this.oemEstimatedFeeField = value;
            }
        }
        
        public decimal OemActualFee {
            get {
                return this.oemActualFeeField;
            }
            set {
                this.oemActualFeeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class CustomerResourceLink : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid systemUserIdField;
        
        private System.Guid organizationIdField;
        
        private System.Guid sourceResourceIdField;
        
        private System.Guid targetResourceIdField;
        
        private ResourceAccessLevel resourceAccessLevelField;
        
        private CustomerResourceLinkType linkTypeField;
        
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
        
        public System.Guid SourceResourceId {
            get {
                return this.sourceResourceIdField;
            }
            set {
                this.sourceResourceIdField = value;
            }
        }
        
        public System.Guid TargetResourceId {
            get {
                return this.targetResourceIdField;
            }
            set {
                this.targetResourceIdField = value;
            }
        }
        
        public ResourceAccessLevel ResourceAccessLevel {
            get {
                return this.resourceAccessLevelField;
            }
            set {
                this.resourceAccessLevelField = value;
            }
        }
        
        public CustomerResourceLinkType LinkType {
            get {
                return this.linkTypeField;
            }
            set {
                this.linkTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class ProxyJob : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Nullable<System.DateTime> expiresField;
        
        private System.Guid organizationIdField;
        
        private System.Guid systemUserIdField;
        
        private ProxyJobScopeType scopeTypeField;
        
        private System.Guid scopeIdField;
        
        private string typeField;
        
        private string nameField;
        
        private ProxyJobClientState clientStateField;
        
        private ProxyJobDesiredState desiredStateField;
        
        private System.Nullable<System.DateTime> mustStartByField;
        
        private System.Nullable<System.DateTime> mustTerminateByField;
        
        private System.Nullable<int> maxExecutionTimeInMinutesField;
        
        private System.Nullable<System.DateTime> lastHeartbeatField;
        
        private System.Nullable<System.DateTime> desiredStateStartedOnField;
        
        private System.Nullable<System.DateTime> latestExecutionStartedOnField;
        
        private System.Nullable<System.DateTime> currentExecutionMustCompleteByField;
        
        private int executionCountField;
        
        private System.Guid deviceIdField;
        
        private System.Guid workflowActivityIdField;
        
        private ErrorCode serverErrorCodeField;
        
        private string clientErrorMessageField;
        
        private System.Guid endpointIdField;
        
        private string settingsField;
        
        private ProxyJobConfiguration configurationField;
        
        private System.Guid endUserIdField;
        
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
        public System.Nullable<System.DateTime> Expires {
            get {
                return this.expiresField;
            }
            set {
                this.expiresField = value;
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
        
        public ProxyJobScopeType ScopeType {
            get {
                return this.scopeTypeField;
            }
            set {
                this.scopeTypeField = value;
            }
        }
        
        public System.Guid ScopeId {
            get {
                return this.scopeIdField;
            }
            set {
                this.scopeIdField = value;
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
        
        public ProxyJobClientState ClientState {
            get {
                return this.clientStateField;
            }
            set {
                this.clientStateField = value;
            }
        }
        
        public ProxyJobDesiredState DesiredState {
            get {
                return this.desiredStateField;
            }
            set {
                this.desiredStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> MustStartBy {
            get {
                return this.mustStartByField;
            }
            set {
                this.mustStartByField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> MustTerminateBy {
            get {
                return this.mustTerminateByField;
            }
            set {
                this.mustTerminateByField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MaxExecutionTimeInMinutes {
            get {
                return this.maxExecutionTimeInMinutesField;
            }
            set {
                this.maxExecutionTimeInMinutesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> LastHeartbeat {
            get {
                return this.lastHeartbeatField;
            }
            set {
                this.lastHeartbeatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DesiredStateStartedOn {
            get {
                return this.desiredStateStartedOnField;
            }
            set {
                this.desiredStateStartedOnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> LatestExecutionStartedOn {
            get {
                return this.latestExecutionStartedOnField;
            }
            set {
                this.latestExecutionStartedOnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> CurrentExecutionMustCompleteBy {
            get {
                return this.currentExecutionMustCompleteByField;
            }
            set {
                this.currentExecutionMustCompleteByField = value;
            }
        }
        
        public int ExecutionCount {
            get {
                return this.executionCountField;
            }
            set {
                this.executionCountField = value;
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
        
        public System.Guid WorkflowActivityId {
            get {
                return this.workflowActivityIdField;
            }
            set {
                this.workflowActivityIdField = value;
            }
        }
        
        public ErrorCode ServerErrorCode {
            get {
                return this.serverErrorCodeField;
            }
            set {
                this.serverErrorCodeField = value;
            }
        }
        
        public string ClientErrorMessage {
            get {
                return this.clientErrorMessageField;
            }
            set {
                this.clientErrorMessageField = value;
            }
        }
        
        public System.Guid EndpointId {
            get {
                return this.endpointIdField;
            }
            set {
                this.endpointIdField = value;
            }
        }
        
        public string Settings {
            get {
                return this.settingsField;
            }
            set {
                this.settingsField = value;
            }
        }
        
        public ProxyJobConfiguration Configuration {
            get {
                return this.configurationField;
            }
            set {
                this.configurationField = value;
            }
        }
        
        public System.Guid EndUserId {
            get {
                return this.endUserIdField;
            }
            set {
                this.endUserIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScriptRunningJobConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxDiscoveryJobConfiguration))]
    public class ProxyJobConfiguration {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class ScriptRunningJobConfiguration : ProxyJobConfiguration {
        
        private string executionIdField;
        
        private string scriptTypeField;
        
        private string scriptNameField;
        
        private string scriptRepositoryUrlField;
        
        private System.Guid automationInstanceIdField;
        
        private string welsaDexTicketField;
        
        private string migrationTicketField;
        
        private string environmentNameField;
        
        private string welsaDexSdkDownloadUrlField;
        
        private string welsaDexScriptRunnerDownloadUrlField;
        
        private string welsaDexScriptRunnerVersionField;
        
        private string webServiceUrlField;
        
        public string ExecutionId {
            get {
                return this.executionIdField;
            }
            set {
                this.executionIdField = value;
            }
        }
        
        public string ScriptType {
            get {
                return this.scriptTypeField;
            }
            set {
                this.scriptTypeField = value;
            }
        }
        
        public string ScriptName {
            get {
                return this.scriptNameField;
            }
            set {
                this.scriptNameField = value;
            }
        }
        
        public string ScriptRepositoryUrl {
            get {
                return this.scriptRepositoryUrlField;
            }
            set {
                this.scriptRepositoryUrlField = value;
            }
        }
        
        public System.Guid AutomationInstanceId {
            get {
                return this.automationInstanceIdField;
            }
            set {
                this.automationInstanceIdField = value;
            }
        }
        
        public string WelsaDexTicket {
            get {
                return this.welsaDexTicketField;
            }
            set {
                this.welsaDexTicketField = value;
            }
        }
        
        public string MigrationTicket {
            get {
                return this.migrationTicketField;
            }
            set {
                this.migrationTicketField = value;
            }
        }
        
        public string EnvironmentName {
            get {
                return this.environmentNameField;
            }
            set {
                this.environmentNameField = value;
            }
        }
        
        public string WelsaDexSdkDownloadUrl {
            get {
                return this.welsaDexSdkDownloadUrlField;
            }
            set {
                this.welsaDexSdkDownloadUrlField = value;
            }
        }
        
        public string WelsaDexScriptRunnerDownloadUrl {
            get {
                return this.welsaDexScriptRunnerDownloadUrlField;
            }
            set {
                this.welsaDexScriptRunnerDownloadUrlField = value;
            }
        }
        
        public string WelsaDexScriptRunnerVersion {
            get {
                return this.welsaDexScriptRunnerVersionField;
            }
            set {
                this.welsaDexScriptRunnerVersionField = value;
            }
        }
        
        public string WebServiceUrl {
            get {
                return this.webServiceUrlField;
            }
            set {
                this.webServiceUrlField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class MailboxDiscoveryJobConfiguration : ProxyJobConfiguration {
        
        private string organizationalUnitsField;
        
        private string tenantNameField;
        
        private HybridCsvImportUpdateMailboxesOption hybridCsvImportUpdateMailboxesOptionField;
        
        public string OrganizationalUnits {
            get {
                return this.organizationalUnitsField;
            }
            set {
                this.organizationalUnitsField = value;
            }
        }
        
        public string TenantName {
            get {
                return this.tenantNameField;
            }
            set {
                this.tenantNameField = value;
            }
        }
        
        public HybridCsvImportUpdateMailboxesOption HybridCsvImportUpdateMailboxesOption {
            get {
                return this.hybridCsvImportUpdateMailboxesOptionField;
            }
            set {
                this.hybridCsvImportUpdateMailboxesOptionField = value;
            }
        }
    }
}
