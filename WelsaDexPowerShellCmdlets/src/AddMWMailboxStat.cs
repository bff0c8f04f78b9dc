/*
 * Builds one MigrationProxy.WebApi.MailboxStat from the cmdlet's parameters, sends it to the
 * server in a CreateRequest through the inherited ExecuteRequest, and writes the entities the
 * server returns to the pipeline. Every parameter is copied into the entity, whether or not the
 * caller bound it. A parameter that was left out therefore goes to the server with its CLR
 * default: Guid.Empty, DateTime.MinValue, 0, or null.
 */
using System;
using System.ComponentModel;
using System.Management.Automation;
using System.Web;
using MigrationProxy.WebApi;


namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Creates a new MailboxStat object on the server.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "MW_MailboxStat")]
    [Description("Represents a migration stat.")]
    public class AddMWMailboxStat : MWBaseCmdLet
    {
        #region Cmdlet parameters
        /// <summary>
        /// None of these parameters is mandatory or has an initializer. Leaving one out does not
        /// leave the stored field unset. InternalProcess still sends the type default, for example
        /// a MailboxSize of 0.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Mailbox ID.", DontShow = false)]
        public Guid MailboxId;

        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        public DateTime CreateDate;

        [Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
        public DateTime UpdateDate;

        [Parameter(Mandatory = false, HelpMessage = "Last start date.", DontShow = false)]
        public DateTime LastStartDate;

        [Parameter(Mandatory = false, HelpMessage = "Last complete date.", DontShow = false)]
        public DateTime LastCompleteDate;

        [Parameter(Mandatory = false, HelpMessage = "Last assessment complete date.", DontShow = false)]
        public DateTime LastAssessmentCompleteDate;

        [Parameter(Mandatory = false, HelpMessage = "Currently exported folder name.", DontShow = false)]
        public String CurrentlyExportedFolderName;

        [Parameter(Mandatory = false, HelpMessage = "Currently imported folder name.", DontShow = false)]
        public String CurrentlyImportedFolderName;

        [Parameter(Mandatory = false, HelpMessage = "Remaining transfer size.", DontShow = false)]
        public Int64 RemainingTransferSize;

        /// <summary>
        /// The help text is a verbatim string, so the line break and the indentation spaces before
        /// the second sentence are part of the help message.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = @"The size of the items at the destination that were previously imported successfully and contain MW watermark IDs preventing duplication.
            This value is primary used after statistics reset or after switching to a new connector for the same migration.", DontShow = false)]
        public Int64 DestinationImportSuccessSize;

        [Parameter(Mandatory = false, HelpMessage = "The destination import success count.", DontShow = false)]
        public Int64 DestinationImportSuccessCount;

        [Parameter(Mandatory = false, HelpMessage = "Export duration.", DontShow = false)]
        public Int64 ExportDuration;

        [Parameter(Mandatory = false, HelpMessage = "Wait export duration.", DontShow = false)]
        public Int64 WaitExportDuration;

        [Parameter(Mandatory = false, HelpMessage = "Import duration.", DontShow = false)]
        public Int64 ImportDuration;

        [Parameter(Mandatory = false, HelpMessage = "Wait import duration.", DontShow = false)]
        public Int64 WaitImportDuration;

        [Parameter(Mandatory = false, HelpMessage = "Mailbox size.", DontShow = false)]
        public Int64 MailboxSize;

        /// <summary>
        /// The three array parameters below and this object are assigned to the entity by
        /// reference. The entity and the caller's variables hold the same instances until the
        /// request is sent.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Migration Speed stats.", DontShow = false)]
        public MigrationProxy.WebApi.MigrationSpeedStats MigrationSpeedStats;

        [Parameter(Mandatory = false, HelpMessage = "Assessment stats info.", DontShow = false)]
        public MigrationProxy.WebApi.MigrationStatsInfo[] AssessmentStatsInfo;

        [Parameter(Mandatory = false, HelpMessage = @"Provides a direct lookup to migration stats as array.
            This array is aimed to be exposed in the SOAP API.", DontShow = false)]
        public MigrationProxy.WebApi.MigrationStatsInfo[] MigrationStatsInfos;

        [Parameter(Mandatory = false, HelpMessage = @"Provides a direct lookup to performance stats as array.
            This array is aimed to be exposed in the SOAP API.", DontShow = false)]
        public MigrationProxy.WebApi.PerfStatInfo[] PerfStatInfos;

        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.", DontShow = false)]
        public String AccessLevel;

        #endregion

        /// <summary>
        /// Process the request
        /// </summary>
        protected override void InternalProcess()
        {
            // A fresh entity is built on each call, so no values carry over between pipeline
            // invocations.
            var currentEntity = new MigrationProxy.WebApi.MailboxStat();
            currentEntity.MailboxId = this.MailboxId;
            currentEntity.CreateDate = this.CreateDate;
            currentEntity.UpdateDate = this.UpdateDate;
            currentEntity.LastStartDate = this.LastStartDate;
            currentEntity.LastCompleteDate = this.LastCompleteDate;
            currentEntity.LastAssessmentCompleteDate = this.LastAssessmentCompleteDate;
            currentEntity.CurrentlyExportedFolderName = this.CurrentlyExportedFolderName;
            currentEntity.CurrentlyImportedFolderName = this.CurrentlyImportedFolderName;
            currentEntity.RemainingTransferSize = this.RemainingTransferSize;
            currentEntity.DestinationImportSuccessSize = this.DestinationImportSuccessSize;
            currentEntity.DestinationImportSuccessCount = this.DestinationImportSuccessCount;
            currentEntity.ExportDuration = this.ExportDuration;
            currentEntity.WaitExportDuration = this.WaitExportDuration;
            currentEntity.ImportDuration = this.ImportDuration;
            currentEntity.WaitImportDuration = this.WaitImportDuration;
            currentEntity.MailboxSize = this.MailboxSize;
            currentEntity.MigrationSpeedStats = this.MigrationSpeedStats;
            currentEntity.AssessmentStatsInfo = this.AssessmentStatsInfo;
            currentEntity.MigrationStatsInfos = this.MigrationStatsInfos;
            currentEntity.PerfStatInfos = this.PerfStatInfos;
            currentEntity.AccessLevel = this.AccessLevel;

            // The create request always carries exactly one entity, so each call adds one
            // MailboxStat. Ticket comes from the base cmdlet.
            var request = new CreateRequest { Ticket = this.Ticket, Entities = new MigrationProxy.WebApi.Entity[] { currentEntity } };
            // The result is cast directly to CreateResponse. A response of any other type raises
            // an InvalidCastException instead of writing output.
            var response = (CreateResponse)this.ExecuteRequest(request);
            // With enumerateCollection set to true, each returned entity is written as a separate
            // pipeline object rather than as one array.
            this.WriteObject(response.Entities, true);
        }
    }
}
