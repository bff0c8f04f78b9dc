namespace ManagementProxy.ManagementService {
    using System.Xml.Serialization;

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class AwsArchiveConfiguration : Configuration {
        public string AccessKey { get; set; }
        public string BucketName { get; set; }
        public string RootArchiveFolder { get; set; }
        public string SecretKey { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class AwsConfiguration : Configuration {
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class EmlConfiguration : Configuration {
        public string AccessKey { get; set; }
        public string ContainerName { get; set; }
        public string SecretKey { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class GSuiteConfiguration : Configuration {
        public string AdministrativeUsername { get; set; }
        public AllMailFolderHandling AllMailFolderHandling { get; set; }
        public ContactHandling ContactHandling { get; set; }
        public string Credentials { get; set; }
        public string CredentialsFileName { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class GenericConfiguration : Configuration {
        public string Password { get; set; }
        public string Url { get; set; }
        public string Username { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class GoogleGroupsConfiguration : Configuration {
        public string AdministrativeUsername { get; set; }
        public string Credentials { get; set; }
        public string CredentialsFileName { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class GoogleMailboxConfiguration : Configuration {
        public string AdministrativeUsername { get; set; }
        public AllMailFolderHandling AllMailFolderHandling { get; set; }
        public ContactHandling ContactHandling { get; set; }
        public string Domains { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class GoogleModernSitesConfiguration : Configuration {
        public string AdministrativeUsername { get; set; }
        public string Credentials { get; set; }
        public string CredentialsFileName { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class GoogleSharedDriveConfiguration : Configuration {
        public string AdministrativeUsername { get; set; }
        public string Credentials { get; set; }
        public string CredentialsFileName { get; set; }
        public bool MigrateSharedDriveMembership { get; set; }
        public int VersionsCountToMigrate { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class GoogleSitesConfiguration : Configuration {
        public string AdminEmailAddress { get; set; }
        public string Domains { get; set; }
        public string Url { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class GoogleVaultCloudConfiguration : Configuration {
        public string AdministrativeUsername { get; set; }
        public string Credentials { get; set; }
        public string CredentialsFileName { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class GroupWiseConfiguration : Configuration {
        public string TrustedAppKey { get; set; }
        public string Url { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class MsPlannerConfiguration : Configuration {
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class MsPrivateChatDestinationConfiguration : Configuration {
        public string AdministrativePassword { get; set; }
        public string AdministrativeUsername { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class MsPrivateChatDestinationGcchConfiguration : Configuration {
        public string AdministrativePassword { get; set; }
        public string AdministrativeUsername { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class MsPrivateChatSourceConfiguration : Configuration {
        public string AdministrativePassword { get; set; }
        public string AdministrativeUsername { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class MsPrivateChatSourceGcchConfiguration : Configuration {
        public string AdministrativePassword { get; set; }
        public string AdministrativeUsername { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class MsTeamsDestinationConfiguration : Configuration {
        public string AdministrativePassword { get; set; }
        public string AdministrativeUsername { get; set; }
        public string AzureAccountKey { get; set; }
        public string AzureStorageAccountName { get; set; }
        public string Url { get; set; }
        public bool UseSharePointOnlineProvidedStorage { get; set; }
        public int VersionsCountToMigrate { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class MsTeamsDestinationParallelConfiguration : Configuration {
        public string AdministrativePassword { get; set; }
        public string AdministrativeUsername { get; set; }
        public string AzureAccountKey { get; set; }
        public string AzureStorageAccountName { get; set; }
        public string DisplayTimezone { get; set; }
        public string Url { get; set; }
        public bool UseSharePointOnlineProvidedStorage { get; set; }
        public int VersionsCountToMigrate { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class MsTeamsDestinationTeamsImportApiConfiguration : Configuration {
        public string AdministrativePassword { get; set; }
        public string AdministrativeUsername { get; set; }
        public string AzureAccountKey { get; set; }
        public string AzureStorageAccountName { get; set; }
        public string Url { get; set; }
        public bool UseSharePointOnlineProvidedStorage { get; set; }
        public int VersionsCountToMigrate { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class MsTeamsSourceConfiguration : Configuration {
        public string AdministrativePassword { get; set; }
        public string AdministrativeUsername { get; set; }
        public string Url { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class MsTeamsSourceParallelConfiguration : Configuration {
        public string AdministrativePassword { get; set; }
        public string AdministrativeUsername { get; set; }
        public string Url { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class NetworkConfiguration : Configuration {
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class OXConfiguration : Configuration {
        public string Host { get; set; }
        public int Port { get; set; }
        public string Url { get; set; }
        public bool UseSsl { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class OneDriveProConfiguration : Configuration {
        public string AdministrativePassword { get; set; }
        public string AdministrativeUsername { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class PstInternalStorageConfiguration : Configuration {
        public string AccessKey { get; set; }
        public string ContainerName { get; set; }
        public string CustomEndpointSuffix { get; set; }
        public bool UseCustomEndpointSuffix { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class SharePointBetaConfiguration : Configuration {
        public string AdministrativePassword { get; set; }
        public string AdministrativeUsername { get; set; }
        public string AzureAccountKey { get; set; }
        public string AzureStorageAccountName { get; set; }
        public string Url { get; set; }
        public bool UseSharePointOnlineProvidedStorage { get; set; }
        public int VersionsCountToMigrate { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class SharePointConfiguration : Configuration {
        public string AdministrativePassword { get; set; }
        public string AdministrativeUsername { get; set; }
        public string Url { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class SharePointOnlineConfiguration : Configuration {
        public string AdministrativePassword { get; set; }
        public string AdministrativeUsername { get; set; }
        public string AzureAccountKey { get; set; }
        public string AzureStorageAccountName { get; set; }
        public string Url { get; set; }
        public bool UseSharePointOnlineProvidedStorage { get; set; }
        public int VersionsCountToMigrate { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class SharePointSitesConfiguration : Configuration {
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class SonianArchiveConfiguration : Configuration {
        public string CustomerId { get; set; }
        public string CustomerPublicUrl { get; set; }
        public string CustomerSaUuid { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class SqlAuditLogConfiguration : BaseConfiguration {
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class VSphereConfiguration : Configuration {
        public string AdministrativePassword { get; set; }
        public string AdministrativeUsername { get; set; }
        public int Port { get; set; }
        public string ServerIPAddress { get; set; }
        public string ServerName { get; set; }
        public bool UseHttps { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class ZimbraConfiguration : Configuration {
        public string AdministrativePassword { get; set; }
        public string AdministrativeUsername { get; set; }
        public bool MigrateSuggestedContacts { get; set; }
        public string Url { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://welsadex.com/jalvazo/1")]
    public partial class ActiveDirectoryForestConfiguration : Configuration
    {
        private string rootDomainField;

        private string modeField;

        private string domainNamingMasterField;

        private string schemaMasterField;

        public string RootDomain
        {
            get
            {
                return this.rootDomainField;
            }
            set
            {
                this.rootDomainField = value;
            }
        }

        public string Mode
        {
            get
            {
                return this.modeField;
            }
            set
            {
                this.modeField = value;
            }
        }

        public string DomainNamingMaster
        {
            get
            {
                return this.domainNamingMasterField;
            }
            set
            {
                this.domainNamingMasterField = value;
            }
        }

        public string SchemaMaster
        {
            get
            {
                return this.schemaMasterField;
            }
            set
            {
                this.schemaMasterField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://welsadex.com/jalvazo/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PstInternalStorageConfiguration))]
    public partial class AzureConfiguration : Configuration
    {
        private string accessKeyField;

        private string containerNameField;

        private string administrativeUsernameField;

        private bool useCustomEndpointSuffixField;

        private string customEndpointSuffixField;

        public string AccessKey
        {
            get
            {
                return this.accessKeyField;
            }
            set
            {
                this.accessKeyField = value;
            }
        }

        public string ContainerName
        {
            get
            {
                return this.containerNameField;
            }
            set
            {
                this.containerNameField = value;
            }
        }

        public string AdministrativeUsername
        {
            get
            {
                return this.administrativeUsernameField;
            }
            set
            {
                this.administrativeUsernameField = value;
            }
        }

        public bool UseCustomEndpointSuffix
        {
            get
            {
                return this.useCustomEndpointSuffixField;
            }
            set
            {
                this.useCustomEndpointSuffixField = value;
            }
        }

        public string CustomEndpointSuffix
        {
            get
            {
                return this.customEndpointSuffixField;
            }
            set
            {
                this.customEndpointSuffixField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://welsadex.com/jalvazo/1")]
    public partial class AzureSubscriptionConfiguration : Configuration
    {
        private string administrativeUsernameField;

        private string administrativePasswordField;

        private string subscriptionIdField;

        public string AdministrativeUsername
        {
            get
            {
                return this.administrativeUsernameField;
            }
            set
            {
                this.administrativeUsernameField = value;
            }
        }

        public string AdministrativePassword
        {
            get
            {
                return this.administrativePasswordField;
            }
            set
            {
                this.administrativePasswordField = value;
            }
        }

        public string SubscriptionId
        {
            get
            {
                return this.subscriptionIdField;
            }
            set
            {
                this.subscriptionIdField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://welsadex.com/jalvazo/1")]
    public partial class BoxStorageConfiguration : Configuration
    {
        private string accessTokenField;

        private string refreshTokenField;

        public string AccessToken
        {
            get
            {
                return this.accessTokenField;
            }
            set
            {
                this.accessTokenField = value;
            }
        }

        public string RefreshToken
        {
            get
            {
                return this.refreshTokenField;
            }
            set
            {
                this.refreshTokenField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://welsadex.com/jalvazo/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DynamicsCrmConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SalesforceCrmConfiguration))]
    public partial class CrmConfiguration : Configuration
    {
        private string administrativeUsernameField;

        private string administrativePasswordField;

        public string AdministrativeUsername
        {
            get
            {
                return this.administrativeUsernameField;
            }
            set
            {
                this.administrativeUsernameField = value;
            }
        }

        public string AdministrativePassword
        {
            get
            {
                return this.administrativePasswordField;
            }
            set
            {
                this.administrativePasswordField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://welsadex.com/jalvazo/1")]
    public partial class DynamicsCrmConfiguration : CrmConfiguration
    {
        private string urlField;

        public string Url
        {
            get
            {
                return this.urlField;
            }
            set
            {
                this.urlField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://welsadex.com/jalvazo/1")]
    public partial class SalesforceCrmConfiguration : CrmConfiguration
    {
        private string tokenField;

        public string Token
        {
            get
            {
                return this.tokenField;
            }
            set
            {
                this.tokenField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://welsadex.com/jalvazo/1")]
    public partial class DropBoxConfiguration : Configuration
    {
        private string administrativePasswordField;

        public string AdministrativePassword
        {
            get
            {
                return this.administrativePasswordField;
            }
            set
            {
                this.administrativePasswordField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://welsadex.com/jalvazo/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExchangePublicFolderConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HybridDestinationConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WorkMailConfiguration))]
    public partial class ExchangeConfiguration : Configuration
    {
        private string administrativePasswordField;

        private string administrativeUsernameField;

        private string cultureField;

        private ExchangeMailboxArchiveHandling exchangeItemTypeField;

        private string urlField;

        private ArchiveSourceType archiveSourceTypeField;

        private string activeDirectoryPathField;

        private string activeDirectoryPasswordField;

        private string activeDirectoryUsernameField;

        private string sqlConnectionStringField;

        private bool willIgnoreRegularItemsField;

        private bool willSpecifyActiveDirectoryField;

        private string extractorNameField;

        private string encryptionKeyField;

        public string AdministrativePassword
        {
            get
            {
                return this.administrativePasswordField;
            }
            set
            {
                this.administrativePasswordField = value;
            }
        }

        public string AdministrativeUsername
        {
            get
            {
                return this.administrativeUsernameField;
            }
            set
            {
                this.administrativeUsernameField = value;
            }
        }

        public string Culture
        {
            get
            {
                return this.cultureField;
            }
            set
            {
                this.cultureField = value;
            }
        }

        public ExchangeMailboxArchiveHandling ExchangeItemType
        {
            get
            {
                return this.exchangeItemTypeField;
            }
            set
            {
                this.exchangeItemTypeField = value;
            }
        }

        public string Url
        {
            get
            {
                return this.urlField;
            }
            set
            {
                this.urlField = value;
            }
        }

        public ArchiveSourceType ArchiveSourceType
        {
            get
            {
                return this.archiveSourceTypeField;
            }
            set
            {
                this.archiveSourceTypeField = value;
            }
        }

        public string ActiveDirectoryPath
        {
            get
            {
                return this.activeDirectoryPathField;
            }
            set
            {
                this.activeDirectoryPathField = value;
            }
        }

        public string ActiveDirectoryPassword
        {
            get
            {
                return this.activeDirectoryPasswordField;
            }
            set
            {
                this.activeDirectoryPasswordField = value;
            }
        }

        public string ActiveDirectoryUsername
        {
            get
            {
                return this.activeDirectoryUsernameField;
            }
            set
            {
                this.activeDirectoryUsernameField = value;
            }
        }

        public string SqlConnectionString
        {
            get
            {
                return this.sqlConnectionStringField;
            }
            set
            {
                this.sqlConnectionStringField = value;
            }
        }

        public bool WillIgnoreRegularItems
        {
            get
            {
                return this.willIgnoreRegularItemsField;
            }
            set
            {
                this.willIgnoreRegularItemsField = value;
            }
        }

        public bool WillSpecifyActiveDirectory
        {
            get
            {
                return this.willSpecifyActiveDirectoryField;
            }
            set
            {
                this.willSpecifyActiveDirectoryField = value;
            }
        }

        public string ExtractorName
        {
            get
            {
                return this.extractorNameField;
            }
            set
            {
                this.extractorNameField = value;
            }
        }

        public string EncryptionKey
        {
            get
            {
                return this.encryptionKeyField;
            }
            set
            {
                this.encryptionKeyField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://welsadex.com/jalvazo/1")]
    public partial class ExchangePublicFolderConfiguration : ExchangeConfiguration
    {
        private ExchangeFolderPermissionMigrationOptions permissionMigrationOptionsField;

        public ExchangeFolderPermissionMigrationOptions PermissionMigrationOptions
        {
            get
            {
                return this.permissionMigrationOptionsField;
            }
            set
            {
                this.permissionMigrationOptionsField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://welsadex.com/jalvazo/1")]
    public partial class HybridDestinationConfiguration : ExchangeConfiguration
    {
        private string targetDeliveryDomainField;

        public string TargetDeliveryDomain
        {
            get
            {
                return this.targetDeliveryDomainField;
            }
            set
            {
                this.targetDeliveryDomainField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://welsadex.com/jalvazo/1")]
    public partial class WorkMailConfiguration : ExchangeConfiguration
    {
        private WorkMailRegion workMailRegionField;

        public WorkMailRegion WorkMailRegion
        {
            get
            {
                return this.workMailRegionField;
            }
            set
            {
                this.workMailRegionField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://welsadex.com/jalvazo/1")]
    public partial class ExtractorConfiguration : Configuration
    {
        private string extractorNameField;

        private string encryptionKeyField;

        public string ExtractorName
        {
            get
            {
                return this.extractorNameField;
            }
            set
            {
                this.extractorNameField = value;
            }
        }

        public string EncryptionKey
        {
            get
            {
                return this.encryptionKeyField;
            }
            set
            {
                this.encryptionKeyField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://welsadex.com/jalvazo/1")]
    public partial class GatewayConfiguration : Configuration
    {
        private string administrativeUsernameField;

        private string administrativePasswordField;

        public string AdministrativeUsername
        {
            get
            {
                return this.administrativeUsernameField;
            }
            set
            {
                this.administrativeUsernameField = value;
            }
        }

        public string AdministrativePassword
        {
            get
            {
                return this.administrativePasswordField;
            }
            set
            {
                this.administrativePasswordField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://welsadex.com/jalvazo/1")]
    public partial class GoogleDriveConfiguration : Configuration
    {
        private string adminEmailAddressField;

        private string domainsField;

        public string AdminEmailAddress
        {
            get
            {
                return this.adminEmailAddressField;
            }
            set
            {
                this.adminEmailAddressField = value;
            }
        }

        public string Domains
        {
            get
            {
                return this.domainsField;
            }
            set
            {
                this.domainsField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://welsadex.com/jalvazo/1")]
    public partial class GoogleDriveCustomerTenantConfiguration : Configuration
    {
        private string administrativeUsernameField;

        private string credentialsFileNameField;

        private string credentialsField;

        public string AdministrativeUsername
        {
            get
            {
                return this.administrativeUsernameField;
            }
            set
            {
                this.administrativeUsernameField = value;
            }
        }

        public string CredentialsFileName
        {
            get
            {
                return this.credentialsFileNameField;
            }
            set
            {
                this.credentialsFileNameField = value;
            }
        }

        public string Credentials
        {
            get
            {
                return this.credentialsField;
            }
            set
            {
                this.credentialsField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://welsadex.com/jalvazo/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GoogleMailboxConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OXConfiguration))]
    public partial class HostConfiguration : Configuration
    {
        private string hostField;

        private int portField;

        private bool useSslField;

        public string Host
        {
            get
            {
                return this.hostField;
            }
            set
            {
                this.hostField = value;
            }
        }

        public int Port
        {
            get
            {
                return this.portField;
            }
            set
            {
                this.portField = value;
            }
        }

        public bool UseSsl
        {
            get
            {
                return this.useSslField;
            }
            set
            {
                this.useSslField = value;
            }
        }
    }
}
