/*
 * Applies the values of bound parameters to each Batch passed in and sends every entity in one
 * update request. The cmdlet works on LinqUtils.CloneObject's result in place of the bound array.
 * Each entity then receives only the fields whose parameters were named on the command line. The
 * entities returned in the UpdateResponse are then written to the pipeline one by one.
 */
using System;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using MigrationProxy.WebApi;
using System.ComponentModel;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents a batch.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "MW_Batch")]
    [Description("Represents a batch.")]
    public class SetMWBatch : MWBaseCmdLet
    {
        /// <summary>
        /// The entities to update.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "The entities to update.", DontShow = false)]
        public Batch[] batch;

        /// <summary>
        /// Connector ID
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Connector ID.", DontShow = false)]
        public Guid ConnectorId;

        /// <summary>
        /// Endpoint ID
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Endpoint ID.", DontShow = false)]
        public Guid EndpointId;

        /// <summary>
        /// Last viewed event log date
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Last viewed event log date.", DontShow = false)]
        public DateTime LastViewedEventLogDate;

        /// <summary>
        /// Sync scheduled date
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sync scheduled date.", DontShow = false)]
        public DateTime? SyncScheduledDate;

        /// <summary>
        /// Finalize scheduled date
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Finalize scheduled date.", DontShow = false)]
        public DateTime? FinalizeScheduledDate;

        /// <summary>
        /// Name
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Name.", DontShow = false)]
        public string Name;

        /// <summary>
        /// The hybrid preferences.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The hybrid preferences.", DontShow = false)]
        public HybridPreferences Preferences;

        /// <summary>
        /// The settings selected for syncing.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The settings selected for syncing.", DontShow = false)]
        public HybridSyncSettings SyncSettings;

        /// <summary>
        /// The settings selected for finalization.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The settings selected for finalization.", DontShow = false)]
        public HybridFinalizeSettings FinalizeSettings;

        /// <summary>
        /// IsMRSBatchCreated
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The flag to indicate if MRS batch is created or not with the specified endpoint.", DontShow = false)]
        public Boolean IsMRSBatchCreated;

        /// <summary>
        /// True if the entity is built by a query containing only some columns.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.", DontShow = false)]
        public string AccessLevel;

        /// <summary>
        /// A field is copied only when its parameter is in BoundParameters. This matters for
        /// value-type parameters such as ConnectorId: if it were left unbound, copying it would
        /// write Guid.Empty over the entity's value.
        /// </summary>
        protected override void InternalProcess()
        {
            // The loop and the request both use the array returned here, not the one that was
            // bound.
            this.batch = LinqUtils.CloneObject(this.batch);
            // Every entity gets the same values, so one call can change a field across many
            // batches at once.
            foreach (var entity in this.batch)
            {
                if (this.MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
                {
                    entity.ConnectorId = this.ConnectorId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("EndpointId"))
                {
                    entity.EndpointId = this.EndpointId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("LastViewedEventLogDate"))
                {
                    entity.LastViewedEventLogDate = this.LastViewedEventLogDate;
                }

                // SyncScheduledDate is nullable, and a bound null is written to the entity as
                // null.
                if (this.MyInvocation.BoundParameters.ContainsKey("SyncScheduledDate"))
                {
                    entity.SyncScheduledDate = this.SyncScheduledDate;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("FinalizeScheduledDate"))
                {
                    // Same nullable rule as SyncScheduledDate.
                    entity.FinalizeScheduledDate = this.FinalizeScheduledDate;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Name"))
                {
                    entity.Name = this.Name;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Preferences"))
                {
                    entity.Preferences = this.Preferences;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("SyncSettings"))
                {
                    entity.SyncSettings = this.SyncSettings;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("FinalizeSettings"))
                {
                    entity.FinalizeSettings = this.FinalizeSettings;
                }

                // The check is on binding, so -IsMRSBatchCreated:$false is written as false and
                // not skipped.
                if (this.MyInvocation.BoundParameters.ContainsKey("IsMRSBatchCreated"))
                {
                    entity.IsMRSBatchCreated = this.IsMRSBatchCreated;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    // AccessLevel is copied as given, with no check on its value.
                    entity.AccessLevel = this.AccessLevel;
                }
            }

            // Every entity goes into one request, not one request per entity.
            var request = new UpdateRequest()
            {
                Ticket = this.Ticket,
                Entities = this.batch
            };
            // A direct cast, so a response of any other type throws here and nothing is written.
            var response = (UpdateResponse)this.ExecuteRequest(request);
            // With enumerateCollection set, each returned entity becomes its own pipeline object
            // rather than one array.
            WriteObject(response.Entities, enumerateCollection: true);
        }
    }
}
