#pragma warning disable 1591

namespace MigrationProxy.WebApi {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public class SetMigrationWizGoogleEmailForwardRequest : BaseAuthenticatedRequest {
        
        private System.Nullable<int> authenticationTimeoutField;
        
        private string emailAddressField;
        
        private bool enableField;
        
        private string forwardToField;
        
        private GoogleEmailForwardAction actionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> AuthenticationTimeout {
            get {
                return this.authenticationTimeoutField;
            }
            set {
                this.authenticationTimeoutField = value;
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
        public bool Enable {
            get {
                return this.enableField;
            }
            set {
                this.enableField = value;
            }
        }
        
        /// <remarks/>
        public string ForwardTo {
            get {
                return this.forwardToField;
            }
            set {
                this.forwardToField = value;
            }
        }

        /// <remarks/>
        public GoogleEmailForwardAction Action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public class ConsumeHybridLicensesRequest : BaseAuthenticatedRequest {
        
        private System.Guid workgroupOrganizationIdField;
        
        private System.Guid[] hybridMailboxIdsField;
        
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
        public System.Guid[] HybridMailboxIds {
            get {
                return this.hybridMailboxIdsField;
            }
            set {
                this.hybridMailboxIdsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public class GetMostRecentLicenseLogsRequest : BaseAuthenticatedRequest {
        
        private System.Guid[] correlationIdsField;
        
        /// <remarks/>
        public System.Guid[] CorrelationIds {
            get {
                return this.correlationIdsField;
            }
            set {
                this.correlationIdsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public class SystemCheckRequest : Request {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public class TokenAuthenticateRequest : Request {
        
        private string tokenField;
        
        /// <remarks/>
        public string Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://welsadex.com/migrationwiz/1", IsNullable=false)]
    public class RequestOriginHeader : System.Web.Services.Protocols.SoapHeader {
        
        private string originField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        public string Origin {
            get {
                return this.originField;
            }
            set {
                this.originField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://welsadex.com/migrationwiz/1", IsNullable=false)]
    public class AccessControlHeader : System.Web.Services.Protocols.SoapHeader {
        
        private System.Guid workgroupIdField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        public System.Guid WorkgroupId {
            get {
                return this.workgroupIdField;
            }
            set {
                this.workgroupIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://welsadex.com/migrationwiz/1", IsNullable=false)]
    public class RequestOptionsHeader : System.Web.Services.Protocols.SoapHeader {
        
        private bool shouldUnmaskPropertiesField;
        
        private bool shouldSkipSystemUpdateForUpdateDateField;

        private bool shouldIncludeSharedProjectsField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        public bool ShouldUnmaskProperties {
            get {
                return this.shouldUnmaskPropertiesField;
            }
            set {
                this.shouldUnmaskPropertiesField = value;
            }
        }
        
        /// <remarks/>
        public bool ShouldSkipSystemUpdateForUpdateDate {
            get {
                return this.shouldSkipSystemUpdateForUpdateDateField;
            }
            set {
                this.shouldSkipSystemUpdateForUpdateDateField = value;
            }
        }

        /// <remarks/>
        public bool ShouldIncludeSharedProjects {
            get {
                return this.shouldIncludeSharedProjectsField;
            }
            set {
                this.shouldIncludeSharedProjectsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://welsadex.com/migrationwiz/1", IsNullable=false)]
    public class SubmittingServerHeader : System.Web.Services.Protocols.SoapHeader {
        
        private string workerIdField;
        
        private string applicationNameField;

        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        public string WorkerId {
            get {
                return this.workerIdField;
            }
            set {
                this.workerIdField = value;
            }
        }
        
        /// <remarks/>
        public string ApplicationName {
            get {
                return this.applicationNameField;
            }
            set {
                this.applicationNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum AccountSettingType {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        PreferredDistributor,
        
        /// <remarks/>
        CustomerSizeFocus,
        
        /// <remarks/>
        PartnerCompetency,
        
        /// <remarks/>
        IndustryFocus,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum AddressValidationStatus {
        
        /// <remarks/>
        Unvalidated,
        
        /// <remarks/>
        Validated,
        
        /// <remarks/>
        SkipAddressValidation,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum AffiliatePaymentType {
        
        /// <remarks/>
        Check,
        
        /// <remarks/>
        PayPal,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum AllMailFolderHandling {
        
        /// <remarks/>
        ArchivesOnly,
        
        /// <remarks/>
        ConvertLabels,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum ArchiveStorageAccountType {
        
        /// <remarks/>
        Azure,
        
        /// <remarks/>
        AWS,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum ArchiveStorageAccountUsage {
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        RawDataBlob,
        
        /// <remarks/>
        SlicedDataFiles,
        
        /// <remarks/>
        IndexFiles,
        
        /// <remarks/>
        EmailDataBlob,
        
        /// <remarks/>
        Metadata,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum AuditLogType {
        
        /// <remarks/>
        Sql,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum ComparisonOperator {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Equal")]
        Equals,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Different")]
        NotEquals,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Greater")]
        GreaterThan,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("GreaterOrEqual")]
        GreaterThanOrEqual,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Less")]
        LessThan,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("LessOrEqual")]
        LessThanOrEqual,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Like")]
        Wildcard,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("NotLike")]
        NotWildcard,
        
        /// <remarks/>
        In,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.FlagsAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum ContactHandling {
        
        /// <remarks/>
        SkipSuggestedContacts,
        
        /// <remarks/>
        MigrateSuggestedContacts,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum CurrencyCode {
        
        /// <remarks/>
        USD,
        
        /// <remarks/>
        CAD,
        
        /// <remarks/>
        JPY,
        
        /// <remarks/>
        AUD,
        
        /// <remarks/>
        BRL,
        
        /// <remarks/>
        GBP,
        
        /// <remarks/>
        CNY,
        
        /// <remarks/>
        DKK,
        
        /// <remarks/>
        EUR,
        
        /// <remarks/>
        MXN,
        
        /// <remarks/>
        NZD,
        
        /// <remarks/>
        NOK,
        
        /// <remarks/>
        RUB,
        
        /// <remarks/>
        SGD,
        
        /// <remarks/>
        SEK,
        
        /// <remarks/>
        CHF,
        
        /// <remarks/>
        PLN,
        
        /// <remarks/>
        CZK,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum CustomerSizeFocus {
        
        /// <remarks/>
        LessThan50,
        
        /// <remarks/>
        LessThan250,
        
        /// <remarks/>
        LessThan5000,
        
        /// <remarks/>
        MoreThan5000,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum DiscoveryTaskStatus {
        
        /// <remarks/>
        NotStarted,
        
        /// <remarks/>
        Submitted,
        
        /// <remarks/>
        Running,
        
        /// <remarks/>
        Failed,
        
        /// <remarks/>
        Completed,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum DiscoveryTaskType {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        ExchangeUsers,
        
        /// <remarks/>
        PST,
        
        /// <remarks/>
        GoogleUsers,
        
        /// <remarks/>
        GoogleVault,
        
        /// <remarks/>
        MicrosoftTeams,
        
        /// <remarks/>
        GoogleSharedDrive,
        
        /// <remarks/>
        SharePoint,
        
        /// <remarks/>
        GoogleGroups,
        
        /// <remarks/>
        GoogleDriveUsers,
        
        /// <remarks/>
        TeamsPrivateChat,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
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
}

#pragma warning restore 1591
