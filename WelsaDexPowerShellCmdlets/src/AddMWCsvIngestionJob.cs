/*
 * Builds one CsvIngestionJob entity from the cmdlet's parameters and sends it to the service in a
 * CreateRequest that carries the caller's Ticket. InternalProcess copies every parameter field
 * onto the entity and executes the request through the base class. It then writes the entities the
 * service returns to the pipeline.
 */
using System;
using System.Management.Automation;
using System.Management.Automation.Host;
using System.Security.Cryptography;
using System.Web;

using MigrationProxy.WebApi;

using ObteNix;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Add, "MW_CsvIngestionJob")]
    [System.ComponentModel.Description(@"Represents a CSV Ingestion Job.")]
    public class AddMWCsvIngestionJob : MWBaseCmdLet
    {
        /// <summary>
        /// Left at Guid.Empty when not supplied, and sent as that value.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = @"ID.")]
        public System.Guid Id = System.Guid.Empty;
        [Parameter(Mandatory = true, HelpMessage = @"Connector ID.")]
        public System.Guid ConnectorId = System.Guid.Empty;
        /// <summary>
        /// Optional value-type fields hold their type's default when not supplied, and that default
        /// is sent. This covers Status, CurrentRow, the dates and Version, so an unsupplied date
        /// goes out as DateTime.MinValue and an unsupplied count as 0.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = @"Status.")]
        public HybridStatus Status;
        [Parameter(Mandatory = false, HelpMessage = @"Current row.")]
        public System.Int32 CurrentRow;
        [Parameter(Mandatory = true, HelpMessage = @"Asset ID.")]
        public System.Guid AssetId = System.Guid.Empty;
        [Parameter(Mandatory = true, HelpMessage = @"Workflow ID.")]
        public System.Guid WorkflowId = System.Guid.Empty;
        [Parameter(Mandatory = false, HelpMessage = @"Create date.")]
        public System.DateTime CreateDate;
        [Parameter(Mandatory = false, HelpMessage = @"Update date.")]
        public System.DateTime UpdateDate;
        [Parameter(Mandatory = false, HelpMessage = @"Version.")]
        public System.Int32 Version;
        [Parameter(Mandatory = false, HelpMessage = @"Hybrid csv import update mailboxes option.")]
        public HybridCsvImportUpdateMailboxesOption HybridCsvImportUpdateMailboxesOption;
        [Parameter(Mandatory = false, HelpMessage = @"True if the entity is built by a query containing only some columns.")]
        public string AccessLevel;

        protected override void InternalProcess()
        {
            // Each field is copied whether or not the caller bound it, unlike the Set cmdlet,
            // which checks BoundParameters first.
            CsvIngestionJob csvIngestionJob = new CsvIngestionJob();
            csvIngestionJob.Id = this.Id;
            csvIngestionJob.ConnectorId = this.ConnectorId;
            csvIngestionJob.Status = this.Status;
            csvIngestionJob.CurrentRow = this.CurrentRow;
            csvIngestionJob.AssetId = this.AssetId;
            csvIngestionJob.WorkflowId = this.WorkflowId;
            csvIngestionJob.CreateDate = this.CreateDate;
            csvIngestionJob.UpdateDate = this.UpdateDate;
            csvIngestionJob.Version = this.Version;
            csvIngestionJob.HybridCsvImportUpdateMailboxesOption = this.HybridCsvImportUpdateMailboxesOption;
            csvIngestionJob.AccessLevel = this.AccessLevel;
            // The entity goes in a one-element array, so one call creates one job.
            CreateRequest createRequest = new CreateRequest()
            {
                Ticket = this.Ticket,
                Entities = new Entity[] { csvIngestionJob }
            };
            CreateResponse createResponse = (CreateResponse)this.ExecuteRequest(createRequest);
            // Passing true enumerates the returned array, so each entity reaches the pipeline as
            // its own object.
            WriteObject(createResponse.Entities, true);
        }
    }
}
