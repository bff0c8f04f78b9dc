/*
 * Updates existing CSV ingestion jobs. The given entities are passed through CloneObject, and only
 * the fields whose parameters were explicitly bound are overwritten on every resulting entity. All
 * of them are then sent in one UpdateRequest, and the entities the service returns are written to
 * the pipeline.
 */
using System;
using System.ComponentModel;
using System.Management.Automation;
using MigrationProxy.WebApi;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Set, "MW_CsvIngestionJob")]
    [Description("Represents a CSV Ingestion Job.")]
    public class SetMWCsvIngestionJob : MWBaseCmdLet
    {
        [Parameter(Mandatory = true, HelpMessage = "The entities to update.", DontShow = false)]
        public MigrationProxy.WebApi.CsvIngestionJob[] csvingestionjob;

        [Parameter(Mandatory = false, HelpMessage = "Status.", DontShow = false)]
        public MigrationProxy.WebApi.HybridStatus Status;

        /// <summary>
        /// CurrentRow, AssetId, WorkflowId and the two enums are value types that cannot be null.
        /// The BoundParameters checks below are the only way to tell "not given" apart from a
        /// default value.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Current row.", DontShow = false)]
        public int CurrentRow;

        [Parameter(Mandatory = false, HelpMessage = "Asset ID.", DontShow = false)]
        public System.Guid AssetId;

        [Parameter(Mandatory = false, HelpMessage = "Workflow ID.", DontShow = false)]
        public System.Guid WorkflowId;

        [Parameter(Mandatory = false, HelpMessage = "Hybrid csv import update mailboxes option.", DontShow = false)]
        public MigrationProxy.WebApi.HybridCsvImportUpdateMailboxesOption HybridCsvImportUpdateMailboxesOption;

        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.", DontShow = false)]
        public System.String AccessLevel;

        protected override void InternalProcess()
        {
            // The array is replaced by what CloneObject returns before any field is set, so the
            // assignments below act on those returned objects.
            this.csvingestionjob = WelsaDex.LinqUtils.CloneObject(this.csvingestionjob);

            // The same bound values are applied to every entity in the array.
            foreach (var csvingestionjob in this.csvingestionjob)
            {
                if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.Status)))
                {
                    csvingestionjob.Status = this.Status;
                }
                // Because presence is tested rather than value, -CurrentRow 0 sets 0, while
                // leaving the parameter out keeps each entity's own CurrentRow.
                if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.CurrentRow)))
                {
                    csvingestionjob.CurrentRow = this.CurrentRow;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.AssetId)))
                {
                    csvingestionjob.AssetId = this.AssetId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.WorkflowId)))
                {
                    csvingestionjob.WorkflowId = this.WorkflowId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.HybridCsvImportUpdateMailboxesOption)))
                {
                    csvingestionjob.HybridCsvImportUpdateMailboxesOption = this.HybridCsvImportUpdateMailboxesOption;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.AccessLevel)))
                {
                    csvingestionjob.AccessLevel = this.AccessLevel;
                }
            }

            // All entities go in a single request. The cast throws InvalidCastException if a
            // different response type comes back.
            var request = new UpdateRequest { Ticket = this.Ticket, Entities = this.csvingestionjob };
            var response = (UpdateResponse)this.ExecuteRequest(request);
            // Passing true writes each updated entity to the pipeline separately rather than as
            // one array.
            this.WriteObject(response.Entities, true);
        }
    }
}
