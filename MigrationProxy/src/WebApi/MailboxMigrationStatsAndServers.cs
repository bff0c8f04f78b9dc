namespace MigrationProxy.WebApi {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class MailboxMigration : Entity {
        
        private System.Guid idField;

        private System.DateTime createDateField;

        private System.DateTime updateDateField;

        private System.Guid mailboxIdField;

        private System.Guid connectorIdField;

        private System.Guid serverIdField;

        private System.Guid userIdField;

        private System.Nullable<System.DateTime> itemEndDateField;

        private System.Nullable<System.DateTime> itemStartDateField;

        private bool useServerAffinityField;

        private string versionField;

        private string tagsField;

        private System.DateTime startDateField;

        private System.DateTime startRequestedDateField;

        private System.DateTime completeDateField;

        private string failureMessageField;

        private string failureStackField;

        private string ipAddressField;

        private long maximumDataTransferField;

        private int maximumItemsPerFolderField;

        private int priorityField;

        private System.DateTime repairStartDateField;

        private System.DateTime repairEndDateField;

        private MailboxQueueStatus statusField;

        private MailboxQueueTypes typeField;

        private System.Guid licensePackIdField;

        private System.Guid masterLicensePackIdField;

        private LicenseSku licenseSkuField;

        private bool consumedLicenseField;

        private string restrictionField;

        private string migrationServerIpField;

        private System.Nullable<MailboxItemTypes> itemTypesField;

        private string extendedItemTypesField;

        private string accessTokenField;

        private System.Guid productSkuIdField;

        private System.Nullable<int> assignmentCountField;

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
        
        public System.Guid MailboxId {
            get {
                return this.mailboxIdField;
            }
            set {
                this.mailboxIdField = value;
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
        
        public System.Guid ServerId {
            get {
                return this.serverIdField;
            }
            set {
                this.serverIdField = value;
            }
        }
        
        public System.Guid UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ItemEndDate {
            get {
                return this.itemEndDateField;
            }
            set {
                this.itemEndDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ItemStartDate {
            get {
                return this.itemStartDateField;
            }
            set {
                this.itemStartDateField = value;
            }
        }
        
        public bool UseServerAffinity {
            get {
                return this.useServerAffinityField;
            }
            set {
                this.useServerAffinityField = value;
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
        
        public string Tags {
            get {
                return this.tagsField;
            }
            set {
                this.tagsField = value;
            }
        }
        
        public System.DateTime StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        public System.DateTime StartRequestedDate {
            get {
                return this.startRequestedDateField;
            }
            set {
                this.startRequestedDateField = value;
            }
        }
        
        public System.DateTime CompleteDate {
            get {
                return this.completeDateField;
            }
            set {
                this.completeDateField = value;
            }
        }
        
        public string FailureMessage {
            get {
                return this.failureMessageField;
            }
            set {
                this.failureMessageField = value;
            }
        }
        
        public string FailureStack {
            get {
                return this.failureStackField;
            }
            set {
                this.failureStackField = value;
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
        
        public long MaximumDataTransfer {
            get {
                return this.maximumDataTransferField;
            }
            set {
                this.maximumDataTransferField = value;
            }
        }
        
        public int MaximumItemsPerFolder {
            get {
                return this.maximumItemsPerFolderField;
            }
            set {
                this.maximumItemsPerFolderField = value;
            }
        }
        
        public int Priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
        
        public System.DateTime RepairStartDate {
            get {
                return this.repairStartDateField;
            }
            set {
                this.repairStartDateField = value;
            }
        }
        
        public System.DateTime RepairEndDate {
            get {
                return this.repairEndDateField;
            }
            set {
                this.repairEndDateField = value;
            }
        }
        
        public MailboxQueueStatus Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public MailboxQueueTypes Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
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
        
        public System.Guid MasterLicensePackId {
            get {
                return this.masterLicensePackIdField;
            }
            set {
                this.masterLicensePackIdField = value;
            }
        }
        
        public LicenseSku LicenseSku {
            get {
                return this.licenseSkuField;
            }
            set {
                this.licenseSkuField = value;
            }
        }
        
        public bool ConsumedLicense {
            get {
                return this.consumedLicenseField;
            }
            set {
                this.consumedLicenseField = value;
            }
        }
        
        public string Restriction {
            get {
                return this.restrictionField;
            }
            set {
                this.restrictionField = value;
            }
        }
        
        public string MigrationServerIp {
            get {
                return this.migrationServerIpField;
            }
            set {
                this.migrationServerIpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<MailboxItemTypes> ItemTypes {
            get {
                return this.itemTypesField;
            }
            set {
                this.itemTypesField = value;
            }
        }
        
        public string ExtendedItemTypes {
            get {
                return this.extendedItemTypesField;
            }
            set {
                this.extendedItemTypesField = value;
            }
        }
        
        public string AccessToken {
            get {
                return this.accessTokenField;
            }
            set {
                this.accessTokenField = value;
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
        public System.Nullable<int> AssignmentCount {
            get {
                return this.assignmentCountField;
            }
            set {
                this.assignmentCountField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class MailboxStat : Entity {
        
        private System.Guid mailboxIdField;

        private System.DateTime createDateField;

        private System.DateTime updateDateField;

        private System.DateTime lastStartDateField;

        private System.DateTime lastCompleteDateField;

        private System.DateTime lastAssessmentCompleteDateField;

        private string currentlyExportedFolderNameField;

        private string currentlyImportedFolderNameField;

        private long remainingTransferSizeField;

        private long destinationImportSuccessSizeField;

        private long destinationImportSuccessCountField;

        private long exportDurationField;

        private long waitExportDurationField;

        private long importDurationField;

        private long waitImportDurationField;

        private long mailboxSizeField;

        private MigrationSpeedStats migrationSpeedStatsField;

        private MigrationStatsInfo[] assessmentStatsInfoField;

        private MigrationStatsInfo[] migrationStatsInfosField;

        private PerfStatInfo[] perfStatInfosField;

        public System.Guid MailboxId {
            get {
                return this.mailboxIdField;
            }
            set {
                this.mailboxIdField = value;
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
        
        public System.DateTime LastStartDate {
            get {
                return this.lastStartDateField;
            }
            set {
                this.lastStartDateField = value;
            }
        }
        
        public System.DateTime LastCompleteDate {
            get {
                return this.lastCompleteDateField;
            }
            set {
                this.lastCompleteDateField = value;
            }
        }
        
        public System.DateTime LastAssessmentCompleteDate {
            get {
                return this.lastAssessmentCompleteDateField;
            }
            set {
                this.lastAssessmentCompleteDateField = value;
            }
        }
        
        public string CurrentlyExportedFolderName {
            get {
                return this.currentlyExportedFolderNameField;
            }
            set {
                this.currentlyExportedFolderNameField = value;
            }
        }
        
        public string CurrentlyImportedFolderName {
            get {
                return this.currentlyImportedFolderNameField;
            }
            set {
                this.currentlyImportedFolderNameField = value;
            }
        }
        
        public long RemainingTransferSize {
            get {
                return this.remainingTransferSizeField;
            }
            set {
                this.remainingTransferSizeField = value;
            }
        }
        
        public long DestinationImportSuccessSize {
            get {
                return this.destinationImportSuccessSizeField;
            }
            set {
                this.destinationImportSuccessSizeField = value;
            }
        }
        
        public long DestinationImportSuccessCount {
            get {
                return this.destinationImportSuccessCountField;
            }
            set {
                this.destinationImportSuccessCountField = value;
            }
        }
        
        public long ExportDuration {
            get {
                return this.exportDurationField;
            }
            set {
                this.exportDurationField = value;
            }
        }
        
        public long WaitExportDuration {
            get {
                return this.waitExportDurationField;
            }
            set {
                this.waitExportDurationField = value;
            }
        }
        
        public long ImportDuration {
            get {
                return this.importDurationField;
            }
            set {
                this.importDurationField = value;
            }
        }
        
        public long WaitImportDuration {
            get {
                return this.waitImportDurationField;
            }
            set {
                this.waitImportDurationField = value;
            }
        }
        
        public long MailboxSize {
            get {
                return this.mailboxSizeField;
            }
            set {
                this.mailboxSizeField = value;
            }
        }
        
        public MigrationSpeedStats MigrationSpeedStats {
            get {
                return this.migrationSpeedStatsField;
            }
            set {
                this.migrationSpeedStatsField = value;
            }
        }
        
        public MigrationStatsInfo[] AssessmentStatsInfo {
            get {
                return this.assessmentStatsInfoField;
            }
            set {
                this.assessmentStatsInfoField = value;
            }
        }
        
        public MigrationStatsInfo[] MigrationStatsInfos {
            get {
                return this.migrationStatsInfosField;
            }
            set {
                this.migrationStatsInfosField = value;
            }
        }
        
        public PerfStatInfo[] PerfStatInfos {
            get {
                return this.perfStatInfosField;
            }
            set {
                this.perfStatInfosField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class MigrationSpeedStats {
        
        private MigrationSpeedStat[] speedStatsField;

        public MigrationSpeedStat[] SpeedStats {
            get {
                return this.speedStatsField;
            }
            set {
                this.speedStatsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class MigrationSpeedStat {
        
        private System.DateTime timeStampField;

        private int importSuccessCountField;

        private long importSuccessSizeField;

        private int importErrorCountField;

        private long importErrorSizeField;

        private int exportSuccessCountField;

        private long exportSuccessSizeField;

        private int exportErrorCountField;

        private long exportErrorSizeField;

        private bool exportCompleteField;

        public MigrationSpeedStat() {
            this.importSuccessCountField = 0;
            this.importSuccessSizeField = ((long)(0));
            this.importErrorCountField = 0;
            this.importErrorSizeField = ((long)(0));
            this.exportSuccessCountField = 0;
            this.exportSuccessSizeField = ((long)(0));
            this.exportErrorCountField = 0;
            this.exportErrorSizeField = ((long)(0));
        }

        public System.DateTime TimeStamp {
            get {
                return this.timeStampField;
            }
            set {
                this.timeStampField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int ImportSuccessCount {
            get {
                return this.importSuccessCountField;
            }
            set {
                this.importSuccessCountField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(typeof(long), "0")]
        public long ImportSuccessSize {
            get {
                return this.importSuccessSizeField;
            }
            set {
                this.importSuccessSizeField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int ImportErrorCount {
            get {
                return this.importErrorCountField;
            }
            set {
                this.importErrorCountField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(typeof(long), "0")]
        public long ImportErrorSize {
            get {
                return this.importErrorSizeField;
            }
            set {
                this.importErrorSizeField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int ExportSuccessCount {
            get {
                return this.exportSuccessCountField;
            }
            set {
                this.exportSuccessCountField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(typeof(long), "0")]
        public long ExportSuccessSize {
            get {
                return this.exportSuccessSizeField;
            }
            set {
                this.exportSuccessSizeField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int ExportErrorCount {
            get {
                return this.exportErrorCountField;
            }
            set {
                this.exportErrorCountField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(typeof(long), "0")]
        public long ExportErrorSize {
            get {
                return this.exportErrorSizeField;
            }
            set {
                this.exportErrorSizeField = value;
            }
        }
        
        public bool ExportComplete {
            get {
                return this.exportCompleteField;
            }
            set {
                this.exportCompleteField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class MigrationStatsInfo {

        private MailboxItemTypes itemTypeField;

        private TaskType taskTypeField;

        private MigrationStats migrationStatsField;

        public MailboxItemTypes ItemType {
            get {
                return this.itemTypeField;
            }
            set {
                this.itemTypeField = value;
            }
        }

        public TaskType TaskType {
            get {
                return this.taskTypeField;
            }
            set {
                this.taskTypeField = value;
            }
        }

        public MigrationStats MigrationStats {
            get {
                return this.migrationStatsField;
            }
            set {
                this.migrationStatsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class MigrationStats {
        
        private int successCountField;

        private long filteredCountField;

        private int successCountTotalField;

        private long successSizeField;

        private long filteredSizeField;

        private long successSizeTotalField;

        private int errorCountField;

        private int errorCountTotalField;

        private long errorSizeField;

        private long errorSizeTotalField;

        private int successCountUncommittedField;

        private long successSizeUncommittedField;

        private int errorCountUncommittedField;

        private long errorSizeUncommittedField;

        public MigrationStats() {
            this.successCountField = 0;
            this.filteredCountField = ((long)(0));
            this.successCountTotalField = 0;
            this.successSizeField = ((long)(0));
            this.filteredSizeField = ((long)(0));
            this.successSizeTotalField = ((long)(0));
            this.errorCountField = 0;
            this.errorCountTotalField = 0;
            this.errorSizeField = ((long)(0));
            this.errorSizeTotalField = ((long)(0));
            this.successCountUncommittedField = 0;
            this.successSizeUncommittedField = ((long)(0));
            this.errorCountUncommittedField = 0;
            this.errorSizeUncommittedField = ((long)(0));
        }
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int SuccessCount {
            get {
                return this.successCountField;
            }
            set {
                this.successCountField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(typeof(long), "0")]
        public long FilteredCount {
            get {
                return this.filteredCountField;
            }
            set {
                this.filteredCountField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int SuccessCountTotal {
            get {
                return this.successCountTotalField;
            }
            set {
                this.successCountTotalField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(typeof(long), "0")]
        public long SuccessSize {
            get {
                return this.successSizeField;
            }
            set {
                this.successSizeField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(typeof(long), "0")]
        public long FilteredSize {
            get {
                return this.filteredSizeField;
            }
            set {
                this.filteredSizeField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(typeof(long), "0")]
        public long SuccessSizeTotal {
            get {
                return this.successSizeTotalField;
            }
            set {
                this.successSizeTotalField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int ErrorCount {
            get {
                return this.errorCountField;
            }
            set {
                this.errorCountField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int ErrorCountTotal {
            get {
                return this.errorCountTotalField;
            }
            set {
                this.errorCountTotalField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(typeof(long), "0")]
        public long ErrorSize {
            get {
                return this.errorSizeField;
            }
            set {
                this.errorSizeField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(typeof(long), "0")]
        public long ErrorSizeTotal {
            get {
                return this.errorSizeTotalField;
            }
            set {
                this.errorSizeTotalField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int SuccessCountUncommitted {
            get {
                return this.successCountUncommittedField;
            }
            set {
                this.successCountUncommittedField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(typeof(long), "0")]
        public long SuccessSizeUncommitted {
            get {
                return this.successSizeUncommittedField;
            }
            set {
                this.successSizeUncommittedField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int ErrorCountUncommitted {
            get {
                return this.errorCountUncommittedField;
            }
            set {
                this.errorCountUncommittedField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(typeof(long), "0")]
        public long ErrorSizeUncommitted {
            get {
                return this.errorSizeUncommittedField;
            }
            set {
                this.errorSizeUncommittedField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class PerfStatInfo {
        
        private string keyField;

        private long valueField;

        public string Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        public long Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class MigrationServer : Entity {
        private System.Guid idField;

        private System.DateTime createDateField;

        private System.DateTime updateDateField;

        private string nameField;

        private bool resetPatchPendingField;

        private string tagsField;

        private string versionField;

        private int capacityField;

        private string customDataField;

        private string descriptionField;

        private bool enabledField;

        private MigrationServerFlags flagsField;

        private bool isDefaultField;

        private bool isPinnedField;

        private System.DateTime lastCommunicationDateField;

        private string lastCommunicationIpAddressField;

        private System.DateTime patchDateField;

        private bool patchPendingField;

        private string patchVersionField;

        private bool restartPendingField;

        private int memoryLoadField;

        private int cpuLoadField;

        private ZoneRequirements zoneRequirementField;

        private System.Nullable<PackingStrategy> packingStrategyField;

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

        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        public bool ResetPatchPending {
            get {
                return this.resetPatchPendingField;
            }
            set {
                this.resetPatchPendingField = value;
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

        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }

        public int Capacity {
            get {
                return this.capacityField;
            }
            set {
                this.capacityField = value;
            }
        }
        
        public string CustomData {
            get {
                return this.customDataField;
            }
            set {
                this.customDataField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public bool Enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        public MigrationServerFlags Flags {
            get {
                return this.flagsField;
            }
            set {
                this.flagsField = value;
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
        
        public bool IsPinned {
            get {
                return this.isPinnedField;
            }
            set {
                this.isPinnedField = value;
            }
        }
        
        public System.DateTime LastCommunicationDate {
            get {
                return this.lastCommunicationDateField;
            }
            set {
                this.lastCommunicationDateField = value;
            }
        }
        
        public string LastCommunicationIpAddress {
            get {
                return this.lastCommunicationIpAddressField;
            }
            set {
                this.lastCommunicationIpAddressField = value;
            }
        }
        
        public System.DateTime PatchDate {
            get {
                return this.patchDateField;
            }
            set {
                this.patchDateField = value;
            }
        }
        
        public bool PatchPending {
            get {
                return this.patchPendingField;
            }
            set {
                this.patchPendingField = value;
            }
        }
        
        public string PatchVersion {
            get {
                return this.patchVersionField;
            }
            set {
                this.patchVersionField = value;
            }
        }
        
        public bool RestartPending {
            get {
                return this.restartPendingField;
            }
            set {
                this.restartPendingField = value;
            }
        }
        
        public int MemoryLoad {
            get {
                return this.memoryLoadField;
            }
            set {
                this.memoryLoadField = value;
            }
        }
        
        public int CpuLoad {
            get {
                return this.cpuLoadField;
            }
            set {
                this.cpuLoadField = value;
            }
        }
        
        public ZoneRequirements ZoneRequirement {
            get {
                return this.zoneRequirementField;
            }
            set {
                this.zoneRequirementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<PackingStrategy> PackingStrategy {
            get {
                return this.packingStrategyField;
            }
            set {
                this.packingStrategyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class MigrationServersExtension : Entity {
        
        private System.Guid idField;

        private bool isAssignableField;

        private System.DateTime lastAssignableUpdatedField;

        private string lastAssignableUpdatedFromField;

        private System.DateTime createDateField;

        private System.DateTime updateDateField;
        
        public System.Guid Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        public bool IsAssignable {
            get {
                return this.isAssignableField;
            }
            set {
                this.isAssignableField = value;
            }
        }
        
        public System.DateTime LastAssignableUpdated {
            get {
                return this.lastAssignableUpdatedField;
            }
            set {
                this.lastAssignableUpdatedField = value;
            }
        }
        
        public string LastAssignableUpdatedFrom {
            get {
                return this.lastAssignableUpdatedFromField;
            }
            set {
                this.lastAssignableUpdatedFromField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class MigrationSwarm : Entity {
        
        private System.Guid idField;

        private System.DateTime createDateField;

        private System.DateTime updateDateField;

        private string nameField;

        private string workerJoinTokenField;

        private string managerJoinTokenField;

        private string advertiseAddressField;

        private bool enabledField;

        private System.DateTime lastCommunicationDateField;
        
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
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string WorkerJoinToken {
            get {
                return this.workerJoinTokenField;
            }
            set {
                this.workerJoinTokenField = value;
            }
        }
        
        public string ManagerJoinToken {
            get {
                return this.managerJoinTokenField;
            }
            set {
                this.managerJoinTokenField = value;
            }
        }
        
        public string AdvertiseAddress {
            get {
                return this.advertiseAddressField;
            }
            set {
                this.advertiseAddressField = value;
            }
        }
        
        public bool Enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        public System.DateTime LastCommunicationDate {
            get {
                return this.lastCommunicationDateField;
            }
            set {
                this.lastCommunicationDateField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public partial class MigrationZone : Entity {
        
        private System.Guid idField;

        private System.Guid tenantIdField;

        private System.Guid subscriptionIdField;

        private string subscriptionNameField;

        private bool enabledField;

        private string dataCenterCodeField;

        private MigrationCloudTypeCode cloudTypeCodeField;

        private string vmTypeField;

        private System.Nullable<int> minNumberVmStartedField;

        private System.Nullable<int> minNumberVmAllocatedBufferField;

        private System.Nullable<int> maxNumberVmField;

        private string tagsField;

        private System.Nullable<int> capacityField;
        
        public System.Guid Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public System.Guid TenantId {
            get {
                return this.tenantIdField;
            }
            set {
                this.tenantIdField = value;
            }
        }
        
        public System.Guid SubscriptionId {
            get {
                return this.subscriptionIdField;
            }
            set {
                this.subscriptionIdField = value;
            }
        }
        
        public string SubscriptionName {
            get {
                return this.subscriptionNameField;
            }
            set {
                this.subscriptionNameField = value;
            }
        }
        
        public bool Enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        public string DataCenterCode {
            get {
                return this.dataCenterCodeField;
            }
            set {
                this.dataCenterCodeField = value;
            }
        }
        
        public MigrationCloudTypeCode CloudTypeCode {
            get {
                return this.cloudTypeCodeField;
            }
            set {
                this.cloudTypeCodeField = value;
            }
        }
        
        public string VmType {
            get {
                return this.vmTypeField;
            }
            set {
                this.vmTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MinNumberVmStarted {
            get {
                return this.minNumberVmStartedField;
            }
            set {
                this.minNumberVmStartedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MinNumberVmAllocatedBuffer {
            get {
                return this.minNumberVmAllocatedBufferField;
            }
            set {
                this.minNumberVmAllocatedBufferField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MaxNumberVm {
            get {
                return this.maxNumberVmField;
            }
            set {
                this.maxNumberVmField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Capacity {
            get {
                return this.capacityField;
            }
            set {
                this.capacityField = value;
            }
        }
    }
}
