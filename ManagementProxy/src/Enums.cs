namespace ManagementProxy.ManagementService {
    using System.Xml.Serialization;

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum AgentRunningMode {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum AgentSendStatus {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum AgentStatus {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum AllowedExecutionEnvironmentType {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum ApiRequestLimitType {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum AssignmentType {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum AutomationLogLevel {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum AutomationStatus {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum BrandingType {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum CallableMetadataCreationType {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum CallbackStatus {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum Cardinality {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum Compatibility {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum CountryCode {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum CredentialType {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum CustomerAssetType {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum CustomerDeviceType {
        Computer,
        Tablet,
        Phone,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum CustomerGroupPopulatedState {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum CustomerResourceLinkType {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum CustomerResourceType {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum CustomerSizeRange {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum CustomerSubscriptionRenewalPolicy {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum DateRepresentType {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum DesiredDeviceState {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum DeviceManagementComponent {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum DeviceManagementReportType {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum DistributorCouponReedemingStatus {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum DistributorSkuMappingStatus {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum DomainJoinStatus {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum EmailTemplateType {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum EndpointSyncMode {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum EnumToSQLTestEnum {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum Function {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum HybridLicenseStatus {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum HybridMigrationStatus {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum HybridPostMigrationPreferences {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum Industries {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum InvitationStatus {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum InvoiceType {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum LicensePriceType {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum LicenseType {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum LicenseUnitType {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum MailboxAssetStatus {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum MailboxAssetType {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum MailboxConnectorTypes {
        MailboxConnectorTypeExchangeAutodiscover,
        ExchangeOnlineAutodiscover,
        MailboxConnectorTypeExchangeManual,
        MailboxConnectorTypeGmail,
        MailboxConnectorTypeNovellGroupWise,
        MailboxConnectorTypeZimbra,
        MailboxConnectorTypeIMAP,
        MailboxConnectorTypeLotusNotes,
        MailboxConnectorTypePST,
        MailboxConnectorTypeAzure,
        MailboxConnectorTypeAzureSecure,
        MailboxConnectorTypeGoogleDrive,
        MailboxConnectorTypeOneDrivePro,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum MailboxFlags {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum MailboxItemTypes {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum MailboxQueueStatus {
        Pending,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum MailboxQueueTypes {
        Migration,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum MetadataReleaseMode {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum MetadataVisibility {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum ModuleDesiredState {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum ModuleOutcome {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum ModuleState {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum OfferingStatus {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum OrganizationType {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum OutlookConfiguratorAdvancedOptions {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum PartnerSizeRange {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum PaymentMethod {
        CreditCard,
        Wire,
        Paypal,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum Permission {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum Priority {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum ProcessingRequirements {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum ProductReleaseFilterType {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum ProductRole {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum ProductSkuType {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum ProductType {
        MailboxMigration,
        DocumentMigration,
        SalesAutomation,
        HealthCheck,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum ProjectStatus {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum ProjectTypes {
        Email,
        Migration,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum PropertyBusinessType {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum PropertyClass {
        Custom,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum PropertyDirection {
        InputTask,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum ProxyJobClientState {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum ProxyJobDesiredState {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum ProxyJobProcessAction {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum ProxyJobScopeType {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum PushClientType {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum ReadinessIssueCode {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum ReadinessIssueSeverity {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum RecurrenceFrequency {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum RecurrentWorkflowRuleType {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum ReleaseMode {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum ReportCategory {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum ReportGenerationState {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum ResourceAccessLevel {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum ResourceOriginType {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum ServiceType {
        MailboxManager,
        IntegratedPartner,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum SqlAggregationType {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public enum SqlAuditLogEventType {
        None,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public enum AllMailFolderHandling {
        
        /// <remarks/>
        ArchivesOnly,
        
        /// <remarks/>
        ConvertLabels,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public enum ArchiveSourceType {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        EnterpriseVault,
        
        /// <remarks/>
        EnterpriseVaultLegacy,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public enum AuditLogType {
        
        /// <remarks/>
        Sql,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public enum CaptureError {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        AuthorizationExpired,
        
        /// <remarks/>
        NoTransactionId,
        
        /// <remarks/>
        PaymentGatewayRejection,
        
        /// <remarks/>
        TestTransaction,
        
        /// <remarks/>
        TransientPaymentGatewayError,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.FlagsAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public enum Competencies {
        
        /// <remarks/>
        None = 1,
        
        /// <remarks/>
        SmallAndMidmarket = 2,
        
        /// <remarks/>
        MidmarketSolutionsProvider = 4,

        /// <remarks/>
        CloudProductivity = 8,
        
        /// <remarks/>
        CloudPlatform = 16,
        
        /// <remarks/>
        Messaging = 32,
        
        /// <remarks/>
        Hosting = 64,
        
        /// <remarks/>
        Other = 128,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public enum ContactHandling {
        
        /// <remarks/>
        SkipSuggestedContacts,
        
        /// <remarks/>
        MigrateSuggestedContacts,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public enum ConversationItemMigrationStatus {
        
        /// <remarks/>
        NotSubmitted,
        
        /// <remarks/>
        Submitted,
        
        /// <remarks/>
        WaitingForEndUser,
        
        /// <remarks/>
        Queued,
        
        /// <remarks/>
        Processing,
        
        /// <remarks/>
        Completed,
        
        /// <remarks/>
        Failed,
        
        /// <remarks/>
        Stopping,
        
        /// <remarks/>
        Stopped,
        
        /// <remarks/>
        LastItem,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public enum DistributorType {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        TechData,
        
        /// <remarks/>
        Ingram,
        
        /// <remarks/>
        WestCoast,
        
        /// <remarks/>
        Synnex,
        
        /// <remarks/>
        DAndH,
        
        /// <remarks/>
        Intcomex,
        
        /// <remarks/>
        Nexsys,
        
        /// <remarks/>
        DickerData,
        
        /// <remarks/>
        Other,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public enum HybridDelegateLockType {
        None,
        OneLevelUpDown,
        FullTreeHierarcy,
    }
}
