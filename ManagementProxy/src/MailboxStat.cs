namespace ManagementProxy.ManagementService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class MailboxStat : EntityWrapper {
        
        private System.DateTime createDateField;
        
        private System.DateTime updateDateField;
        
        private System.Guid mailboxIdField;
        
        private string currentlyImportedFolderNameField;
        
        private string currentlyExportedFolderNameField;
        
        private System.DateTime lastStartDateField;
        
        private System.DateTime lastCompleteDateField;
        
        private System.DateTime lastAssessmentCompleteDateField;
        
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
        
        public string CurrentlyImportedFolderName {
            get {
                return this.currentlyImportedFolderNameField;
            }
            set {
                this.currentlyImportedFolderNameField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class MigrationSpeedStats {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class MigrationSpeedStat {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class MigrationStatsInfo {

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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class MigrationStats {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/jalvazo/1")]
    public class PerfStatInfo {
        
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
}
