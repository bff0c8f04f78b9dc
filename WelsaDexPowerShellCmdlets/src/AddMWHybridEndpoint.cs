/*
 * Builds one hybrid endpoint entity from the cmdlet's parameters and wraps it in a create request
 * that carries the session ticket. It sends the request through the base class's ExecuteRequest
 * and writes the entities from the create response to the pipeline. Every property is copied
 * whether or not its parameter was bound, so any omitted optional parameter is sent with its
 * default value.
 */
using System;
using System.Management.Automation;
using System.ComponentModel;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Add, "MW_HybridEndpoint")]
    [Description("Represents a hybrid endpoint which generated from exchange power shell, and one hybrid project may contain multiple endpoints.")]
    public class AddMWHybridEndpoint : WelsaDex.Powershell.Cmdlets.MWBaseCmdLet
    {
        /// <summary>
        /// Defaults to Guid.Empty when the caller omits it, and that value is sent as the entity's
        /// Id.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public System.Guid Id = System.Guid.Empty;

        [Parameter(Mandatory = true, HelpMessage = "Connector ID.")]
        public System.Guid ConnectorId = System.Guid.Empty;

        /// <summary>
        /// When omitted, this holds default(DateTime), which is DateTime.MinValue, and that value
        /// is sent unchanged; the same holds for UpdateDate below.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Create date.")]
        public System.DateTime CreateDate;

        [Parameter(Mandatory = false, HelpMessage = "Update date.")]
        public System.DateTime UpdateDate;

        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        public System.Int32 Version;

        [Parameter(Mandatory = true, HelpMessage = "Hybrid endpoint name.")]
        public System.String Name;

        [Parameter(Mandatory = true, HelpMessage = "Hybrid endpoint server address.")]
        public System.String ServerAddress;

        [Parameter(Mandatory = true, HelpMessage = "Whether the Hybrid endpoint is hidden.")]
        public System.Boolean IsHidden;

        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.")]
        public System.String AccessLevel;

        /// <summary>
        /// The processing logic for this cmdlet.
        /// </summary>
        protected override void InternalProcess()
        {
            // Parameters are copied field by field with no BoundParameters check, so an omitted
            // Version is sent as 0 and an omitted AccessLevel as null.
            var entity = new MigrationProxy.WebApi.HybridEndpoint();
            entity.Id = this.Id;
            entity.ConnectorId = this.ConnectorId;
            entity.CreateDate = this.CreateDate;
            entity.UpdateDate = this.UpdateDate;
            entity.Version = this.Version;
            entity.Name = this.Name;
            entity.ServerAddress = this.ServerAddress;
            entity.IsHidden = this.IsHidden;
            entity.AccessLevel = this.AccessLevel;

            var createRequest = new MigrationProxy.WebApi.CreateRequest();
            createRequest.Ticket = this.Ticket;

            // The create request carries a single-element array, so one call creates exactly one
            // endpoint.
            createRequest.Entities = new MigrationProxy.WebApi.Entity[] { entity };
            // The direct cast throws InvalidCastException if ExecuteRequest returns anything other
            // than a CreateResponse.
            var response = (MigrationProxy.WebApi.CreateResponse)this.ExecuteRequest(createRequest);
            // Passing true enumerates the array, so each created entity reaches the pipeline as a
            // separate object.
            WriteObject(response.Entities, true);
        }
    }
}
