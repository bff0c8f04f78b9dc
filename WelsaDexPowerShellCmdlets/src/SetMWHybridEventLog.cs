using System;
using System.Management.Automation;
using ObteNix;
using MigrationProxy.WebApi;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents a hybrid event log.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "MW_HybridEventLog")]
    [System.ComponentModel.Description("Represents a hybrid event log.")]
    public class SetMWHybridEventLog : MWBaseCmdLet
    {
        /// <summary>
        /// The entities to update.
        /// </summary>
#pragma warning disable 1591
        [Parameter(Mandatory = true, HelpMessage = "The entities to update.", DontShow = false)]
#pragma warning restore 1591
        public HybridEventLog[] hybrideventlog;

        /// <summary>
        /// Status.
        /// </summary>
#pragma warning disable 1591
        [Parameter(Mandatory = false, HelpMessage = "Status.", DontShow = false)]
#pragma warning restore 1591
        public HybridEventStatus Status;

        /// <summary>
        /// True if the entity is built by a query containing only some columns.
        /// </summary>
#pragma warning disable 1591
        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.", DontShow = false)]
#pragma warning restore 1591
        public String AccessLevel;

        /// <summary>
        /// InternalProcess method.
        /// </summary>
        protected override void InternalProcess()
        {
            // Clone the objects because the updates shouldn't be kept locally unless the save responses succeed.
            hybrideventlog = hybrideventlog.CloneObject();

            // process all the properties that have been provided
            foreach (var entity in hybrideventlog)
            {
                // Only parameters the caller actually bound are copied onto the entities. The
                // Status enum has a default value, so checking the field itself could not tell
                // "not given" apart from that default.
                if (this.MyInvocation.BoundParameters.ContainsKey("Status"))
                {
                    entity.Status = this.Status;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    entity.AccessLevel = this.AccessLevel;
                }
            }

            // Prepare the save request.
            UpdateRequest request = new UpdateRequest();
            request.Ticket = this.Ticket;
            // The cloned copies are sent, so the objects the caller passed in stay unchanged
            // whether or not the update succeeds.
            request.Entities = hybrideventlog;

            // Execute the request.
            var response = (UpdateResponse)this.ExecuteRequest(request);
            // Passing true enumerates the returned collection, so each updated entity reaches the
            // pipeline as a separate object.
            this.WriteObject((Object)response.Entities, true);
        }
    }
}
