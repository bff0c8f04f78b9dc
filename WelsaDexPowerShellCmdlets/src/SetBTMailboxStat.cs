/*
 * Updates one or more mailbox stat entities on the management service. The DTOs to change come
 * from the mailboxstat parameter, and every other parameter the caller binds is copied onto each
 * of them. One command therefore applies the same overrides to the whole batch, while unbound
 * fields keep each DTO's own values. The edited DTOs are converted to the service's MailboxStat
 * objects and sent in a single UpdateRequest with the inherited Ticket. Each entity the service
 * returns is wrapped in a new MailboxStatDTO and written out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management.Automation;
using System.Security;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;
using MailboxStat = ManagementProxy.ManagementService.MailboxStat;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Set, "BT_MailboxStat")]
    [Description("Represents a mailbox stat.")]
    public class SetBTMailboxStat : BTBaseCmdLet
    {
        /// <summary>
        /// Mandatory in both the Environment and Url parameter sets, and the only parameter here
        /// that takes pipeline input; the remaining parameters are overrides, not selectors, and do
        /// not choose which entities are updated.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public MailboxStatDTO[] mailboxstat;

        /// <summary>
        /// Binding Id overwrites the Id of every DTO in the batch, so passing it with two or more
        /// DTOs gives them all the same id in the request.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public Guid Id;

        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        public bool IsDeleted;

        [Parameter(Mandatory = false, HelpMessage = "Create date.")]
        public DateTime CreateDate;

        [Parameter(Mandatory = false, HelpMessage = "Update date.")]
        public DateTime UpdateDate;

        [Parameter(Mandatory = false, HelpMessage = "Mailbox ID.")]
        public Guid MailboxId;

        [Parameter(Mandatory = false, HelpMessage = "Currently imported folder name.")]
        public string CurrentlyImportedFolderName;

        [Parameter(Mandatory = false, HelpMessage = "Currently exported folder name.")]
        public string CurrentlyExportedFolderName;

        [Parameter(Mandatory = false, HelpMessage = "Last start date.")]
        public DateTime LastStartDate;

        [Parameter(Mandatory = false, HelpMessage = "Last complete date.")]
        public DateTime LastCompleteDate;

        [Parameter(Mandatory = false, HelpMessage = "Last assessment complete date.")]
        public DateTime LastAssessmentCompleteDate;

        [Parameter(Mandatory = false, HelpMessage = "Remaining transfer size.")]
        public long RemainingTransferSize;

        [Parameter(Mandatory = false, HelpMessage = @"The size of the items at the destination that were previously imported successfully and contain MW watermark IDs preventing duplication.
            This value is primary used after statistics reset or after switching to a new connector for the same migration.")]
        public long DestinationImportSuccessSize;

        [Parameter(Mandatory = false, HelpMessage = "The destination import success count.")]
        public long DestinationImportSuccessCount;

        [Parameter(Mandatory = false, HelpMessage = "Export duration.")]
        public long ExportDuration;

        [Parameter(Mandatory = false, HelpMessage = "Wait export duration.")]
        public long WaitExportDuration;

        [Parameter(Mandatory = false, HelpMessage = "Wait import duration.")]
        public long WaitImportDuration;

        [Parameter(Mandatory = false, HelpMessage = "Mailbox size.")]
        public long MailboxSize;

        /// <summary>
        /// This value and the three arrays below are set on each DTO as one whole value; the loop
        /// does no per-element merge with what the DTO already holds.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Migration Speed stats.")]
        public MigrationSpeedStats MigrationSpeedStats;

        [Parameter(Mandatory = false, HelpMessage = @"Provides a direct lookup to assessment stats as array.
            This array is aimed to be exposed in the SOAP API.")]
        public MigrationStatsInfo[] AssessmentStatsInfo;

        [Parameter(Mandatory = false, HelpMessage = @"Provides a direct lookup to migration stats as array.
            This array is aimed to be exposed in the SOAP API.")]
        public MigrationStatsInfo[] MigrationStatsInfos;

        [Parameter(Mandatory = false, HelpMessage = @"Provides a direct lookup to performance stats as array.
            This array is aimed to be exposed in the SOAP API.")]
        public PerfStatInfo[] PerfStatInfos;

        [Parameter(Mandatory = false, HelpMessage = @"The access level of this entity.  This is read-write if the entity can be used during an update,
            and is read-only if the entity is not valid to use for an update.")]
        public AccessLevel AccessLevel;

        protected override void InternalProcess()
        {
            // The bound array is replaced with LinqUtils.CloneObject's result before any edit, and
            // the loop below changes the DTOs in that returned array.
            this.mailboxstat = LinqUtils.CloneObject(this.mailboxstat);
            List<MailboxStat> entities = new List<MailboxStat>();

            // Each DTO goes through the same checks in the same order; the overrides do not depend
            // on one another, so their order does not change the result.
            foreach (MailboxStatDTO dtoEntity in this.mailboxstat)
            {
                // A parameter counts only if its name is a key in BoundParameters; value-type
                // fields cannot signal omission otherwise, since leaving -MailboxSize off and
                // passing -MailboxSize 0 both leave 0 in the field.
                if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
                {
                    dtoEntity.Id = this.Id;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                {
                    dtoEntity.IsDeleted = this.IsDeleted;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("CreateDate"))
                {
                    dtoEntity.CreateDate = this.CreateDate;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
                {
                    dtoEntity.UpdateDate = this.UpdateDate;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("MailboxId"))
                {
                    dtoEntity.MailboxId = this.MailboxId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("CurrentlyImportedFolderName"))
                {
                    dtoEntity.CurrentlyImportedFolderName = this.CurrentlyImportedFolderName;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("CurrentlyExportedFolderName"))
                {
                    dtoEntity.CurrentlyExportedFolderName = this.CurrentlyExportedFolderName;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("LastStartDate"))
                {
                    dtoEntity.LastStartDate = this.LastStartDate;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("LastCompleteDate"))
                {
                    dtoEntity.LastCompleteDate = this.LastCompleteDate;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("LastAssessmentCompleteDate"))
                {
                    dtoEntity.LastAssessmentCompleteDate = this.LastAssessmentCompleteDate;
                }

                // Worked example: with two piped DTOs whose RemainingTransferSize is 100 and 200,
                // passing -RemainingTransferSize 50 sends 50 for both, while leaving it off sends
                // 100 and 200 unchanged.
                if (this.MyInvocation.BoundParameters.ContainsKey("RemainingTransferSize"))
                {
                    dtoEntity.RemainingTransferSize = this.RemainingTransferSize;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("DestinationImportSuccessSize"))
                {
                    dtoEntity.DestinationImportSuccessSize = this.DestinationImportSuccessSize;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("DestinationImportSuccessCount"))
                {
                    dtoEntity.DestinationImportSuccessCount = this.DestinationImportSuccessCount;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ExportDuration"))
                {
                    dtoEntity.ExportDuration = this.ExportDuration;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("WaitExportDuration"))
                {
                    dtoEntity.WaitExportDuration = this.WaitExportDuration;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("WaitImportDuration"))
                {
                    dtoEntity.WaitImportDuration = this.WaitImportDuration;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("MailboxSize"))
                {
                    dtoEntity.MailboxSize = this.MailboxSize;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("MigrationSpeedStats"))
                {
                    dtoEntity.MigrationSpeedStats = this.MigrationSpeedStats;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("AssessmentStatsInfo"))
                {
                    dtoEntity.AssessmentStatsInfo = this.AssessmentStatsInfo;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("MigrationStatsInfos"))
                {
                    dtoEntity.MigrationStatsInfos = this.MigrationStatsInfos;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("PerfStatInfos"))
                {
                    dtoEntity.PerfStatInfos = this.PerfStatInfos;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    dtoEntity.AccessLevel = this.AccessLevel;
                }

                // Each DTO is converted by CreateInternalObject and cast to the service's
                // MailboxStat; a result of another type throws InvalidCastException here, before
                // any request is sent.
                entities.Add((MailboxStat)dtoEntity.CreateInternalObject());
            }

            // All DTOs of this invocation travel in one UpdateRequest, so the service receives
            // them as a single batch.
            UpdateRequest request = new UpdateRequest
            {
                Ticket = this.Ticket,
                Entities = entities.ToArray()
            };

            // The cast throws InvalidCastException if ExecuteRequest returns something other than
            // an UpdateResponse.
            var response = (UpdateResponse)this.ExecuteRequest(request);

            var updatedDtoEntities = new List<MailboxStatDTO>();
            // Output is built from the entities in the service's reply, not from the DTOs that
            // were sent, so it shows the reply rather than the input.
            foreach (Entity updatedEntity in response.Entities)
            {
                updatedDtoEntities.Add(new MailboxStatDTO((MailboxStat)updatedEntity));
            }

            // Passing true enumerates the array, so each DTO is written to the pipeline as its own
            // object and an empty reply writes nothing.
            this.WriteObject(updatedDtoEntities.ToArray(), true);
        }
    }
}
