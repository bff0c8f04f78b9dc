/*
 * Creates one batch from the cmdlet's parameters, sends it to the management service and writes
 * the created batch to the pipeline. Only the parameters the caller actually bound are copied onto
 * a BatchDTO, so each omitted one keeps the DTO's own default instead of the field's zero value.
 * The DTO is turned into a Batch entity and wrapped in a CreateRequest that carries the Ticket
 * inherited from BTBaseCmdLet. That request goes through the inherited ExecuteRequest, and the
 * response must hold exactly one entity, which is wrapped back into a BatchDTO.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShell.DTOs.BT;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// The Cmdlet attribute exposes this class to PowerShell as Add-BT_Batch.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "BT_Batch")]
    [Description("Represents a batch in MigrationWiz.")]
    public class AddBTBatch : BTBaseCmdLet
    {
        #region Cmdlet Parameters

        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public Guid Id;

        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        public bool IsDeleted;

        /// <summary>
        /// This parameter is mandatory, so PowerShell demands a value before InternalProcess runs,
        /// and its BoundParameters check below always passes.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "Connector ID.")]
        public Guid ConnectorId;

        [Parameter(Mandatory = false, HelpMessage = "Endpoint ID.")]
        public Guid EndpointId;

        [Parameter(Mandatory = false, HelpMessage = "Create date.")]
        public DateTime CreateDate;

        [Parameter(Mandatory = false, HelpMessage = "Update date.")]
        public DateTime UpdateDate;

        [Parameter(Mandatory = false, HelpMessage = "Last viewed event log date.")]
        public DateTime LastViewedEventLogDate;

        /// <summary>
        /// Because the type is nullable, a caller can bind $null explicitly, and that null is then
        /// copied onto the DTO.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sync scheduled date.")]
        public Nullable<DateTime> SyncScheduledDate;

        [Parameter(Mandatory = false, HelpMessage = "Finalize scheduled date.")]
        public Nullable<DateTime> FinalizeScheduledDate;

        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        public Int32 Version;

        /// <summary>
        /// Name is mandatory, so it is always bound and always copied.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "Name.")]
        public string Name;

        [Parameter(Mandatory = false, HelpMessage = "Status.")]
        public HybridMigrationStatus Status;

        [Parameter(Mandatory = false, HelpMessage = "Status message.")]
        public string StatusMessage;

        [Parameter(Mandatory = false, HelpMessage = "The hybrid preferences.")]
        public HybridPreferences Preferences;

        [Parameter(Mandatory = false, HelpMessage = "The hybrid settings selected for syncing.")]
        public HybridSyncSettings SyncSettings;

        [Parameter(Mandatory = false, HelpMessage = "The hybrid settings selected for finalization.")]
        public HybridFinalizeSettings FinalizeSettings;

        [Parameter(Mandatory = false, HelpMessage = "Last successful Status.")]
        public HybridMigrationStatus LastSuccessfulStatus;

        [Parameter(Mandatory = false, HelpMessage = "The flag to indicate if MRS batch is created or not with the specified endpoint.")]
        public bool IsMRSBatchCreated;

        [Parameter(Mandatory = false, HelpMessage = @"The access level of this entity.  This is read-write if the entity can be used during an update,
            and is read-only if the entity is not valid to use for an update.")]
        public AccessLevel AccessLevel;

        #endregion Cmdlet Parameters

        #region Overriden Methods

        protected override void InternalProcess()
        {
            // The DTO starts with its own defaults, and each bound parameter below overwrites one
            // of them.
            var mappedObject = new BatchDTO();
            // BoundParameters is keyed by the parameter-name strings, and each key must match its
            // field's name exactly or that value is never copied. For example, -IsDeleted:$false
            // is bound and copied as false, while omitting it leaves the DTO's IsDeleted
            // untouched, even though the field holds false in both cases.
            if (MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                mappedObject.Id = this.Id;
            }
            if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                mappedObject.IsDeleted = this.IsDeleted;
            }
            if (MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
            {
                mappedObject.ConnectorId = this.ConnectorId;
            }
            if (MyInvocation.BoundParameters.ContainsKey("EndpointId"))
            {
                mappedObject.EndpointId = this.EndpointId;
            }
            if (MyInvocation.BoundParameters.ContainsKey("CreateDate"))
            {
                mappedObject.CreateDate = this.CreateDate;
            }
            if (MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
            {
                mappedObject.UpdateDate = this.UpdateDate;
            }
            if (MyInvocation.BoundParameters.ContainsKey("LastViewedEventLogDate"))
            {
                mappedObject.LastViewedEventLogDate = this.LastViewedEventLogDate;
            }
            if (MyInvocation.BoundParameters.ContainsKey("SyncScheduledDate"))
            {
                mappedObject.SyncScheduledDate = this.SyncScheduledDate;
            }
            if (MyInvocation.BoundParameters.ContainsKey("FinalizeScheduledDate"))
            {
                mappedObject.FinalizeScheduledDate = this.FinalizeScheduledDate;
            }
            if (MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                mappedObject.Version = this.Version;
            }
            if (MyInvocation.BoundParameters.ContainsKey("Name"))
            {
                mappedObject.Name = this.Name;
            }
            if (MyInvocation.BoundParameters.ContainsKey("Status"))
            {
                mappedObject.Status = this.Status;
            }
            if (MyInvocation.BoundParameters.ContainsKey("StatusMessage"))
            {
                mappedObject.StatusMessage = this.StatusMessage;
            }
            if (MyInvocation.BoundParameters.ContainsKey("Preferences"))
            {
                mappedObject.Preferences = this.Preferences;
            }
            if (MyInvocation.BoundParameters.ContainsKey("SyncSettings"))
            {
                mappedObject.SyncSettings = this.SyncSettings;
            }
            if (MyInvocation.BoundParameters.ContainsKey("FinalizeSettings"))
            {
                mappedObject.FinalizeSettings = this.FinalizeSettings;
            }
            if (MyInvocation.BoundParameters.ContainsKey("LastSuccessfulStatus"))
            {
                mappedObject.LastSuccessfulStatus = this.LastSuccessfulStatus;
            }
            if (MyInvocation.BoundParameters.ContainsKey("IsMRSBatchCreated"))
            {
                mappedObject.IsMRSBatchCreated = this.IsMRSBatchCreated;
            }
            if (MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
            {
                mappedObject.AccessLevel = this.AccessLevel;
            }

            // The request is authorized with the Ticket taken from the base cmdlet.
            var request = new CreateRequest();
            request.Ticket = this.Ticket;
            // The array holds exactly one entity, and the cast throws InvalidCastException if
            // CreateInternalObject does not return a Batch.
            request.Entities = new Entity[] { (Batch)mappedObject.CreateInternalObject() };
            // The cast assumes ExecuteRequest returns a CreateResponse for a CreateRequest, and
            // any other response type throws InvalidCastException.
            var response = (CreateResponse)this.ExecuteRequest(request);
            // Single throws InvalidOperationException if the response holds zero entities or more
            // than one, and "as Batch" gives null for a non-Batch entity.
            var createdEntity = response.Entities.Single() as Batch;
            // Passing true asks PowerShell to enumerate the object if it is a collection, while a
            // single non-collection object is written as it is.
            this.WriteObject(new BatchDTO(createdEntity), true);
        }

        #endregion Overriden Methods

    }
}
