/*
 * Creates a mailbox-stat record through the management service from the parameters the caller
 * supplied, then writes the created record to the pipeline. InternalProcess copies each bound
 * parameter onto a MailboxStatDTO and converts it to the service's MailboxStat type. It sends that
 * as the only entity of a CreateRequest, using the Ticket and ExecuteRequest inherited from
 * BTBaseCmdLet. The entity returned in the response is wrapped in a new DTO for output. Parameters
 * the caller leaves out are never copied, so the DTO keeps its own values for them.
 */
using WelsaDex.PowerShell.DTOs.BT;
using System;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents a mailbox stat.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "BT_MailboxStat"), Description("Represents a mailbox stat.")]
    public class AddBTMailboxStat : BTBaseCmdLet
    {
        /// <summary>
        /// Value-type fields such as this Guid hold their type default when not supplied, so
        /// InternalProcess relies on BoundParameters rather than this value to tell whether the
        /// caller gave it.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public Guid Id;

        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public Boolean IsDeleted;

        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        public DateTime CreateDate;

        [Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
        public DateTime UpdateDate;

        /// <summary>
        /// The only mandatory parameter, so PowerShell rejects or prompts for the call before
        /// InternalProcess runs if it is missing.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "Mailbox ID.", DontShow = false)]
        public Guid MailboxId;

        [Parameter(Mandatory = false, HelpMessage = "Currently imported folder name.", DontShow = false)]
        public String CurrentlyImportedFolderName;

        [Parameter(Mandatory = false, HelpMessage = "Currently exported folder name.", DontShow = false)]
        public String CurrentlyExportedFolderName;

        [Parameter(Mandatory = false, HelpMessage = "Last start date.", DontShow = false)]
        public DateTime LastStartDate;

        [Parameter(Mandatory = false, HelpMessage = "Last complete date.", DontShow = false)]
        public DateTime LastCompleteDate;

        [Parameter(Mandatory = false, HelpMessage = "Last assessment complete date.", DontShow = false)]
        public DateTime LastAssessmentCompleteDate;

        [Parameter(Mandatory = false, HelpMessage = "Remaining transfer size.", DontShow = false)]
        public Int64 RemainingTransferSize;

        /// <summary>
        /// Like the other Int64 parameters, it stays 0 when omitted, and that 0 is not sent because
        /// it is not bound.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The size of the items at the destination that were previously imported successfully and contain MW watermark IDs preventing duplication.\n" +
            "            This value is primary used after statistics reset or after switching to a new connector for the same migration.", DontShow = false)]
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
        /// This parameter and the three array parameters below use the management service's proxy
        /// types directly rather than DTO types, so callers must build those objects themselves.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Migration Speed stats.", DontShow = false)]
        public ManagementProxy.ManagementService.MigrationSpeedStats MigrationSpeedStats;

        [Parameter(Mandatory = false, HelpMessage = "Provides a direct lookup to assessment stats as array.\n" +
            "            This array is aimed to be exposed in the SOAP API.", DontShow = false)]
        public ManagementProxy.ManagementService.MigrationStatsInfo[] AssessmentStatsInfo;

        [Parameter(Mandatory = false, HelpMessage = "Provides a direct lookup to migration stats as array.\n" +
            "            This array is aimed to be exposed in the SOAP API.", DontShow = false)]
        public ManagementProxy.ManagementService.MigrationStatsInfo[] MigrationStatsInfos;

        [Parameter(Mandatory = false, HelpMessage = "Provides a direct lookup to performance stats as array.\n" +
            "            This array is aimed to be exposed in the SOAP API.", DontShow = false)]
        public ManagementProxy.ManagementService.PerfStatInfo[] PerfStatInfos;

        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n" +
            "            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public ManagementProxy.ManagementService.AccessLevel AccessLevel;

        /// <summary>
        /// Builds the request from bound parameters only, sends it, and outputs the single created
        /// entity; any exception from the cast, the call or Single propagates out of this method.
        /// </summary>
        protected override void InternalProcess()
        {
            var dto = new MailboxStatDTO();
            // BoundParameters separates an omitted parameter from one passed with its default
            // value. For example, -IsDeleted:$false binds IsDeleted and copies false, while
            // leaving it out skips the copy even though the field is also false.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id")) { dto.Id = this.Id; }
            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted")) { dto.IsDeleted = this.IsDeleted; }
            if (this.MyInvocation.BoundParameters.ContainsKey("CreateDate")) { dto.CreateDate = this.CreateDate; }
            if (this.MyInvocation.BoundParameters.ContainsKey("UpdateDate")) { dto.UpdateDate = this.UpdateDate; }
            // Because MailboxId is mandatory, this key is present on every normal invocation, so
            // this is the one assignment that always runs.
            if (this.MyInvocation.BoundParameters.ContainsKey("MailboxId")) { dto.MailboxId = this.MailboxId; }
            if (this.MyInvocation.BoundParameters.ContainsKey("CurrentlyImportedFolderName")) { dto.CurrentlyImportedFolderName = this.CurrentlyImportedFolderName; }
            if (this.MyInvocation.BoundParameters.ContainsKey("CurrentlyExportedFolderName")) { dto.CurrentlyExportedFolderName = this.CurrentlyExportedFolderName; }
            if (this.MyInvocation.BoundParameters.ContainsKey("LastStartDate")) { dto.LastStartDate = this.LastStartDate; }
            if (this.MyInvocation.BoundParameters.ContainsKey("LastCompleteDate")) { dto.LastCompleteDate = this.LastCompleteDate; }
            if (this.MyInvocation.BoundParameters.ContainsKey("LastAssessmentCompleteDate")) { dto.LastAssessmentCompleteDate = this.LastAssessmentCompleteDate; }
            if (this.MyInvocation.BoundParameters.ContainsKey("RemainingTransferSize")) { dto.RemainingTransferSize = this.RemainingTransferSize; }
            if (this.MyInvocation.BoundParameters.ContainsKey("DestinationImportSuccessSize")) { dto.DestinationImportSuccessSize = this.DestinationImportSuccessSize; }
            if (this.MyInvocation.BoundParameters.ContainsKey("DestinationImportSuccessCount")) { dto.DestinationImportSuccessCount = this.DestinationImportSuccessCount; }
            if (this.MyInvocation.BoundParameters.ContainsKey("ExportDuration")) { dto.ExportDuration = this.ExportDuration; }
            if (this.MyInvocation.BoundParameters.ContainsKey("WaitExportDuration")) { dto.WaitExportDuration = this.WaitExportDuration; }
            if (this.MyInvocation.BoundParameters.ContainsKey("ImportDuration")) { dto.ImportDuration = this.ImportDuration; }
            if (this.MyInvocation.BoundParameters.ContainsKey("WaitImportDuration")) { dto.WaitImportDuration = this.WaitImportDuration; }
            if (this.MyInvocation.BoundParameters.ContainsKey("MailboxSize")) { dto.MailboxSize = this.MailboxSize; }
            if (this.MyInvocation.BoundParameters.ContainsKey("MigrationSpeedStats")) { dto.MigrationSpeedStats = this.MigrationSpeedStats; }
            // The parameter is named AssessmentStatsInfo without a trailing s, unlike the two
            // arrays below, and the key string must match that field name exactly or the value is
            // silently never copied.
            if (this.MyInvocation.BoundParameters.ContainsKey("AssessmentStatsInfo")) { dto.AssessmentStatsInfo = this.AssessmentStatsInfo; }
            if (this.MyInvocation.BoundParameters.ContainsKey("MigrationStatsInfos")) { dto.MigrationStatsInfos = this.MigrationStatsInfos; }
            if (this.MyInvocation.BoundParameters.ContainsKey("PerfStatInfos")) { dto.PerfStatInfos = this.PerfStatInfos; }
            if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel")) { dto.AccessLevel = this.AccessLevel; }

            // A create call carries an array of entities, and here it always holds exactly one.
            var request = new ManagementProxy.ManagementService.CreateRequest();
            // The Ticket property comes from the base cmdlet and is copied onto the request
            // unchanged.
            request.Ticket = this.Ticket;
            // The explicit cast throws InvalidCastException if CreateInternalObject returns
            // anything other than a MailboxStat.
            request.Entities = new ManagementProxy.ManagementService.Entity[] { (ManagementProxy.ManagementService.MailboxStat)dto.CreateInternalObject() };

            // ExecuteRequest returns a general result that must be cast to CreateResponse; any
            // other response type throws InvalidCastException here.
            var response = (ManagementProxy.ManagementService.CreateResponse)ExecuteRequest(request);
            // Single throws InvalidOperationException if the response holds zero or more than one
            // entity. The as cast yields null rather than throwing when that entity is not a
            // MailboxStat, and the null is passed on to the DTO constructor.
            var entity = response.Entities.Single() as ManagementProxy.ManagementService.MailboxStat;
            // Passing true asks PowerShell to enumerate a collection, but the single DTO here is
            // written as one object.
            this.WriteObject(new MailboxStatDTO(entity), true);
        }
    }
}
