namespace ManagementProxy.ManagementService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class CustomerDevice : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid systemUserIdField;
        
        private System.Guid organizationIdField;
        
        private DesiredDeviceState desiredStateField;
        
        private CustomerDeviceType deviceTypeField;
        
        private VirtualPlatformType virtualPlatformTypeField;
        
        private string deviceNameField;
        
        private System.Guid primaryEndUserIdField;
        
        private AgentGlobalSettings agentDeviceSettingsField;
        
        private string portsField;
        
        private string locationField;
        
        private string ipAddressField;
        
        private string oSNameField;
        
        private string oSVersionField;
        
        private string processorNameField;
        
        private double maxCPUClockSpeedField;
        
        private int addressWidthField;
        
        private int numberOfCoresField;
        
        private string manufacturerField;
        
        private string modelField;
        
        private long diskSpaceTotalField;
        
        private long diskSpaceFreeField;
        
        private double rAMSizeTotalField;
        
        private string hardwareHashField;
        
        private string externalIdField;
        
        private DomainJoinStatus domainJoinStatusField;
        
        private double downloadSpeedField;
        
        private double uploadSpeedField;
        
        private double networkLatencyField;
        
        private string primaryDeviceLanguageField;
        
        private string dotNetVersionsField;
        
        private string serialNumberField;
        
        private string primaryMACAddressField;
        
        private AgentStatus agentStatusField;
        
        private string agentVersionField;
        
        private bool isOfficeReadyForWebAppsField;
        
        private bool isOfficeReadyForClientsField;
        
        private bool isOfficeCompatibleField;
        
        private bool isOfficeProPlusReadyField;
        
        private Compatibility officeForWebAppsCompatibilityLevelField;
        
        private Compatibility officeForClientsCompatibilityLevelField;
        
        private Compatibility officeCompatibilityLevelField;
        
        private Compatibility officeProPlusCompatibilityLevelField;
        
        private string friendlyNameField;
        
        private string dnsNameField;
        
        private System.Guid hostIdField;
        
        private bool isArchivedField;
        
        private System.Guid resourceIdField;
        
        private System.DateTime lastLogonTimeField;
        
        private string lastLoggedOnUserNameField;
        
        private IncompatibleItems officeIncompatibilitySummaryField;
        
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
        
        public DesiredDeviceState DesiredState {
            get {
                return this.desiredStateField;
            }
            set {
                this.desiredStateField = value;
            }
        }
        
        public CustomerDeviceType DeviceType {
            get {
                return this.deviceTypeField;
            }
            set {
                this.deviceTypeField = value;
            }
        }
        
        public VirtualPlatformType VirtualPlatformType {
            get {
                return this.virtualPlatformTypeField;
            }
            set {
                this.virtualPlatformTypeField = value;
            }
        }
        
        public string DeviceName {
            get {
                return this.deviceNameField;
            }
            set {
                this.deviceNameField = value;
            }
        }
        
        public System.Guid PrimaryEndUserId {
            get {
                return this.primaryEndUserIdField;
            }
            set {
                this.primaryEndUserIdField = value;
            }
        }
        
        public AgentGlobalSettings AgentDeviceSettings {
            get {
                return this.agentDeviceSettingsField;
            }
            set {
                this.agentDeviceSettingsField = value;
            }
        }
        
        public string Ports {
            get {
                return this.portsField;
            }
            set {
                this.portsField = value;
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
        
        public string IpAddress {
            get {
                return this.ipAddressField;
            }
            set {
                this.ipAddressField = value;
            }
        }
        
        public string OSName {
            get {
                return this.oSNameField;
            }
            set {
                this.oSNameField = value;
            }
        }
        
        public string OSVersion {
            get {
                return this.oSVersionField;
            }
            set {
                this.oSVersionField = value;
            }
        }
        
        public string ProcessorName {
            get {
                return this.processorNameField;
            }
            set {
                this.processorNameField = value;
            }
        }
        
        public double MaxCPUClockSpeed {
            get {
                return this.maxCPUClockSpeedField;
            }
            set {
                this.maxCPUClockSpeedField = value;
            }
        }
        
        public int AddressWidth {
            get {
                return this.addressWidthField;
            }
            set {
                this.addressWidthField = value;
            }
        }
        
        public int NumberOfCores {
            get {
                return this.numberOfCoresField;
            }
            set {
                this.numberOfCoresField = value;
            }
        }
        
        public string Manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
            }
        }
        
        public string Model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        public long DiskSpaceTotal {
            get {
                return this.diskSpaceTotalField;
            }
            set {
                this.diskSpaceTotalField = value;
            }
        }
        
        public long DiskSpaceFree {
            get {
                return this.diskSpaceFreeField;
            }
            set {
                this.diskSpaceFreeField = value;
            }
        }
        
        public double RAMSizeTotal {
            get {
                return this.rAMSizeTotalField;
            }
            set {
                this.rAMSizeTotalField = value;
            }
        }
        
        public string HardwareHash {
            get {
                return this.hardwareHashField;
            }
            set {
                this.hardwareHashField = value;
            }
        }
        
        public string ExternalId {
            get {
                return this.externalIdField;
            }
            set {
                this.externalIdField = value;
            }
        }
        
        public DomainJoinStatus DomainJoinStatus {
            get {
                return this.domainJoinStatusField;
            }
            set {
                this.domainJoinStatusField = value;
            }
        }
        
        public double DownloadSpeed {
            get {
                return this.downloadSpeedField;
            }
            set {
                this.downloadSpeedField = value;
            }
        }
        
        public double UploadSpeed {
            get {
                return this.uploadSpeedField;
            }
            set {
                this.uploadSpeedField = value;
            }
        }
        
        public double NetworkLatency {
            get {
                return this.networkLatencyField;
            }
            set {
                this.networkLatencyField = value;
            }
        }
        
        public string PrimaryDeviceLanguage {
            get {
                return this.primaryDeviceLanguageField;
            }
            set {
                this.primaryDeviceLanguageField = value;
            }
        }
        
        public string DotNetVersions {
            get {
                return this.dotNetVersionsField;
            }
            set {
                this.dotNetVersionsField = value;
            }
        }
        
        public string SerialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
        
        public string PrimaryMACAddress {
            get {
                return this.primaryMACAddressField;
            }
            set {
                this.primaryMACAddressField = value;
            }
        }
        
        public AgentStatus AgentStatus {
            get {
                return this.agentStatusField;
            }
            set {
                this.agentStatusField = value;
            }
        }
        
        public string AgentVersion {
            get {
                return this.agentVersionField;
            }
            set {
                this.agentVersionField = value;
            }
        }
        
        public bool IsOfficeReadyForWebApps {
            get {
                return this.isOfficeReadyForWebAppsField;
            }
            set {
                this.isOfficeReadyForWebAppsField = value;
            }
        }
        
        public bool IsOfficeReadyForClients {
            get {
                return this.isOfficeReadyForClientsField;
            }
            set {
                this.isOfficeReadyForClientsField = value;
            }
        }
        
        public bool IsOfficeCompatible {
            get {
                return this.isOfficeCompatibleField;
            }
            set {
                this.isOfficeCompatibleField = value;
            }
        }
        
        public bool IsOfficeProPlusReady {
            get {
                return this.isOfficeProPlusReadyField;
            }
            set {
                this.isOfficeProPlusReadyField = value;
            }
        }
        
        public Compatibility OfficeForWebAppsCompatibilityLevel {
            get {
                return this.officeForWebAppsCompatibilityLevelField;
            }
            set {
                this.officeForWebAppsCompatibilityLevelField = value;
            }
        }
        
        public Compatibility OfficeForClientsCompatibilityLevel {
            get {
                return this.officeForClientsCompatibilityLevelField;
            }
            set {
                this.officeForClientsCompatibilityLevelField = value;
            }
        }
        
        public Compatibility OfficeCompatibilityLevel {
            get {
                return this.officeCompatibilityLevelField;
            }
            set {
                this.officeCompatibilityLevelField = value;
            }
        }
        
        public Compatibility OfficeProPlusCompatibilityLevel {
            get {
                return this.officeProPlusCompatibilityLevelField;
            }
            set {
                this.officeProPlusCompatibilityLevelField = value;
            }
        }
        
        public string FriendlyName {
            get {
                return this.friendlyNameField;
            }
            set {
                this.friendlyNameField = value;
            }
        }
        
        public string DnsName {
            get {
                return this.dnsNameField;
            }
            set {
                this.dnsNameField = value;
            }
        }
        
        public System.Guid HostId {
            get {
                return this.hostIdField;
            }
            set {
                this.hostIdField = value;
            }
        }
        
        public bool IsArchived {
            get {
                return this.isArchivedField;
            }
            set {
                this.isArchivedField = value;
            }
        }
        
        public System.Guid ResourceId {
            get {
                return this.resourceIdField;
            }
            set {
                this.resourceIdField = value;
            }
        }
        
        public System.DateTime LastLogonTime {
            get {
                return this.lastLogonTimeField;
            }
            set {
                this.lastLogonTimeField = value;
            }
        }
        
        public string LastLoggedOnUserName {
            get {
                return this.lastLoggedOnUserNameField;
            }
            set {
                this.lastLoggedOnUserNameField = value;
            }
        }
        
        public IncompatibleItems OfficeIncompatibilitySummary {
            get {
                return this.officeIncompatibilitySummaryField;
            }
            set {
                this.officeIncompatibilitySummaryField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class AgentGlobalSettings {
        
        private int[] enabledFeaturesField;
        
        public int[] EnabledFeatures {
            get {
                return this.enabledFeaturesField;
            }
            set {
                this.enabledFeaturesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class IncompatibleItems {
        
        private IncompatibleItem[] itemsField;
        
        public IncompatibleItem[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class IncompatibleItem {
        
        private string typeField;
        
        private string versionField;
        
        private string minimumVersionField;
        
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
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
        
        public string MinimumVersion {
            get {
                return this.minimumVersionField;
            }
            set {
                this.minimumVersionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class CustomerDeviceUser : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid systemUserIdField;
        
        private System.Guid organizationIdField;
        
        private System.Guid endUserIdField;
        
        private System.Guid deviceIdField;
        
        private bool isPrimaryUserField;
        
        private bool isOfficeReadyForWebAppsField;
        
        private bool isOfficeReadyForClientsField;
        
        private bool isOfficeCompatibleField;
        
        private bool isOfficeProPlusReadyField;
        
        private Compatibility officeForWebAppsCompatibilityLevelField;
        
        private Compatibility officeForClientsCompatibilityLevelField;
        
        private Compatibility officeCompatibilityLevelField;
        
        private Compatibility officeProPlusCompatibilityLevelField;
        
        private string officeVersionsField;
        
        private string internetExplorerVersionField;
        
        private string edgeVersionField;
        
        private string chromeVersionField;
        
        private string firefoxVersionField;
        
        private System.DateTime lastLogonDateField;
        
        private string timeZoneField;
        
        private AgentStatus agentStatusField;
        
        private string agentStatusMessageField;
        
        private string agentVersionField;
        
        private System.DateTime lastAgentHeartbeatDateField;
        
        private System.DateTime lastInventoryDateField;
        
        private AgentRunningMode runningModeField;
        
        private IncompatibleItems officeIncompatibilitySummaryField;
        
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
        
        public System.Guid EndUserId {
            get {
                return this.endUserIdField;
            }
            set {
                this.endUserIdField = value;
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
        
        public bool IsPrimaryUser {
            get {
                return this.isPrimaryUserField;
            }
            set {
                this.isPrimaryUserField = value;
            }
        }
        
        public bool IsOfficeReadyForWebApps {
            get {
                return this.isOfficeReadyForWebAppsField;
            }
            set {
                this.isOfficeReadyForWebAppsField = value;
            }
        }
        
        public bool IsOfficeReadyForClients {
            get {
                return this.isOfficeReadyForClientsField;
            }
            set {
                this.isOfficeReadyForClientsField = value;
            }
        }
        
        public bool IsOfficeCompatible {
            get {
                return this.isOfficeCompatibleField;
            }
            set {
                this.isOfficeCompatibleField = value;
            }
        }
        
        public bool IsOfficeProPlusReady {
            get {
                return this.isOfficeProPlusReadyField;
            }
            set {
                this.isOfficeProPlusReadyField = value;
            }
        }
        
        public Compatibility OfficeForWebAppsCompatibilityLevel {
            get {
                return this.officeForWebAppsCompatibilityLevelField;
            }
            set {
                this.officeForWebAppsCompatibilityLevelField = value;
            }
        }
        
        public Compatibility OfficeForClientsCompatibilityLevel {
            get {
                return this.officeForClientsCompatibilityLevelField;
            }
            set {
                this.officeForClientsCompatibilityLevelField = value;
            }
        }
        
        public Compatibility OfficeCompatibilityLevel {
            get {
                return this.officeCompatibilityLevelField;
            }
            set {
                this.officeCompatibilityLevelField = value;
            }
        }
        
        public Compatibility OfficeProPlusCompatibilityLevel {
            get {
                return this.officeProPlusCompatibilityLevelField;
            }
            set {
                this.officeProPlusCompatibilityLevelField = value;
            }
        }
        
        public string OfficeVersions {
            get {
                return this.officeVersionsField;
            }
            set {
                this.officeVersionsField = value;
            }
        }
        
        public string InternetExplorerVersion {
            get {
                return this.internetExplorerVersionField;
            }
            set {
                this.internetExplorerVersionField = value;
            }
        }
        
        public string EdgeVersion {
            get {
                return this.edgeVersionField;
            }
            set {
                this.edgeVersionField = value;
            }
        }
        
        public string ChromeVersion {
            get {
                return this.chromeVersionField;
            }
            set {
                this.chromeVersionField = value;
            }
        }
        
        public string FirefoxVersion {
            get {
                return this.firefoxVersionField;
            }
            set {
                this.firefoxVersionField = value;
            }
        }
        
        public System.DateTime LastLogonDate {
            get {
                return this.lastLogonDateField;
            }
            set {
                this.lastLogonDateField = value;
            }
        }
        
        public string TimeZone {
            get {
                return this.timeZoneField;
            }
            set {
                this.timeZoneField = value;
            }
        }
        
        public AgentStatus AgentStatus {
            get {
                return this.agentStatusField;
            }
            set {
                this.agentStatusField = value;
            }
        }
        
        public string AgentStatusMessage {
            get {
                return this.agentStatusMessageField;
            }
            set {
                this.agentStatusMessageField = value;
            }
        }
        
        public string AgentVersion {
            get {
                return this.agentVersionField;
            }
            set {
                this.agentVersionField = value;
            }
        }
        
        public System.DateTime LastAgentHeartbeatDate {
            get {
                return this.lastAgentHeartbeatDateField;
            }
            set {
                this.lastAgentHeartbeatDateField = value;
            }
        }
        
        public System.DateTime LastInventoryDate {
            get {
                return this.lastInventoryDateField;
            }
            set {
                this.lastInventoryDateField = value;
            }
        }
        
        public AgentRunningMode RunningMode {
            get {
                return this.runningModeField;
            }
            set {
                this.runningModeField = value;
            }
        }
        
        public IncompatibleItems OfficeIncompatibilitySummary {
            get {
                return this.officeIncompatibilitySummaryField;
            }
            set {
                this.officeIncompatibilitySummaryField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class CustomerDeviceUserModule : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid systemUserIdField;
        
        private System.Guid organizationIdField;
        
        private string moduleNameField;
        
        private string moduleVersionField;
        
        private System.Guid endUserIdField;
        
        private System.Guid deviceIdField;
        
        private ModuleState stateField;
        
        private string statusMessageField;
        
        private System.DateTime installationDateField;
        
        private System.DateTime lastUpdatedDateField;
        
        private System.DateTime uninstallationDateField;
        
        private bool licenseConsumedField;
        
        private ModuleSettings deviceSettingsField;
        
        private string resultsField;
        
        private System.Nullable<System.DateTime> scheduledStartDateField;
        
        private ModuleDesiredState desiredStateField;
        
        private ModuleOutcome latestOutcomeField;
        
        private string latestOutcomeMessageField;
        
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
        
        public string ModuleName {
            get {
                return this.moduleNameField;
            }
            set {
                this.moduleNameField = value;
            }
        }
        
        public string ModuleVersion {
            get {
                return this.moduleVersionField;
            }
            set {
                this.moduleVersionField = value;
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
        
        public System.Guid DeviceId {
            get {
                return this.deviceIdField;
            }
            set {
                this.deviceIdField = value;
            }
        }
        
        public ModuleState State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        public string StatusMessage {
            get {
                return this.statusMessageField;
            }
            set {
                this.statusMessageField = value;
            }
        }
        
        public System.DateTime InstallationDate {
            get {
                return this.installationDateField;
            }
            set {
                this.installationDateField = value;
            }
        }
        
        public System.DateTime LastUpdatedDate {
            get {
                return this.lastUpdatedDateField;
            }
            set {
                this.lastUpdatedDateField = value;
            }
        }
        
        public System.DateTime UninstallationDate {
            get {
                return this.uninstallationDateField;
            }
            set {
                this.uninstallationDateField = value;
            }
        }
        
        public bool LicenseConsumed {
            get {
                return this.licenseConsumedField;
            }
            set {
                this.licenseConsumedField = value;
            }
        }
        
        public ModuleSettings DeviceSettings {
            get {
                return this.deviceSettingsField;
            }
            set {
                this.deviceSettingsField = value;
            }
        }
        
        public string Results {
            get {
                return this.resultsField;
            }
            set {
                this.resultsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ScheduledStartDate {
            get {
                return this.scheduledStartDateField;
            }
            set {
                this.scheduledStartDateField = value;
            }
        }
        
        public ModuleDesiredState DesiredState {
            get {
                return this.desiredStateField;
            }
            set {
                this.desiredStateField = value;
            }
        }
        
        public ModuleOutcome LatestOutcome {
            get {
                return this.latestOutcomeField;
            }
            set {
                this.latestOutcomeField = value;
            }
        }
        
        public string LatestOutcomeMessage {
            get {
                return this.latestOutcomeMessageField;
            }
            set {
                this.latestOutcomeMessageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConnectivityHealthCheckSettings))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MachineHealthCheckSettings))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SoftwareHealthCheckSettings))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OutlookConfiguratorSettings))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JobRunnerSettings))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class ModuleSettings {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class ConnectivityHealthCheckSettings : ModuleSettings {
        
        private string bandwidthTestUrlField;
        
        private string bandwidthTestDownloadUrlField;
        
        private string bandwidthTestLatencyUrlField;
        
        private System.Nullable<bool> isUserDiscoveryEnabledField;
        
        public string BandwidthTestUrl {
            get {
                return this.bandwidthTestUrlField;
            }
            set {
                this.bandwidthTestUrlField = value;
            }
        }
        
        public string BandwidthTestDownloadUrl {
            get {
                return this.bandwidthTestDownloadUrlField;
            }
            set {
                this.bandwidthTestDownloadUrlField = value;
            }
        }
        
        public string BandwidthTestLatencyUrl {
            get {
                return this.bandwidthTestLatencyUrlField;
            }
            set {
                this.bandwidthTestLatencyUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> IsUserDiscoveryEnabled {
            get {
                return this.isUserDiscoveryEnabledField;
            }
            set {
                this.isUserDiscoveryEnabledField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class MachineHealthCheckSettings : ModuleSettings {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class SoftwareHealthCheckSettings : ModuleSettings {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class OutlookConfiguratorSettings : ModuleSettings {
        
        private string destinationDomainField;
        
        private string emailAddressesField;
        
        private string startDateField;
        
        private string customLogoField;
        
        private string customMessageField;
        
        private string autodiscoverUrlField;
        
        private string certificatePrincipalNameField;
        
        private System.Nullable<System.Guid> endpointIdField;
        
        private System.Nullable<System.Guid> tenantIdField;
        
        private System.Nullable<System.Guid> clientIdField;
        
        private OutlookConfiguratorAdvancedOptions advancedOptionsField;
        
        private System.Data.DataSet enabledFeaturesField;
        
        public string DestinationDomain {
            get {
                return this.destinationDomainField;
            }
            set {
                this.destinationDomainField = value;
            }
        }
        
        public string EmailAddresses {
            get {
                return this.emailAddressesField;
            }
            set {
                this.emailAddressesField = value;
            }
        }
        
        public string StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        public string CustomLogo {
            get {
                return this.customLogoField;
            }
            set {
                this.customLogoField = value;
            }
        }
        
        public string CustomMessage {
            get {
                return this.customMessageField;
            }
            set {
                this.customMessageField = value;
            }
        }
        
        public string AutodiscoverUrl {
            get {
                return this.autodiscoverUrlField;
            }
            set {
                this.autodiscoverUrlField = value;
            }
        }
        
        public string CertificatePrincipalName {
            get {
                return this.certificatePrincipalNameField;
            }
            set {
                this.certificatePrincipalNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> EndpointId {
            get {
                return this.endpointIdField;
            }
            set {
                this.endpointIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> TenantId {
            get {
                return this.tenantIdField;
            }
            set {
                this.tenantIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> ClientId {
            get {
                return this.clientIdField;
            }
            set {
                this.clientIdField = value;
            }
        }
        
        public OutlookConfiguratorAdvancedOptions AdvancedOptions {
            get {
                return this.advancedOptionsField;
            }
            set {
                this.advancedOptionsField = value;
            }
        }
        
        public System.Data.DataSet EnabledFeatures {
            get {
                return this.enabledFeaturesField;
            }
            set {
                this.enabledFeaturesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class JobRunnerSettings : ModuleSettings {
        
        private string[] jobAssemblyNamesField;
        
        private int localStorageTypeField;
        
        private string moduleDataPathField;
        
        private int pauseTimeoutField;
        
        private int stopTimeoutField;
        
        private int resumeTimeoutField;
        
        public string[] JobAssemblyNames {
            get {
                return this.jobAssemblyNamesField;
            }
            set {
                this.jobAssemblyNamesField = value;
            }
        }
        
        public int LocalStorageType {
            get {
                return this.localStorageTypeField;
            }
            set {
                this.localStorageTypeField = value;
            }
        }
        
        public string ModuleDataPath {
            get {
                return this.moduleDataPathField;
            }
            set {
                this.moduleDataPathField = value;
            }
        }
        
        public int PauseTimeout {
            get {
                return this.pauseTimeoutField;
            }
            set {
                this.pauseTimeoutField = value;
            }
        }
        
        public int StopTimeout {
            get {
                return this.stopTimeoutField;
            }
            set {
                this.stopTimeoutField = value;
            }
        }
        
        public int ResumeTimeout {
            get {
                return this.resumeTimeoutField;
            }
            set {
                this.resumeTimeoutField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class CustomerDeviceUserReadinessIssue : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid systemUserIdField;
        
        private System.Guid organizationIdField;
        
        private System.Guid endUserIdField;
        
        private System.Guid deviceIdField;
        
        private ReadinessIssueCode issueCodeField;
        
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
        
        public System.Guid EndUserId {
            get {
                return this.endUserIdField;
            }
            set {
                this.endUserIdField = value;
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
        
        public ReadinessIssueCode IssueCode {
            get {
                return this.issueCodeField;
            }
            set {
                this.issueCodeField = value;
            }
        }
    }
}
