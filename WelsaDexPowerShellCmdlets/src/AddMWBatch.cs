#pragma warning disable 1591

namespace WelsaDex.Powershell.Cmdlets
{
    using System;
    using System.Management.Automation;
    using System.ComponentModel;

    /// <summary>
    ///<para type="synopsis">Add MW_Batch.</para>
    ///<para type="description">Represents a batch.</para>
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "MW_Batch")]
    [Description("Represents a batch.")]
    public class AddMWBatch : MWBaseCmdLet
    {
        /// <summary>
        ///<para type="description">ID.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public Guid Id = Guid.Empty;

        /// <summary>
        ///<para type="description">Connector ID.</para>
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "Connector ID.")]
        public Guid ConnectorId = Guid.Empty;

        /// <summary>
        ///<para type="description">Endpoint ID.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Endpoint ID.")]
        public Guid EndpointId;

        /// <summary>
        ///<para type="description">Create date.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Create date.")]
        public DateTime CreateDate;

        /// <summary>
        ///<para type="description">Update date.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Update date.")]
        public DateTime UpdateDate;

        /// <summary>
        ///<para type="description">Last viewed event log date.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Last viewed event log date.")]
        public DateTime LastViewedEventLogDate;

        /// <summary>
        ///<para type="description">Sync scheduled date.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sync scheduled date.")]
        public DateTime? SyncScheduledDate;

        /// <summary>
        ///<para type="description">Finalize scheduled date.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Finalize scheduled date.")]
        public DateTime? FinalizeScheduledDate;

        /// <summary>
        ///<para type="description">Version.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        public int Version;

        /// <summary>
        ///<para type="description">Name.</para>
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "Name.")]
        public string Name;

        /// <summary>
        ///<para type="description">Status.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Status.")]
        public MigrationProxy.WebApi.HybridMigrationStatus Status;

        /// <summary>
        ///<para type="description">Status message.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Status message.")]
        public string StatusMessage;

        /// <summary>
        ///<para type="description">The hybrid preferences.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The hybrid preferences.")]
        public MigrationProxy.WebApi.HybridPreferences Preferences;

        /// <summary>
        ///<para type="description">The settings selected for syncing.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The settings selected for syncing.")]
        public MigrationProxy.WebApi.HybridSyncSettings SyncSettings;

        /// <summary>
        ///<para type="description">The settings selected for finalization.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The settings selected for finalization.")]
        public MigrationProxy.WebApi.HybridFinalizeSettings FinalizeSettings;

        /// <summary>
        ///<para type="description">Status.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Status.")]
        public MigrationProxy.WebApi.HybridMigrationStatus LastSuccessfulStatus;

        /// <summary>
        ///<para type="description">The flag to indicate if MRS batch is created or not with the specified endpoint.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The flag to indicate if MRS batch is created or not with the specified endpoint.")]
        public bool IsMRSBatchCreated;

        /// <summary>
        ///<para type="description">True if the entity is built by a query containing only some columns.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.")]
        public string AccessLevel;


        /// <summary>
        ///<para type="synopsis">Cmdlet Internal Process</para>
        /// </summary>
        protected override void InternalProcess()
        {
            // Every field is copied unconditionally, unlike the update cmdlet. Parameters the user
            // left out are therefore sent with their defaults: Guid.Empty for Id and EndpointId,
            // DateTime.MinValue for the non-nullable dates, 0 for Version, false for
            // IsMRSBatchCreated and the first value of each status enum. Only SyncScheduledDate,
            // FinalizeScheduledDate and the reference-typed fields stay null.
            var entity = new MigrationProxy.WebApi.Batch();
            // Id defaults to Guid.Empty when not supplied. Whether the service then assigns one is
            // decided by the service.
            entity.Id = this.Id;
            // ConnectorId is mandatory, so its Guid.Empty initializer only applies if binding were
            // bypassed. The same holds for Name, which is mandatory and so always set.
            entity.ConnectorId = this.ConnectorId;
            entity.EndpointId = this.EndpointId;
            entity.CreateDate = this.CreateDate;
            entity.UpdateDate = this.UpdateDate;
            entity.LastViewedEventLogDate = this.LastViewedEventLogDate;
            entity.SyncScheduledDate = this.SyncScheduledDate;
            entity.FinalizeScheduledDate = this.FinalizeScheduledDate;
            entity.Version = this.Version;
            entity.Name = this.Name;
            entity.Status = this.Status;
            entity.StatusMessage = this.StatusMessage;
            entity.Preferences = this.Preferences;
            entity.SyncSettings = this.SyncSettings;
            entity.FinalizeSettings = this.FinalizeSettings;
            entity.LastSuccessfulStatus = this.LastSuccessfulStatus;
            entity.IsMRSBatchCreated = this.IsMRSBatchCreated;
            entity.AccessLevel = this.AccessLevel;

            var request = new MigrationProxy.WebApi.CreateRequest
            {
                Ticket = this.Ticket
            };

            // The request carries exactly one entity, wrapped in the base Entity array type.
            request.Entities = new MigrationProxy.WebApi.Entity[] { entity };
            var response = (MigrationProxy.WebApi.CreateResponse) this.ExecuteRequest(request);
            // The true argument enumerates the returned array, so the created batch is written as
            // its own object.
            this.WriteObject(response.Entities, true);
        }
    }
}
