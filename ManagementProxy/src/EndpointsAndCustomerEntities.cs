#pragma warning disable 1591

namespace ManagementProxy.ManagementService {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class Endpoint : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid systemUserIdField;
        
        private System.Guid organizationIdField;
        
        private string nameField;
        
        private string externalIdField;
        
        private MailboxConnectorTypes typeField;
        
        private Configuration configurationField;
        
        private long configurationChecksumField;
        
        private string tenantIdField;
        
        private string tenantNameField;
        
        private System.Guid clientIdField;
        
        private EndpointSyncMode syncModeField;
        
        private System.Guid groupIdField;
        
        private bool isArchivedField;
        
        private System.Guid resourceIdField;
        
        /// <remarks/>
        public System.DateTime Created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Updated {
            get {
                return this.updatedField;
            }
            set {
                this.updatedField = value;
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
        public System.Guid SystemUserId {
            get {
                return this.systemUserIdField;
            }
            set {
                this.systemUserIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid OrganizationId {
            get {
                return this.organizationIdField;
            }
            set {
                this.organizationIdField = value;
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
        public string ExternalId {
            get {
                return this.externalIdField;
            }
            set {
                this.externalIdField = value;
            }
        }
        
        /// <remarks/>
        public MailboxConnectorTypes Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public Configuration Configuration {
            get {
                return this.configurationField;
            }
            set {
                this.configurationField = value;
            }
        }
        
        /// <remarks/>
        public long ConfigurationChecksum {
            get {
                return this.configurationChecksumField;
            }
            set {
                this.configurationChecksumField = value;
            }
        }
        
        /// <remarks/>
        public string TenantId {
            get {
                return this.tenantIdField;
            }
            set {
                this.tenantIdField = value;
            }
        }
        
        /// <remarks/>
        public string TenantName {
            get {
                return this.tenantNameField;
            }
            set {
                this.tenantNameField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid ClientId {
            get {
                return this.clientIdField;
            }
            set {
                this.clientIdField = value;
            }
        }
        
        /// <remarks/>
        public EndpointSyncMode SyncMode {
            get {
                return this.syncModeField;
            }
            set {
                this.syncModeField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid GroupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        /// <remarks/>
        public bool IsArchived {
            get {
                return this.isArchivedField;
            }
            set {
                this.isArchivedField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid ResourceId {
            get {
                return this.resourceIdField;
            }
            set {
                this.resourceIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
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
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class Configuration : BaseConfiguration {
        
        private bool useAdministrativeCredentialsField;
        
        /// <remarks/>
        public bool UseAdministrativeCredentials {
            get {
                return this.useAdministrativeCredentialsField;
            }
            set {
                this.useAdministrativeCredentialsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class EmailTemplate : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid systemUserIdField;
        
        private System.Guid organizationIdField;
        
        private EmailTemplateType typeField;
        
        private string fromEmailAddressField;
        
        private string subjectField;
        
        private string bodyField;
        
        /// <remarks/>
        public System.DateTime Created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Updated {
            get {
                return this.updatedField;
            }
            set {
                this.updatedField = value;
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
        public System.Guid SystemUserId {
            get {
                return this.systemUserIdField;
            }
            set {
                this.systemUserIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid OrganizationId {
            get {
                return this.organizationIdField;
            }
            set {
                this.organizationIdField = value;
            }
        }
        
        /// <remarks/>
        public EmailTemplateType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public string FromEmailAddress {
            get {
                return this.fromEmailAddressField;
            }
            set {
                this.fromEmailAddressField = value;
            }
        }
        
        /// <remarks/>
        public string Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
        
        /// <remarks/>
        public string Body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class Element : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private string elementTypeField;
        
        private string elementKeyField;
        
        private string elementValueField;
        
        private System.Guid relatedIdField;
        
        private string relatedEntityNameField;
        
        /// <remarks/>
        public System.DateTime Created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Updated {
            get {
                return this.updatedField;
            }
            set {
                this.updatedField = value;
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
        public string ElementType {
            get {
                return this.elementTypeField;
            }
            set {
                this.elementTypeField = value;
            }
        }
        
        /// <remarks/>
        public string ElementKey {
            get {
                return this.elementKeyField;
            }
            set {
                this.elementKeyField = value;
            }
        }
        
        /// <remarks/>
        public string ElementValue {
            get {
                return this.elementValueField;
            }
            set {
                this.elementValueField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid RelatedId {
            get {
                return this.relatedIdField;
            }
            set {
                this.relatedIdField = value;
            }
        }
        
        /// <remarks/>
        public string RelatedEntityName {
            get {
                return this.relatedEntityNameField;
            }
            set {
                this.relatedEntityNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class CustomerResource : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid systemUserIdField;
        
        private System.Guid organizationIdField;
        
        private CustomerResourceType customerResourceTypeField;
        
        private string referenceEntityTypeField;
        
        private System.Guid referenceEntityIdField;
        
        private VirtualPlatformType virtualPlatformTypeField;
        
        private string nameField;
        
        private ResourceOriginType originTypeField;
        
        private System.DateTime lastAccessDateField;
        
        private bool isArchivedField;
        
        private string externalIdField;
        
        private System.Guid gatewayIdField;
        
        /// <remarks/>
        public System.DateTime Created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Updated {
            get {
                return this.updatedField;
            }
            set {
                this.updatedField = value;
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
        public System.Guid SystemUserId {
            get {
                return this.systemUserIdField;
            }
            set {
                this.systemUserIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid OrganizationId {
            get {
                return this.organizationIdField;
            }
            set {
                this.organizationIdField = value;
            }
        }
        
        /// <remarks/>
        public CustomerResourceType CustomerResourceType {
            get {
                return this.customerResourceTypeField;
            }
            set {
                this.customerResourceTypeField = value;
            }
        }
        
        /// <remarks/>
        public string ReferenceEntityType {
            get {
                return this.referenceEntityTypeField;
            }
            set {
                this.referenceEntityTypeField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid ReferenceEntityId {
            get {
                return this.referenceEntityIdField;
            }
            set {
                this.referenceEntityIdField = value;
            }
        }
        
        /// <remarks/>
        public VirtualPlatformType VirtualPlatformType {
            get {
                return this.virtualPlatformTypeField;
            }
            set {
                this.virtualPlatformTypeField = value;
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
        public ResourceOriginType OriginType {
            get {
                return this.originTypeField;
            }
            set {
                this.originTypeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime LastAccessDate {
            get {
                return this.lastAccessDateField;
            }
            set {
                this.lastAccessDateField = value;
            }
        }
        
        /// <remarks/>
        public bool IsArchived {
            get {
                return this.isArchivedField;
            }
            set {
                this.isArchivedField = value;
            }
        }
        
        /// <remarks/>
        public string ExternalId {
            get {
                return this.externalIdField;
            }
            set {
                this.externalIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid GatewayId {
            get {
                return this.gatewayIdField;
            }
            set {
                this.gatewayIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class CustomerModuleSettings : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid systemUserIdField;
        
        private System.Guid organizationIdField;
        
        private string moduleNameField;
        
        private int heartbeatIntervalInMinutesField;
        
        private ModuleSettings customerSettingsField;
        
        /// <remarks/>
        public System.DateTime Created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Updated {
            get {
                return this.updatedField;
            }
            set {
                this.updatedField = value;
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
        public System.Guid SystemUserId {
            get {
                return this.systemUserIdField;
            }
            set {
                this.systemUserIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid OrganizationId {
            get {
                return this.organizationIdField;
            }
            set {
                this.organizationIdField = value;
            }
        }
        
        /// <remarks/>
        public string ModuleName {
            get {
                return this.moduleNameField;
            }
            set {
                this.moduleNameField = value;
            }
        }
        
        /// <remarks/>
        public int HeartbeatIntervalInMinutes {
            get {
                return this.heartbeatIntervalInMinutesField;
            }
            set {
                this.heartbeatIntervalInMinutesField = value;
            }
        }
        
        /// <remarks/>
        public ModuleSettings CustomerSettings {
            get {
                return this.customerSettingsField;
            }
            set {
                this.customerSettingsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class GatewaySettings {
        
        private bool isActiveDirectoryDiscoveryEnabledField;
        
        /// <remarks/>
        public bool IsActiveDirectoryDiscoveryEnabled {
            get {
                return this.isActiveDirectoryDiscoveryEnabledField;
            }
            set {
                this.isActiveDirectoryDiscoveryEnabledField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class CustomerEndUser : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid systemUserIdField;
        
        private System.Guid organizationIdField;
        
        private string primaryIdentityField;
        
        private string primaryEmailAddressField;
        
        private string externalIdField;
        
        private string firstNameField;
        
        private string lastNameField;
        
        private string fullNameField;
        
        private string displayNameField;
        
        private string emailAddressField;
        
        private string userPrincipalNameField;
        
        private string generatedIdentityField;
        
        private string shortIdField;
        
        private AgentSendStatus agentSendStatusField;
        
        private bool isArchivedField;
        
        private System.Guid resourceIdField;
        
        private System.Guid activeSubscriptionIdField;
        
        /// <remarks/>
        public System.DateTime Created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Updated {
            get {
                return this.updatedField;
            }
            set {
                this.updatedField = value;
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
        public System.Guid SystemUserId {
            get {
                return this.systemUserIdField;
            }
            set {
                this.systemUserIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid OrganizationId {
            get {
                return this.organizationIdField;
            }
            set {
                this.organizationIdField = value;
            }
        }
        
        /// <remarks/>
        public string PrimaryIdentity {
            get {
                return this.primaryIdentityField;
            }
            set {
                this.primaryIdentityField = value;
            }
        }
        
        /// <remarks/>
        public string PrimaryEmailAddress {
            get {
                return this.primaryEmailAddressField;
            }
            set {
                this.primaryEmailAddressField = value;
            }
        }
        
        /// <remarks/>
        public string ExternalId {
            get {
                return this.externalIdField;
            }
            set {
                this.externalIdField = value;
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
        public string FullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
        
        /// <remarks/>
        public string DisplayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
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
        public string UserPrincipalName {
            get {
                return this.userPrincipalNameField;
            }
            set {
                this.userPrincipalNameField = value;
            }
        }
        
        /// <remarks/>
        public string GeneratedIdentity {
            get {
                return this.generatedIdentityField;
            }
            set {
                this.generatedIdentityField = value;
            }
        }
        
        /// <remarks/>
        public string ShortId {
            get {
                return this.shortIdField;
            }
            set {
                this.shortIdField = value;
            }
        }
        
        /// <remarks/>
        public AgentSendStatus AgentSendStatus {
            get {
                return this.agentSendStatusField;
            }
            set {
                this.agentSendStatusField = value;
            }
        }
        
        /// <remarks/>
        public bool IsArchived {
            get {
                return this.isArchivedField;
            }
            set {
                this.isArchivedField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid ResourceId {
            get {
                return this.resourceIdField;
            }
            set {
                this.resourceIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid ActiveSubscriptionId {
            get {
                return this.activeSubscriptionIdField;
            }
            set {
                this.activeSubscriptionIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class CustomerGroup : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid systemUserIdField;
        
        private string nameField;
        
        private GroupType typeField;
        
        private System.Guid endpointIdField;
        
        private string externalIdField;
        
        private bool isArchivedField;
        
        private System.Guid organizationIdField;
        
        private System.Guid resourceIdField;
        
        private CustomerGroupPopulatedState populatedStateField;
        
        /// <remarks/>
        public System.DateTime Created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Updated {
            get {
                return this.updatedField;
            }
            set {
                this.updatedField = value;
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
        public System.Guid SystemUserId {
            get {
                return this.systemUserIdField;
            }
            set {
                this.systemUserIdField = value;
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
        public GroupType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid EndpointId {
            get {
                return this.endpointIdField;
            }
            set {
                this.endpointIdField = value;
            }
        }
        
        /// <remarks/>
        public string ExternalId {
            get {
                return this.externalIdField;
            }
            set {
                this.externalIdField = value;
            }
        }
        
        /// <remarks/>
        public bool IsArchived {
            get {
                return this.isArchivedField;
            }
            set {
                this.isArchivedField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid OrganizationId {
            get {
                return this.organizationIdField;
            }
            set {
                this.organizationIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid ResourceId {
            get {
                return this.resourceIdField;
            }
            set {
                this.resourceIdField = value;
            }
        }
        
        /// <remarks/>
        public CustomerGroupPopulatedState PopulatedState {
            get {
                return this.populatedStateField;
            }
            set {
                this.populatedStateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class CustomerGateway : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid systemUserIdField;
        
        private System.Guid organizationIdField;
        
        private string nameField;
        
        private System.Nullable<System.Guid> deviceIdField;
        
        private string shortIdField;
        
        private System.Guid resourceIdField;
        
        private bool isArchivedField;
        
        private System.DateTime lastHeartbeatField;
        
        private System.Guid endpointIdField;
        
        private GatewaySettings gatewaySettingsField;
        
        /// <remarks/>
        public System.DateTime Created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Updated {
            get {
                return this.updatedField;
            }
            set {
                this.updatedField = value;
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
        public System.Guid SystemUserId {
            get {
                return this.systemUserIdField;
            }
            set {
                this.systemUserIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid OrganizationId {
            get {
                return this.organizationIdField;
            }
            set {
                this.organizationIdField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> DeviceId {
            get {
                return this.deviceIdField;
            }
            set {
                this.deviceIdField = value;
            }
        }
        
        /// <remarks/>
        public string ShortId {
            get {
                return this.shortIdField;
            }
            set {
                this.shortIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid ResourceId {
            get {
                return this.resourceIdField;
            }
            set {
                this.resourceIdField = value;
            }
        }
        
        /// <remarks/>
        public bool IsArchived {
            get {
                return this.isArchivedField;
            }
            set {
                this.isArchivedField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime LastHeartbeat {
            get {
                return this.lastHeartbeatField;
            }
            set {
                this.lastHeartbeatField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid EndpointId {
            get {
                return this.endpointIdField;
            }
            set {
                this.endpointIdField = value;
            }
        }
        
        /// <remarks/>
        public GatewaySettings GatewaySettings {
            get {
                return this.gatewaySettingsField;
            }
            set {
                this.gatewaySettingsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Configuration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SqlAuditLogConfiguration))]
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
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class BaseConfiguration : ServiceObject {
    }
}

#pragma warning restore 1591
