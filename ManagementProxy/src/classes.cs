namespace ManagementProxy.ManagementService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class TeamMembership : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid systemUserIdField;
        
        private System.Guid workgroupOrganizationIdField;
        
        private System.Guid teamIdField;
        
        private SystemUserRoles rolesField;
        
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
        
        public System.Guid TeamId {
            get {
                return this.teamIdField;
            }
            set {
                this.teamIdField = value;
            }
        }
        
        public SystemUserRoles Roles {
            get {
                return this.rolesField;
            }
            set {
                this.rolesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class Workflow : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private System.DateTime scheduledTimeField;
        
        private int versionField;
        
        private string referenceIdField;
        
        private string typeField;
        
        private WorkflowState stateField;
        
        private bool examineField;
        
        private System.Guid recurrentWorkflowRuleIdField;
        
        private string serviceInstanceIdField;
        
        private string dataField;
        
        private ErrorCode errorCodeField;
        
        private string errorMessageField;
        
        private string runtimeEnvironmentField;
        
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
        
        public System.DateTime ScheduledTime {
            get {
                return this.scheduledTimeField;
            }
            set {
                this.scheduledTimeField = value;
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
        
        public string ReferenceId {
            get {
                return this.referenceIdField;
            }
            set {
                this.referenceIdField = value;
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
        
        public WorkflowState State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        public bool Examine {
            get {
                return this.examineField;
            }
            set {
                this.examineField = value;
            }
        }
        
        public System.Guid RecurrentWorkflowRuleId {
            get {
                return this.recurrentWorkflowRuleIdField;
            }
            set {
                this.recurrentWorkflowRuleIdField = value;
            }
        }
        
        public string ServiceInstanceId {
            get {
                return this.serviceInstanceIdField;
            }
            set {
                this.serviceInstanceIdField = value;
            }
        }
        
        public string Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        public ErrorCode ErrorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }
        
        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        public string RuntimeEnvironment {
            get {
                return this.runtimeEnvironmentField;
            }
            set {
                this.runtimeEnvironmentField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class WorkflowActivity : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid workflowInstanceIdField;
        
        private string typeField;
        
        private string referenceIdField;
        
        private string modelRuntimeReferenceIdField;
        
        private string dataField;
        
        private WorkflowActivityState stateField;
        
        private bool examineField;
        
        private string serviceInstanceIdField;
        
        private ErrorCode errorCodeField;
        
        private string errorMessageField;
        
        private string runtimeEnvironmentField;
        
        private System.DateTime postponeUntilField;
        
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
        
        public System.Guid WorkflowInstanceId {
            get {
                return this.workflowInstanceIdField;
            }
            set {
                this.workflowInstanceIdField = value;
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
        
        public string ReferenceId {
            get {
                return this.referenceIdField;
            }
            set {
                this.referenceIdField = value;
            }
        }
        
        public string ModelRuntimeReferenceId {
            get {
                return this.modelRuntimeReferenceIdField;
            }
            set {
                this.modelRuntimeReferenceIdField = value;
            }
        }
        
        public string Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        public WorkflowActivityState State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        public bool Examine {
            get {
                return this.examineField;
            }
            set {
                this.examineField = value;
            }
        }
        
        public string ServiceInstanceId {
            get {
                return this.serviceInstanceIdField;
            }
            set {
                this.serviceInstanceIdField = value;
            }
        }
        
        public ErrorCode ErrorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }
        
        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        public string RuntimeEnvironment {
            get {
                return this.runtimeEnvironmentField;
            }
            set {
                this.runtimeEnvironmentField = value;
            }
        }
        
        public System.DateTime PostponeUntil {
            get {
                return this.postponeUntilField;
            }
            set {
                this.postponeUntilField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class Workgroup : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid createdBySystemUserIdField;
        
        private System.Guid workgroupOrganizationIdField;
        
        private string nameField;
        
        private System.Guid defaultPaymentProfileIdField;
        
        private bool hasHadPaymentProfileField;
        
        private System.Guid exchangeRateIdField;
        
        private DistributorCouponReedemingStatus couponReedemingStatusField;
        
        private bool hasOptOutDistributorSuggestionField;
        
        private decimal creditLimitField;
        
        private int netTermsPaymentDaysField;
        
        private WorkgroupPlanType planTypeField;
        
        private System.DateTime skipChargesUntilField;
        
        private WorkgroupBillingStatus billingStatusField;
        
        private WorkgroupPlanType trialPlanTypeField;
        
        private System.DateTime trialPlanEndDateField;
        
        private System.DateTime billingGracePeriodEndDateField;
        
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
        
        public System.Guid CreatedBySystemUserId {
            get {
                return this.createdBySystemUserIdField;
            }
            set {
                this.createdBySystemUserIdField = value;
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
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public System.Guid DefaultPaymentProfileId {
            get {
                return this.defaultPaymentProfileIdField;
            }
            set {
                this.defaultPaymentProfileIdField = value;
            }
        }
        
        public bool HasHadPaymentProfile {
            get {
                return this.hasHadPaymentProfileField;
            }
            set {
                this.hasHadPaymentProfileField = value;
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
        
        public DistributorCouponReedemingStatus CouponReedemingStatus {
            get {
                return this.couponReedemingStatusField;
            }
            set {
                this.couponReedemingStatusField = value;
            }
        }
        
        public bool HasOptOutDistributorSuggestion {
            get {
                return this.hasOptOutDistributorSuggestionField;
            }
            set {
                this.hasOptOutDistributorSuggestionField = value;
            }
        }
        
        public decimal CreditLimit {
            get {
                return this.creditLimitField;
            }
            set {
                this.creditLimitField = value;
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
        
        public WorkgroupPlanType PlanType {
            get {
                return this.planTypeField;
            }
            set {
                this.planTypeField = value;
            }
        }
        
        public System.DateTime SkipChargesUntil {
            get {
                return this.skipChargesUntilField;
            }
            set {
                this.skipChargesUntilField = value;
            }
        }
        
        public WorkgroupBillingStatus BillingStatus {
            get {
                return this.billingStatusField;
            }
            set {
                this.billingStatusField = value;
            }
        }
        
        public WorkgroupPlanType TrialPlanType {
            get {
                return this.trialPlanTypeField;
            }
            set {
                this.trialPlanTypeField = value;
            }
        }
        
        public System.DateTime TrialPlanEndDate {
            get {
                return this.trialPlanEndDateField;
            }
            set {
                this.trialPlanEndDateField = value;
            }
        }
        
        public System.DateTime BillingGracePeriodEndDate {
            get {
                return this.billingGracePeriodEndDateField;
            }
            set {
                this.billingGracePeriodEndDateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class WorkgroupDeploymentProLicenseNumber : Entity {
        
        private System.Guid workgroupOrganizationIdField;
        
        private int licenseQuantityField;
        
        public System.Guid WorkgroupOrganizationId {
            get {
                return this.workgroupOrganizationIdField;
            }
            set {
                this.workgroupOrganizationIdField = value;
            }
        }
        
        public int LicenseQuantity {
            get {
                return this.licenseQuantityField;
            }
            set {
                this.licenseQuantityField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class WorkgroupMemberProperty : Entity {
        
        private System.DateTime createdField;
        
        private System.DateTime updatedField;
        
        private int versionField;
        
        private System.Guid createdBySystemUserIdField;
        
        private System.Guid systemUserIdField;
        
        private System.Guid workgroupOrganizationIdField;
        
        private System.Guid organizationMemberIdField;
        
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
        
        public System.Guid CreatedBySystemUserId {
            get {
                return this.createdBySystemUserIdField;
            }
            set {
                this.createdBySystemUserIdField = value;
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
        
        public System.Guid OrganizationMemberId {
            get {
                return this.organizationMemberIdField;
            }
            set {
                this.organizationMemberIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Batch))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EntityToEventLogMapping))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HybridMailbox))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HybridDelegate))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HybridDelegateGroup))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvoiceMigrationWiz))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LicensePackMigrationWiz))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Mailbox))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxSummary))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnector))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSummary))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxAsset))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorDetails))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxMigration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrganizationalUnit))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserMigrationWiz))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxStat))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConversationLineItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TestEntityWrapper))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public abstract partial class EntityWrapper : Entity {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class Batch : EntityWrapper {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class HybridPreferences {
        
        private int mailboxQuotaField;
        
        private bool sendBatchStatusEmailField;
        
        private bool useSourceMailboxSettingsField;
        
        private bool setMailboxQuotaField;
        
        private System.Nullable<bool> useImapField;
        
        private System.Nullable<bool> usePopField;
        
        private System.Nullable<bool> setOWAField;
        
        private System.Nullable<bool> setActiveSyncField;
        
        public int MailboxQuota {
            get {
                return this.mailboxQuotaField;
            }
            set {
                this.mailboxQuotaField = value;
            }
        }
        
        public bool SendBatchStatusEmail {
            get {
                return this.sendBatchStatusEmailField;
            }
            set {
                this.sendBatchStatusEmailField = value;
            }
        }
        
        public bool UseSourceMailboxSettings {
            get {
                return this.useSourceMailboxSettingsField;
            }
            set {
                this.useSourceMailboxSettingsField = value;
            }
        }
        
        public bool SetMailboxQuota {
            get {
                return this.setMailboxQuotaField;
            }
            set {
                this.setMailboxQuotaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> UseImap {
            get {
                return this.useImapField;
            }
            set {
                this.useImapField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> UsePop {
            get {
                return this.usePopField;
            }
            set {
                this.usePopField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> SetOWA {
            get {
                return this.setOWAField;
            }
            set {
                this.setOWAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> SetActiveSync {
            get {
                return this.setActiveSyncField;
            }
            set {
                this.setActiveSyncField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class HybridSyncSettings {
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class HybridFinalizeSettings {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class EntityToEventLogMapping : EntityWrapper {
        
        private System.Guid eventLogIdField;
        
        private System.Guid connectorIdField;
        
        private System.Guid entityIdField;
        
        private System.DateTime createDateField;
        
        private System.DateTime updateDateField;
        
        private int versionField;
        
        public System.Guid EventLogId {
            get {
                return this.eventLogIdField;
            }
            set {
                this.eventLogIdField = value;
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
        
        public System.Guid EntityId {
            get {
                return this.entityIdField;
            }
            set {
                this.entityIdField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class HybridMailbox : EntityWrapper {
        
        private System.Guid batchIdField;
        
        private System.Nullable<System.Guid> preBatchIdField;
        
        private System.Guid connectorIdField;
        
        private System.Guid organizationalUnitIdField;
        
        private System.DateTime createDateField;
        
        private System.DateTime updateDateField;
        
        private int versionField;
        
        private string primarySMTPAddressField;
        
        private HybridMigrationStatus statusField;
        
        private string statusMessageField;
        
        private HybridPreferences preferencesField;
        
        private System.Nullable<System.Guid> exchangeGuidField;
        
        private System.Nullable<System.Guid> delegateGroupIdField;
        
        private System.Guid licensePackIdField;
        
        private HybridLicenseStatus licenseStatusField;
        
        private System.Nullable<int> mailboxItemsCountField;
        
        private System.Nullable<int> mailboxSizeInKBField;
        
        private string recipientTypeDetailsField;
        
        private string userPrincipalNameField;
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class HybridDelegate : EntityWrapper {
        
        private System.Guid connectorIdField;
        
        private System.Nullable<System.Guid> mailboxExchangeGuidField;
        
        private string delegateExchangeGuidsField;
        
        private System.Nullable<System.Guid> delegateGroupIdField;
        
        private string primarySMTPAddressField;
        
        private string delegateSMTPAddressesField;
        
        private System.DateTime createDateField;
        
        private System.DateTime updateDateField;
        
        private int versionField;
        
        public System.Guid ConnectorId {
            get {
                return this.connectorIdField;
            }
            set {
                this.connectorIdField = value;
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
}
