using System;
using System.ComponentModel;
using System.Management.Automation;
using System.Security;

using MigrationProxy.WebApi;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Updates the entities of type MailboxStat the given connection.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "MW_MailboxStat")]
    [Description("Represents a migration stat.")]
    public class SetMWMailboxStat : MWBaseCmdLet
    {
        /// <summary>
        /// Run cmdlet
        /// </summary>
        protected override void InternalProcess()
        {
            // Works on a copy of the piped-in records, so the caller's objects keep their old
            // values if the update request fails or is only partly applied.
            this.mailboxstat = WelsaDex.LinqUtils.CloneObject<MailboxStat[]>(this.mailboxstat);
            // Each parameter below is checked against BoundParameters instead of its value,
            // because an unbound parameter still holds its type default (Guid.Empty,
            // DateTime.MinValue, 0, null) and would otherwise overwrite real data.
            foreach (var mailboxStat in this.mailboxstat)
            {
                // fields populated by UI
                if (this.MyInvocation.BoundParameters.ContainsKey("MailboxId"))
                {
                    // Only parameters named on the command line are copied, and the same value
                    // goes to every record in the array.
                    mailboxStat.MailboxId = this.MailboxId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("CreateDate"))
                {
                    // A DateTime parameter cannot tell "not given" from DateTime.MinValue by value
                    // alone, so the bound-parameter check is the only thing keeping unspecified
                    // dates intact.
                    mailboxStat.CreateDate = this.CreateDate;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
                {
                    mailboxStat.UpdateDate = this.UpdateDate;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("LastStartDate"))
                {
                    mailboxStat.LastStartDate = this.LastStartDate;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("LastCompleteDate"))
                {
                    mailboxStat.LastCompleteDate = this.LastCompleteDate;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("LastAssessmentCompleteDate"))
                {
                    mailboxStat.LastAssessmentCompleteDate = this.LastAssessmentCompleteDate;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("CurrentlyExportedFolderName"))
                {
                    // Passing an explicit $null here clears the folder name on the record, because
                    // a bound null still counts as supplied.
                    mailboxStat.CurrentlyExportedFolderName = this.CurrentlyExportedFolderName;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("CurrentlyImportedFolderName"))
                {
                    mailboxStat.CurrentlyImportedFolderName = this.CurrentlyImportedFolderName;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("RemainingTransferSize"))
                {
                    // Zero is a legitimate value here and is written when bound; an omitted
                    // parameter leaves the stored size alone.
                    mailboxStat.RemainingTransferSize = this.RemainingTransferSize;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("DestinationImportSuccessSize"))
                {
                    mailboxStat.DestinationImportSuccessSize = this.DestinationImportSuccessSize;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("DestinationImportSuccessCount"))
                {
                    mailboxStat.DestinationImportSuccessCount = this.DestinationImportSuccessCount;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ExportDuration"))
                {
                    mailboxStat.ExportDuration = this.ExportDuration;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("WaitExportDuration"))
                {
                    mailboxStat.WaitExportDuration = this.WaitExportDuration;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ImportDuration"))
                {
                    mailboxStat.ImportDuration = this.ImportDuration;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("WaitImportDuration"))
                {
                    mailboxStat.WaitImportDuration = this.WaitImportDuration;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("MailboxSize"))
                {
                    mailboxStat.MailboxSize = this.MailboxSize;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("MigrationSpeedStats"))
                {
                    // The object reference is assigned as is, so every record in the batch points
                    // at the same MigrationSpeedStats instance.
                    mailboxStat.MigrationSpeedStats = this.MigrationSpeedStats;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("AssessmentStatsInfo"))
                {
                    // The array replaces the record's whole collection rather than merging into
                    // it; an empty array leaves the record with no assessment entries.
                    mailboxStat.AssessmentStatsInfo = this.AssessmentStatsInfo;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("MigrationStatsInfos"))
                {
                    // Also a whole-array replacement shared by all records in the batch.
                    mailboxStat.MigrationStatsInfos = this.MigrationStatsInfos;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("PerfStatInfos"))
                {
                    // Also a whole-array replacement shared by all records in the batch.
                    mailboxStat.PerfStatInfos = this.PerfStatInfos;
                }

                // fields populated by auto generator
                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    // The value is passed through as a string without checking it against any
                    // known level.
                    mailboxStat.AccessLevel = this.AccessLevel;
                }
            }

            // All records go in one request under the session ticket, so a batch of N records is a
            // single call to the service, not N calls.
            var updateRequest = new UpdateRequest
            {
                Ticket = this.Ticket
            };

            updateRequest.Entities = this.mailboxstat;
            // The cast assumes the service answers an UpdateRequest with an UpdateResponse; any
            // other response type throws InvalidCastException here.
            var updateResponse = (MigrationProxy.WebApi.UpdateResponse)this.ExecuteRequest(updateRequest);
            // Enumerating writes each returned entity to the pipeline separately instead of
            // passing one array object.
            this.WriteObject(updateResponse.Entities, true);
        }

        /// <summary>
        /// The entities to update.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "The entities to update.")]
        public MailboxStat[] mailboxstat;

        /// <summary>
        /// Mailbox ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Mailbox ID.")]
        public Guid MailboxId;

        /// <summary>
        /// Create date.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Create date.")]
        public DateTime CreateDate;

        /// <summary>
        /// Update date.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Update date.")]
        public DateTime UpdateDate;

        /// <summary>
        /// Last start date.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Last start date.")]
        public DateTime LastStartDate;

        /// <summary>
        /// Last complete date.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Last complete date.")]
        public DateTime LastCompleteDate;

        /// <summary>
        /// Last assessment complete date.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Last assessment complete date.")]
        public DateTime LastAssessmentCompleteDate;

        /// <summary>
        /// Currently exported folder name.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Currently exported folder name.")]
        public string CurrentlyExportedFolderName;

        /// <summary>
        /// Currently imported folder name.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Currently imported folder name.")]
        public string CurrentlyImportedFolderName;

        /// <summary>
        /// Remaining transfer size.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Remaining transfer size.")]
        public long RemainingTransferSize;

        /// <summary>
        /// The size of the items at the destination that were previously imported successfully and contain MW watermark IDs preventing duplication.
        /// This value is primary used after statistics reset or after switching to a new connector for the same migration.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The size of the items at the destination that were previously imported successfully and contain MW watermark IDs preventing duplication.\n            This value is primary used after statistics reset or after switching to a new connector for the same migration.")]
        public long DestinationImportSuccessSize;

        /// <summary>
        /// The destination import success count.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The destination import success count.")]
        public long DestinationImportSuccessCount;

        /// <summary>
        /// Export duration.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Export duration.")]
        public long ExportDuration;

        /// <summary>
        /// Wait export duration.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Wait export duration.")]
        public long WaitExportDuration;

        /// <summary>
        /// Import duration.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Import duration.")]
        public long ImportDuration;

        /// <summary>
        /// Wait import duration.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Wait import duration.")]
        public long WaitImportDuration;

        /// <summary>
        /// Mailbox size.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Mailbox size.")]
        public long MailboxSize;

        /// <summary>
        /// Migration Speed stats.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Migration Speed stats.")]
        public MigrationSpeedStats MigrationSpeedStats;

        /// <summary>
        /// Assessment stats info.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Assessment stats info.")]
        public MigrationStatsInfo[] AssessmentStatsInfo;

        /// <summary>
        /// Provides a direct lookup to migration stats as array.
        /// This array is aimed to be exposed in the SOAP API.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Provides a direct lookup to migration stats as array.\n            This array is aimed to be exposed in the SOAP API.")]
        public MigrationStatsInfo[] MigrationStatsInfos;

        /// <summary>
        /// Provides a direct lookup to performance stats as array.
        /// This array is aimed to be exposed in the SOAP API.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Provides a direct lookup to performance stats as array.\n            This array is aimed to be exposed in the SOAP API.")]
        public PerfStatInfo[] PerfStatInfos;

        /// <summary>
        /// True if the entity is built by a query containing only some columns.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.")]
        public string AccessLevel;
    }
}
