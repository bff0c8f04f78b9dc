namespace MigrationProxy.WebApi
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettings))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsPop))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsImap))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsGmail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsGSuite))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsExchangeServer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsExchangeOnline2))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsExchangeOnlineChina))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsExchangeOnlineGermany))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsGroupWise))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsZimbra))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsLotus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsAws))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsGoogleDrive))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsOneDriveProOnline))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsPst))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsGoogleVault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsAzureFileSystem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Configuration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ActiveDirectoryForestConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AwsArchiveConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AwsConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AzureConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PstInternalStorageConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AzureSubscriptionConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BoxStorageConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CrmConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DynamicsCrmConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SalesforceCrmConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DropBoxConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EmlConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExchangeConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExchangePublicFolderConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HybridDestinationConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WorkMailConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExtractorConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GatewayConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GenericConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GoogleDriveConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GoogleDriveCustomerTenantConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GoogleMailboxConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OXConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GoogleSharedDriveConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GoogleSitesConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GoogleModernSitesConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SharePointConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SharePointBetaConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SharePointSitesConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MsPlannerConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MsTeamsSourceConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SharePointOnlineConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MsTeamsDestinationConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MsTeamsDestinationParallelConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MsTeamsDestinationTeamsImportApiConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MsTeamsSourceParallelConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GoogleGroupsConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GroupWiseConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GoogleVaultCloudConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GSuiteConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MsPrivateChatDestinationConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MsPrivateChatSourceConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MsPrivateChatDestinationGcchConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MsPrivateChatSourceGcchConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NetworkConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OneDriveProConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SonianArchiveConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VSphereConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZimbraConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SqlAuditLogConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Entity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArchiveStorageAccount))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Account))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccountSetting))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BroadcastNotification))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Coupon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConversationLineItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CsvIngestionJob))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CsvUploadJob))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiscoveryTask))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HybridEndpoint))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KeyValue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LicenseLog))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LicensePack))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Mailbox))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxSummary))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ADProjects))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnector))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSummary))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorDetails))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxAsset))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorPurge))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxError))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxMigration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxStat))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MigrationServer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MigrationServersExtension))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MigrationSwarm))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MigrationZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MigrationZoneCloudType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MigrationZoneDataCenter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Portal))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProjectItemStats))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServerException))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Unsubscribe))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(User))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WatermarkContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WatermarksDataBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WatermarksData))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WatermarksDataUncommitted))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Batch))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HybridMailbox))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrganizationalUnit))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HybridSummary))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HybridDelegate))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HybridDelegateGroup))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HybridEventLog))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EntityToEventLogMapping))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SqlRegion))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegionIndexes))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TenantLocationToWorkerZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSBanner))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Invoice))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://welsadex.com/migrationwiz/1")]
    public abstract class ServiceObject
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsPop))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsImap))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsGmail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsGSuite))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsExchangeServer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsExchangeOnline2))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsExchangeOnlineChina))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsExchangeOnlineGermany))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsGroupWise))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsZimbra))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsLotus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsAws))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsGoogleDrive))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsOneDriveProOnline))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsPst))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsGoogleVault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsAzureFileSystem))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://welsadex.com/migrationwiz/1")]
    public abstract class MailboxConnectorSettings : ServiceObject
    {
    
        private string displayNameField;

        private bool allowAdministrativeCredentialsField;
    
        public string DisplayName
        {
            get
            {
                return this.displayNameField;
            }
            set
            {
                this.displayNameField = value;
            }
        }
    
        public bool AllowAdministrativeCredentials
        {
            get
            {
                return this.allowAdministrativeCredentialsField;
            }
            set
            {
                this.allowAdministrativeCredentialsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public class MailboxConnectorSettingsPop : MailboxConnectorSettings {
        
        private string hostField;
        
        private int portField;
        
        private bool useSslField;
        
        public string Host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        public int Port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        public bool UseSsl {
            get {
                return this.useSslField;
            }
            set {
                this.useSslField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public class MailboxConnectorSettingsImap : MailboxConnectorSettings {
        
        private string hostField;
        
        private int portField;
        
        private bool useSslField;
        
        public string Host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        public int Port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        public bool UseSsl {
            get {
                return this.useSslField;
            }
            set {
                this.useSslField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public class MailboxConnectorSettingsGmail : MailboxConnectorSettings {
        
        private AllMailFolderHandling allMailFolderHandlingField;
        
        private ContactHandling contactHandlingField;
        
        private string domainsField;
        
        public AllMailFolderHandling AllMailFolderHandling {
            get {
                return this.allMailFolderHandlingField;
            }
            set {
                this.allMailFolderHandlingField = value;
            }
        }
        
        public ContactHandling ContactHandling {
            get {
                return this.contactHandlingField;
            }
            set {
                this.contactHandlingField = value;
            }
        }
        
        public string Domains {
            get {
                return this.domainsField;
            }
            set {
                this.domainsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public class MailboxConnectorSettingsExchangeServer : MailboxConnectorSettings {
        
        private string urlField;
        
        private ExchangeMailboxArchiveHandling exchangeMailboxArchiveHandlingField;

        private System.Nullable<ExchangeFolderPermissionMigrationOptions> publicFolderPermissionMigrationOptionField;
        
        public string Url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        public ExchangeMailboxArchiveHandling ExchangeMailboxArchiveHandling {
            get {
                return this.exchangeMailboxArchiveHandlingField;
            }
            set {
                this.exchangeMailboxArchiveHandlingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<ExchangeFolderPermissionMigrationOptions> PublicFolderPermissionMigrationOption {
            get {
                return this.publicFolderPermissionMigrationOptionField;
            }
            set {
                this.publicFolderPermissionMigrationOptionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsExchangeOnlineChina))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSettingsExchangeOnlineGermany))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://welsadex.com/migrationwiz/1")]
    public class MailboxConnectorSettingsExchangeOnline2 : MailboxConnectorSettings
    {
        private System.Nullable<ExchangeMailboxArchiveHandling> exchangeMailboxArchiveHandlingField;

        private System.Nullable<ExchangeFolderPermissionMigrationOptions> publicFolderPermissionMigrationOptionField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<ExchangeMailboxArchiveHandling> ExchangeMailboxArchiveHandling
        {
            get
            {
                return this.exchangeMailboxArchiveHandlingField;
            }
            set
            {
                this.exchangeMailboxArchiveHandlingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<ExchangeFolderPermissionMigrationOptions> PublicFolderPermissionMigrationOption
        {
            get
            {
                return this.publicFolderPermissionMigrationOptionField;
            }
            set
            {
                this.publicFolderPermissionMigrationOptionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public class MailboxConnectorSettingsGroupWise : MailboxConnectorSettings {
        
        private string urlField;
        
        public string Url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public class MailboxConnectorSettingsZimbra : MailboxConnectorSettings {
        
        private string urlField;
        
        private ZimbraEmailedContacts zimbraEmailedContactsField;
        
        public string Url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        public ZimbraEmailedContacts ZimbraEmailedContacts {
            get {
                return this.zimbraEmailedContactsField;
            }
            set {
                this.zimbraEmailedContactsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public class MailboxConnectorSettingsLotus : MailboxConnectorSettings {
        
        private string hostField;
        
        private string encryptionKeyField;
        
        public string Host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        public string EncryptionKey {
            get {
                return this.encryptionKeyField;
            }
            set {
                this.encryptionKeyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public class MailboxConnectorSettingsAws : MailboxConnectorSettings {
        
        private string bucketNameField;
        
        private string rootArchiveFolderField;
        
        private string mailboxStorageKeyField;
        
        public string BucketName {
            get {
                return this.bucketNameField;
            }
            set {
                this.bucketNameField = value;
            }
        }

        public string RootArchiveFolder
        {
            get
            {
                return this.rootArchiveFolderField;
            }
            set
            {
                this.rootArchiveFolderField = value;
            }
        }

        public string MailboxStorageKey
        {
            get
            {
                return this.mailboxStorageKeyField;
            }
            set
            {
                this.mailboxStorageKeyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public class MailboxConnectorSettingsGoogleDrive : MailboxConnectorSettings {
        
        private string adminEmailAddressField;
        
        private byte[] serviceAccountPkcs12FileContentField;
        
        private string domainsField;
        
        public string AdminEmailAddress {
            get {
                return this.adminEmailAddressField;
            }
            set {
                this.adminEmailAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ServiceAccountPkcs12FileContent {
            get {
                return this.serviceAccountPkcs12FileContentField;
            }
            set {
                this.serviceAccountPkcs12FileContentField = value;
            }
        }
        
        public string Domains {
            get {
                return this.domainsField;
            }
            set {
                this.domainsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public class MailboxConnectorSettingsPst : MailboxConnectorSettings {
        
        private string bucketNameField;
        
        public string BucketName {
            get {
                return this.bucketNameField;
            }
            set {
                this.bucketNameField = value;
            }
        }
    }
}
