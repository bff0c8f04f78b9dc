/*
 * Updates csv upload jobs that the caller passes in. The array is first replaced with the result
 * of LinqUtils.CloneObject. Only the properties whose parameters were bound are then overwritten
 * on each entity. All entities go out in one update request with the session ticket, and the
 * entities from the update response are written to the pipeline.
 */
using System;
using System.Management.Automation;
using System.ComponentModel;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Set, "MW_CsvUploadJob")]
    [Description("Represents a csv upload job, and one hybrid project may contain one csv upload job.")]
    public class SetMWCsvUploadJob : WelsaDex.Powershell.Cmdlets.MWBaseCmdLet
    {

        /// <summary>
        /// These entities carry the Ids and values sent to the server; the optional parameters
        /// below only change selected properties on them.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "The entities to update.")]
        public MigrationProxy.WebApi.CsvUploadJob[] csvuploadjob;

        #region Property attribute
        /// <summary>
        /// These fields have no initializers and are applied only when bound, so their default
        /// values never reach an entity unless the caller passes them explicitly.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Connector ID.")]
        public System.Guid ConnectorId;

        [Parameter(Mandatory = false, HelpMessage = "Status.")]
        public MigrationProxy.WebApi.HybridStatus Status;

        [Parameter(Mandatory = false, HelpMessage = "Asset ID.")]
        public System.Guid AssetId;

        [Parameter(Mandatory = false, HelpMessage = "Csv upload filename.")]
        public System.String FileName;

        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.")]
        public System.String AccessLevel;

        #endregion

        /// <summary>
        /// The processing logic for this cmdlet.
        /// </summary>
        protected override void InternalProcess()
        {
            // The parameter is reassigned to CloneObject's result before the loop, so the
            // assignments below act on that result.
            csvuploadjob = WelsaDex.LinqUtils.CloneObject<MigrationProxy.WebApi.CsvUploadJob[]>(csvuploadjob);

            foreach (var entity in csvuploadjob)
            {
                // The BoundParameters check separates an omitted parameter from an explicit
                // default. Passing -ConnectorId with Guid.Empty overwrites the value, while
                // omitting it keeps the entity's existing one.
                if (MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
                    entity.ConnectorId = this.ConnectorId;

                if (MyInvocation.BoundParameters.ContainsKey("Status"))
                    entity.Status = this.Status;

                if (MyInvocation.BoundParameters.ContainsKey("AssetId"))
                    entity.AssetId = this.AssetId;

                if (MyInvocation.BoundParameters.ContainsKey("FileName"))
                    entity.FileName = this.FileName;

                if (MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                    entity.AccessLevel = this.AccessLevel;

            }

            var updateRequest = new MigrationProxy.WebApi.UpdateRequest();
            updateRequest.Ticket = this.Ticket;
            // Every entity, changed or not, is sent in the same single request.
            updateRequest.Entities = csvuploadjob;
            // The direct cast throws if the response is not an UpdateResponse; passing true writes
            // each returned entity as a separate pipeline object.
            var response = (MigrationProxy.WebApi.UpdateResponse)this.ExecuteRequest(updateRequest);
            WriteObject(response.Entities, true);
        }
    }
}
