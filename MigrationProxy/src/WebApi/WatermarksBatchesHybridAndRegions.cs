using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Web.Services;
using System.ComponentModel;
using System.Xml.Serialization;

namespace MigrationProxy.WebApi {
[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
public class WatermarkContainer : Entity
{
    
    private System.Guid idField;
    
    private System.Guid mailboxIdField;
    
    private string containerNameField;
    
    private string sourceIdField;
    
    private bool isCompleteField;
    
    private int itemCountField;
    
    private int itemCountTotalField;
    
    private System.DateTime lastProcessingDateField;
    
    private string successWatermarkField;
    
    private string failureWatermarkField;
    
    public System.Guid Id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }

    public System.Guid MailboxId {
        get {
            return this.mailboxIdField;
        }
        set {
            this.mailboxIdField = value;
        }
    }

    public string ContainerName {
        get {
            return this.containerNameField;
        }
        set {
            this.containerNameField = value;
        }
    }

    public string SourceId {
        get {
            return this.sourceIdField;
        }
        set {
            this.sourceIdField = value;
        }
    }

    public bool IsComplete {
        get {
            return this.isCompleteField;
        }
        set {
            this.isCompleteField = value;
        }
    }

    public int ItemCount {
        get {
            return this.itemCountField;
        }
        set {
            this.itemCountField = value;
        }
    }

    public int ItemCountTotal {
        get {
            return this.itemCountTotalField;
        }
        set {
            this.itemCountTotalField = value;
        }
    }

    public System.DateTime LastProcessingDate {
        get {
            return this.lastProcessingDateField;
        }
        set {
            this.lastProcessingDateField = value;
        }
    }

    public string SuccessWatermark {
        get {
            return this.successWatermarkField;
        }
        set {
            this.successWatermarkField = value;
        }
    }

    public string FailureWatermark {
        get {
            return this.failureWatermarkField;
        }
        set {
            this.failureWatermarkField = value;
        }
    }
}

[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(WatermarksData))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(WatermarksDataUncommitted))]
public class WatermarksDataBase : Entity
{
    private long autoIdField;
    
    private System.Guid idField;
    
    private System.Guid mailboxIdField;
    
    private string watermarkField;
    
    private bool isSuccessField;
    
    private long lastContainerHashField;
    
    private System.Nullable<int> watermarkLengthField;
    
    public long AutoId {
        get {
            return this.autoIdField;
        }
        set {
            this.autoIdField = value;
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

    public System.Guid MailboxId {
        get {
            return this.mailboxIdField;
        }
        set {
            this.mailboxIdField = value;
        }
    }

    public string Watermark {
        get {
            return this.watermarkField;
        }
        set {
            this.watermarkField = value;
        }
    }

    public bool IsSuccess {
        get {
            return this.isSuccessField;
        }
        set {
            this.isSuccessField = value;
        }
    }

    public long LastContainerHash {
        get {
            return this.lastContainerHashField;
        }
        set {
            this.lastContainerHashField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<int> WatermarkLength {
        get {
            return this.watermarkLengthField;
        }
        set {
            this.watermarkLengthField = value;
        }
    }
}

[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
public class WatermarksData : WatermarksDataBase
{
}

[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
public class WatermarksDataUncommitted : WatermarksDataBase
{
}

[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
public class Batch : Entity
{
    
    private System.Guid idField;
    
    private System.Guid connectorIdField;
    
    private System.Guid endpointIdField;
    
    private System.DateTime createDateField;
    
    private System.DateTime updateDateField;
    
    private System.DateTime lastViewedEventLogDateField;
    
    private System.Nullable<System.DateTime> syncScheduledDateField;
    
    private System.Nullable<System.DateTime> finalizeScheduledDateField;
    
    private int versionField;
    
    private string nameField;
    
    private HybridMigrationStatus statusField;
    
    private string statusMessageField;
    
    private HybridPreferences preferencesField;
    
    private HybridSyncSettings syncSettingsField;
    
    private HybridFinalizeSettings finalizeSettingsField;
    
    private HybridMigrationStatus lastSuccessfulStatusField;
    
    private bool isMRSBatchCreatedField;
    
    public System.Guid Id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }

    public System.Guid ConnectorId {
        get {
            return this.connectorIdField;
        }
        set {
            this.connectorIdField = value;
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

    public System.DateTime LastViewedEventLogDate {
        get {
            return this.lastViewedEventLogDateField;
        }
        set {
            this.lastViewedEventLogDateField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<System.DateTime> SyncScheduledDate {
        get {
            return this.syncScheduledDateField;
        }
        set {
            this.syncScheduledDateField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<System.DateTime> FinalizeScheduledDate {
        get {
            return this.finalizeScheduledDateField;
        }
        set {
            this.finalizeScheduledDateField = value;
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

    public HybridMigrationStatus Status {
        get {
            return this.statusField;
        }
        set {
            this.statusField = value;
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

    public HybridPreferences Preferences {
        get {
            return this.preferencesField;
        }
        set {
            this.preferencesField = value;
        }
    }

    public HybridSyncSettings SyncSettings {
        get {
            return this.syncSettingsField;
        }
        set {
            this.syncSettingsField = value;
        }
    }

    public HybridFinalizeSettings FinalizeSettings {
        get {
            return this.finalizeSettingsField;
        }
        set {
            this.finalizeSettingsField = value;
        }
    }

    public HybridMigrationStatus LastSuccessfulStatus {
        get {
            return this.lastSuccessfulStatusField;
        }
        set {
            this.lastSuccessfulStatusField = value;
        }
    }

    public bool IsMRSBatchCreated {
        get {
            return this.isMRSBatchCreatedField;
        }
        set {
            this.isMRSBatchCreatedField = value;
        }
    }
}

[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
public class HybridSyncSettings
{
    
    private System.Nullable<int> badItemLimitField;
    
    private System.Nullable<int> largeItemLimitField;
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<int> BadItemLimit {
        get {
            return this.badItemLimitField;
        }
        set {
            this.badItemLimitField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<int> LargeItemLimit {
        get {
            return this.largeItemLimitField;
        }
        set {
            this.largeItemLimitField = value;
        }
    }
}

[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
public class HybridFinalizeSettings
{
    
    private System.Nullable<bool> emailToCloseOutlookField;
    
    private HybridPostMigrationPreferences preferenceTypeField;
    
    private string retentionPolicyField;
    
    private string userLocationField;

    private string o365LicenseTypeField;

    private bool applyEXOLicenseOnlyField;

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<bool> EmailToCloseOutlook {
        get {
            return this.emailToCloseOutlookField;
        }
        set {
            this.emailToCloseOutlookField = value;
        }
    }

    public HybridPostMigrationPreferences PreferenceType {
        get {
            return this.preferenceTypeField;
        }
        set {
            this.preferenceTypeField = value;
        }
    }

    public string RetentionPolicy {
        get {
            return this.retentionPolicyField;
        }
        set {
            this.retentionPolicyField = value;
        }
    }

    public string UserLocation {
        get {
            return this.userLocationField;
        }
        set {
            this.userLocationField = value;
        }
    }

    public string O365LicenseType {
        get {
            return this.o365LicenseTypeField;
        }
        set {
            this.o365LicenseTypeField = value;
        }
    }

    public bool ApplyEXOLicenseOnly {
        get {
            return this.applyEXOLicenseOnlyField;
        }
        set {
            this.applyEXOLicenseOnlyField = value;
        }
    }
}

[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
public class HybridMailbox : Entity
{
    
    private System.Guid idField;
    
    private System.Guid batchIdField;
    
    private System.Nullable<System.Guid> preBatchIdField;
    
    private System.Guid connectorIdField;
    
    private System.Guid organizationalUnitIdField;
    
    private string primarySMTPAddressField;
    
    private HybridMigrationStatus statusField;
    
    private string statusMessageField;
    
    private HybridPreferences preferencesField;
    
    private System.DateTime createDateField;
    
    private System.DateTime updateDateField;
    
    private int versionField;
    
    private System.Nullable<System.Guid> exchangeGuidField;
    
    private System.Nullable<System.Guid> delegateGroupIdField;
    
    private System.Guid licensePackIdField;
    
    private HybridLicenseStatus licenseStatusField;
    
    private System.Nullable<int> mailboxItemsCountField;
    
    private System.Nullable<int> mailboxSizeInKBField;
    
    private string recipientTypeDetailsField;
    
    private string userPrincipalNameField;
    
    public System.Guid Id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }

    public System.Guid BatchId {
        get {
            return this.batchIdField;
        }
        set {
            this.batchIdField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<System.Guid> PreBatchId {
        get {
            return this.preBatchIdField;
        }
        set {
            this.preBatchIdField = value;
        }
    }

    public System.Guid ConnectorId {
        get {
            return this.connectorIdField;
        }
        set {
            this.connectorIdField = value;
        }
    }

    public System.Guid OrganizationalUnitId {
        get {
            return this.organizationalUnitIdField;
        }
        set {
            this.organizationalUnitIdField = value;
        }
    }

    public string PrimarySMTPAddress {
        get {
            return this.primarySMTPAddressField;
        }
        set {
            this.primarySMTPAddressField = value;
        }
    }

    public HybridMigrationStatus Status {
        get {
            return this.statusField;
        }
        set {
            this.statusField = value;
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

    public HybridPreferences Preferences {
        get {
            return this.preferencesField;
        }
        set {
            this.preferencesField = value;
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

    public int Version {
        get {
            return this.versionField;
        }
        set {
            this.versionField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<System.Guid> ExchangeGuid {
        get {
            return this.exchangeGuidField;
        }
        set {
            this.exchangeGuidField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<System.Guid> DelegateGroupId {
        get {
            return this.delegateGroupIdField;
        }
        set {
            this.delegateGroupIdField = value;
        }
    }

    public System.Guid LicensePackId {
        get {
            return this.licensePackIdField;
        }
        set {
            this.licensePackIdField = value;
        }
    }

    public HybridLicenseStatus LicenseStatus {
        get {
            return this.licenseStatusField;
        }
        set {
            this.licenseStatusField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<int> MailboxItemsCount {
        get {
            return this.mailboxItemsCountField;
        }
        set {
            this.mailboxItemsCountField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<int> MailboxSizeInKB {
        get {
            return this.mailboxSizeInKBField;
        }
        set {
            this.mailboxSizeInKBField = value;
        }
    }

    public string RecipientTypeDetails {
        get {
            return this.recipientTypeDetailsField;
        }
        set {
            this.recipientTypeDetailsField = value;
        }
    }

    public string UserPrincipalName {
        get {
            return this.userPrincipalNameField;
        }
        set {
            this.userPrincipalNameField = value;
        }
    }
}

[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
public class OrganizationalUnit : Entity
{
    
    private System.Guid idField;
    
    private System.Guid connectorIdField;
    
    private string nameField;
    
    private System.DateTime createDateField;
    
    private System.DateTime updateDateField;
    
    private int versionField;
    
    public System.Guid Id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }

    public System.Guid ConnectorId {
        get {
            return this.connectorIdField;
        }
        set {
            this.connectorIdField = value;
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

    public int Version {
        get {
            return this.versionField;
        }
        set {
            this.versionField = value;
        }
    }
}

[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
public class HybridSummary : Entity
{
    
    private System.Guid idField;
    
    private System.Guid connectorIdField;
    
    private System.DateTime createDateField;
    
    private System.DateTime updateDateField;
    
    private System.DateTime lastViewedEventLogDateField;
    
    private int versionField;
    
    private string[] o365LicensePacksField;
    
    private string[] retentionPoliciesField;
    
    public System.Guid Id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }

    public System.Guid ConnectorId {
        get {
            return this.connectorIdField;
        }
        set {
            this.connectorIdField = value;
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

    public System.DateTime LastViewedEventLogDate {
        get {
            return this.lastViewedEventLogDateField;
        }
        set {
            this.lastViewedEventLogDateField = value;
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

    public string[] O365LicensePacks {
        get {
            return this.o365LicensePacksField;
        }
        set {
            this.o365LicensePacksField = value;
        }
    }

    public string[] RetentionPolicies {
        get {
            return this.retentionPoliciesField;
        }
        set {
            this.retentionPoliciesField = value;
        }
    }
}

[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
public class HybridDelegate : Entity
{
    
    private System.Guid idField;
    
    private System.Nullable<System.Guid> mailboxExchangeGuidField;
    
    private string delegateExchangeGuidsField;
    
    private System.Nullable<System.Guid> delegateGroupIdField;
    
    private string primarySMTPAddressField;
    
    private string delegateSMTPAddressesField;
    
    private System.Guid connectorIdField;
    
    private System.DateTime createDateField;
    
    private System.DateTime updateDateField;
    
    private int versionField;
    
    public System.Guid Id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<System.Guid> MailboxExchangeGuid {
        get {
            return this.mailboxExchangeGuidField;
        }
        set {
            this.mailboxExchangeGuidField = value;
        }
    }

    public string DelegateExchangeGuids {
        get {
            return this.delegateExchangeGuidsField;
        }
        set {
            this.delegateExchangeGuidsField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<System.Guid> DelegateGroupId {
        get {
            return this.delegateGroupIdField;
        }
        set {
            this.delegateGroupIdField = value;
        }
    }

    public string PrimarySMTPAddress {
        get {
            return this.primarySMTPAddressField;
        }
        set {
            this.primarySMTPAddressField = value;
        }
    }

    public string DelegateSMTPAddresses {
        get {
            return this.delegateSMTPAddressesField;
        }
        set {
            this.delegateSMTPAddressesField = value;
        }
    }

    public System.Guid ConnectorId {
        get {
            return this.connectorIdField;
        }
        set {
            this.connectorIdField = value;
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

    public int Version {
        get {
            return this.versionField;
        }
        set {
            this.versionField = value;
        }
    }
}

[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
public class HybridDelegateGroup : Entity
{
    
    private System.Guid idField;
    
    private System.Guid connectorIdField;
    
    private string relationshipField;
    
    private System.DateTime createDateField;
    
    private System.DateTime updateDateField;
    
    private int versionField;
    
    public System.Guid Id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }

    public System.Guid ConnectorId {
        get {
            return this.connectorIdField;
        }
        set {
            this.connectorIdField = value;
        }
    }

    public string Relationship {
        get {
            return this.relationshipField;
        }
        set {
            this.relationshipField = value;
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

    public int Version {
        get {
            return this.versionField;
        }
        set {
            this.versionField = value;
        }
    }
}

[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
public class HybridEventLog : Entity
{
    
    private System.Guid idField;
    
    private System.Guid batchIdField;
    
    private System.Guid connectorIdField;
    
    private HybridLogType logTypeField;
    
    private string messageField;
    
    private HybridEventStatus statusField;
    
    private HybridEventSource sourceTypeField;
    
    private HybridEventResolution resolutionTypeField;
    
    private string kBTopicIdField;
    
    private HybridEventSeverity severityField;
    
    private HybridEventType eventTypeField;
    
    private System.DateTime createDateField;
    
    private System.DateTime updateDateField;
    
    private int versionField;
    
    public System.Guid Id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }

    public System.Guid BatchId {
        get {
            return this.batchIdField;
        }
        set {
            this.batchIdField = value;
        }
    }

    public System.Guid ConnectorId {
        get {
            return this.connectorIdField;
        }
        set {
            this.connectorIdField = value;
        }
    }

    public HybridLogType LogType {
        get {
            return this.logTypeField;
        }
        set {
            this.logTypeField = value;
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

    public HybridEventStatus Status {
        get {
            return this.statusField;
        }
        set {
            this.statusField = value;
        }
    }

    public HybridEventSource SourceType {
        get {
            return this.sourceTypeField;
        }
        set {
            this.sourceTypeField = value;
        }
    }

    public HybridEventResolution ResolutionType {
        get {
            return this.resolutionTypeField;
        }
        set {
            this.resolutionTypeField = value;
        }
    }

    public string KBTopicId {
        get {
            return this.kBTopicIdField;
        }
        set {
            this.kBTopicIdField = value;
        }
    }

    public HybridEventSeverity Severity {
        get {
            return this.severityField;
        }
        set {
            this.severityField = value;
        }
    }

    public HybridEventType EventType {
        get {
            return this.eventTypeField;
        }
        set {
            this.eventTypeField = value;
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

    public int Version {
        get {
            return this.versionField;
        }
        set {
            this.versionField = value;
        }
    }
}

[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
public class EntityToEventLogMapping : Entity
{
    
    private System.Guid idField;
    
    private System.Guid eventLogIdField;
    
    private System.Guid entityIdField;
    
    private System.Guid connectorIdField;
    
    private System.DateTime createDateField;
    
    private System.DateTime updateDateField;
    
    private int versionField;
    
    public System.Guid Id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }

    public System.Guid EventLogId {
        get {
            return this.eventLogIdField;
        }
        set {
            this.eventLogIdField = value;
        }
    }

    public System.Guid EntityId {
        get {
            return this.entityIdField;
        }
        set {
            this.entityIdField = value;
        }
    }

    public System.Guid ConnectorId {
        get {
            return this.connectorIdField;
        }
        set {
            this.connectorIdField = value;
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

    public int Version {
        get {
            return this.versionField;
        }
        set {
            this.versionField = value;
        }
    }
}

[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
public class SqlRegion : Entity
{
    
    private System.Guid idField;
    
    private string nameField;
    
    private string sqlDateSourceField;
    
    private string workerURLField;
    
    private bool isActiveField;
    
    public System.Guid Id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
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

    public string SqlDateSource {
        get {
            return this.sqlDateSourceField;
        }
        set {
            this.sqlDateSourceField = value;
        }
    }

    public string WorkerURL {
        get {
            return this.workerURLField;
        }
        set {
            this.workerURLField = value;
        }
    }

    public bool IsActive {
        get {
            return this.isActiveField;
        }
        set {
            this.isActiveField = value;
        }
    }
}

[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
public class RegionIndexes : Entity
{
    
    private System.Guid idField;
    
    private string tenantRegionField;
    
    private int currentIndexField;
    
    private bool isActiveField;
    
    public System.Guid Id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }

    public string TenantRegion {
        get {
            return this.tenantRegionField;
        }
        set {
            this.tenantRegionField = value;
        }
    }

    public int CurrentIndex {
        get {
            return this.currentIndexField;
        }
        set {
            this.currentIndexField = value;
        }
    }

    public bool IsActive {
        get {
            return this.isActiveField;
        }
        set {
            this.isActiveField = value;
        }
    }
}

[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
public class TenantLocationToWorkerZone : Entity
{
    
    private System.Guid idField;
    
    private string tenantRegionField;
    
    private ZoneRequirements serverZoneRequirementsField;
    
    private string serverZoneRequirementsNameField;
    
    private bool isActiveField;
    
    public System.Guid Id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }

    public string TenantRegion {
        get {
            return this.tenantRegionField;
        }
        set {
            this.tenantRegionField = value;
        }
    }

    public ZoneRequirements ServerZoneRequirements {
        get {
            return this.serverZoneRequirementsField;
        }
        set {
            this.serverZoneRequirementsField = value;
        }
    }

    public string ServerZoneRequirementsName {
        get {
            return this.serverZoneRequirementsNameField;
        }
        set {
            this.serverZoneRequirementsNameField = value;
        }
    }

    public bool IsActive {
        get {
            return this.isActiveField;
        }
        set {
            this.isActiveField = value;
        }
    }
}

[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
public class NPSBanner : Entity
{
    
    private System.Guid idField;
    
    private System.DateTime createDateField;
    
    private System.DateTime updateDateField;
    
    private string bannerTextField;
    
    private string hyperlinkTextField;
    
    private string hyperlinkURLField;
    
    private long messageTypeField;
    
    private System.DateTime publishStartDateField;
    
    private System.DateTime publishEndDateField;

    private bool isDeletedField;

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

    public string BannerText {
        get {
            return this.bannerTextField;
        }
        set {
            this.bannerTextField = value;
        }
    }

    public string HyperlinkText {
        get {
            return this.hyperlinkTextField;
        }
        set {
            this.hyperlinkTextField = value;
        }
    }

    public string HyperlinkURL {
        get {
            return this.hyperlinkURLField;
        }
        set {
            this.hyperlinkURLField = value;
        }
    }

    public long MessageType {
        get {
            return this.messageTypeField;
        }
        set {
            this.messageTypeField = value;
        }
    }

    public System.DateTime PublishStartDate {
        get {
            return this.publishStartDateField;
        }
        set {
            this.publishStartDateField = value;
        }
    }

    public System.DateTime PublishEndDate {
        get {
            return this.publishEndDateField;
        }
        set {
            this.publishEndDateField = value;
        }
    }

    public bool IsDeleted {
        get {
            return this.isDeletedField;
        }
        set {
            this.isDeletedField = value;
        }
    }
}
}
