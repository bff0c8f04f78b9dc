/*
 * Updates a set of batches. Each input DTO is cloned, every parameter the caller bound is written
 * onto each clone, and all of them are converted to service entities and sent together in one
 * update request. The entities the service returns are wrapped back in DTOs and written to the
 * pipeline one by one. A parameter that is not bound leaves that property as it arrived on each
 * DTO, so a call changes only the properties named on the command line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
	[Cmdlet(VerbsCommon.Set, "BT_Batch")]
	[Description("Represents a batch in MigrationWiz.")]
	public class SetBTBatch: BTBaseCmdLet
	{
        /// <summary>
        /// This array is mandatory in both parameter sets. The values in the remaining parameters
        /// are applied the same way to every batch in it.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public WelsaDex.PowerShell.DTOs.BT.BatchDTO[] batch;

		[Parameter(Mandatory = false , HelpMessage = "Is deleted.")]
		public bool IsDeleted;
        
		[Parameter(Mandatory = false , HelpMessage = "Connector ID.")]
		public Guid ConnectorId;
        
		[Parameter(Mandatory = false , HelpMessage = "Endpoint ID.")]
		public Guid EndpointId;
        
		[Parameter(Mandatory = false , HelpMessage = "Last viewed event log date.")]
		public DateTime LastViewedEventLogDate;
        
		/// <summary>
		/// SyncScheduledDate and FinalizeScheduledDate are nullable. Passing $null explicitly sets
		/// the date to null on every batch, while omitting the parameter leaves each batch's date
		/// alone.
		/// </summary>
		[Parameter(Mandatory = false , HelpMessage = "Sync scheduled date.")]
		public DateTime? SyncScheduledDate;
        
		[Parameter(Mandatory = false , HelpMessage = "Finalize scheduled date.")]
		public DateTime? FinalizeScheduledDate;
        
		[Parameter(Mandatory = false , HelpMessage = "Name.")]
		public string Name;
        
		[Parameter(Mandatory = false , HelpMessage = "Status.")]
		public ManagementProxy.ManagementService.HybridMigrationStatus Status;
        
		[Parameter(Mandatory = false , HelpMessage = "Status message.")]
		public string StatusMessage;
        
		[Parameter(Mandatory = false , HelpMessage = "The hybrid preferences.")]
		public ManagementProxy.ManagementService.HybridPreferences Preferences;
        
		[Parameter(Mandatory = false , HelpMessage = "The hybrid settings selected for syncing.")]
		public ManagementProxy.ManagementService.HybridSyncSettings SyncSettings;
        
		[Parameter(Mandatory = false , HelpMessage = "The hybrid settings selected for finalization.")]
		public ManagementProxy.ManagementService.HybridFinalizeSettings FinalizeSettings;
        
		[Parameter(Mandatory = false , HelpMessage = "Last successful Status.")]
		public ManagementProxy.ManagementService.HybridMigrationStatus LastSuccessfulStatus;
        
		/// <summary>
		/// Like IsDeleted, this bool is applied only when bound, so -IsMRSBatchCreated:$false
		/// overwrites the value but omitting it does not.
		/// </summary>
		[Parameter(Mandatory = false , HelpMessage = "The flag to indicate if MRS batch is created or not with the specified endpoint.")]
		public bool IsMRSBatchCreated;
        
		[Parameter(Mandatory = false , HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.")]
		public ManagementProxy.ManagementService.AccessLevel AccessLevel;
        
		protected override void InternalProcess()
		{
			// Need to clone the BT.BatchDTO[] The actual input objects causes the update to fail
            this.batch = WelsaDex.LinqUtils.CloneObject<WelsaDex.PowerShell.DTOs.BT.BatchDTO[]>(this.batch);
			List<ManagementProxy.ManagementService.Batch> internalEntities = new List<ManagementProxy.ManagementService.Batch>();
			
			foreach(WelsaDex.PowerShell.DTOs.BT.BatchDTO entity_local in this.batch)
			{
				// Each check is repeated inside the loop for every batch. With three input batches
				// and -Name given, all three get the same Name.
				if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
				{
					entity_local.IsDeleted = this.IsDeleted;
				}
            
				if (this.MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
				{
					entity_local.ConnectorId = this.ConnectorId;
				}
            
				if (this.MyInvocation.BoundParameters.ContainsKey("EndpointId"))
				{
					entity_local.EndpointId = this.EndpointId;
				}
            
				if (this.MyInvocation.BoundParameters.ContainsKey("LastViewedEventLogDate"))
				{
					entity_local.LastViewedEventLogDate = this.LastViewedEventLogDate;
				}
            
				if (this.MyInvocation.BoundParameters.ContainsKey("SyncScheduledDate"))
				{
					entity_local.SyncScheduledDate = this.SyncScheduledDate;
				}
            
				if (this.MyInvocation.BoundParameters.ContainsKey("FinalizeScheduledDate"))
				{
					entity_local.FinalizeScheduledDate = this.FinalizeScheduledDate;
				}
            
				if (this.MyInvocation.BoundParameters.ContainsKey("Name"))
				{
					entity_local.Name = this.Name;
				}
            
				if (this.MyInvocation.BoundParameters.ContainsKey("Status"))
				{
					entity_local.Status = this.Status;
				}
            
				if (this.MyInvocation.BoundParameters.ContainsKey("StatusMessage"))
				{
					entity_local.StatusMessage = this.StatusMessage;
				}
            
				if (this.MyInvocation.BoundParameters.ContainsKey("Preferences"))
				{
					entity_local.Preferences = this.Preferences;
				}
            
				if (this.MyInvocation.BoundParameters.ContainsKey("SyncSettings"))
				{
					entity_local.SyncSettings = this.SyncSettings;
				}
            
				if (this.MyInvocation.BoundParameters.ContainsKey("FinalizeSettings"))
				{
					entity_local.FinalizeSettings = this.FinalizeSettings;
				}
            
				if (this.MyInvocation.BoundParameters.ContainsKey("LastSuccessfulStatus"))
				{
					entity_local.LastSuccessfulStatus = this.LastSuccessfulStatus;
				}
            
				if (this.MyInvocation.BoundParameters.ContainsKey("IsMRSBatchCreated"))
				{
					entity_local.IsMRSBatchCreated = this.IsMRSBatchCreated;
				}
            
				if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
				{
					entity_local.AccessLevel = this.AccessLevel;
				}
            
				// The cast assumes CreateInternalObject yields a Batch. Entities are added in
				// input order, so the request keeps the order of the input array.
				internalEntities.Add((ManagementProxy.ManagementService.Batch)entity_local.CreateInternalObject());
			}

			// Perform the update to Migration Service
			var updateRequest = new ManagementProxy.ManagementService.UpdateRequest() {
				Ticket = this.Ticket,
				Entities = internalEntities.ToArray()
			};
			
			// All batches go in one request. If the response is not an UpdateResponse, the cast
			// throws InvalidCastException and nothing is written.
			var result = (ManagementProxy.ManagementService.UpdateResponse)ExecuteRequest(updateRequest);
			
			// Loop through the updated entities and add to the return result
			var results = new List<WelsaDex.PowerShell.DTOs.BT.BatchDTO> ();
			// The results come from the response, not from the local clones, so they show the
			// values the service holds after the update. An entity that is not a Batch makes the
			// cast throw.
			foreach (ManagementProxy.ManagementService.Entity entity_file in result.Entities)
			{
				results.Add(new WelsaDex.PowerShell.DTOs.BT.BatchDTO((ManagementProxy.ManagementService.Batch)entity_file));
			}
			
			// Passing true enumerates the array, so each DTO reaches the pipeline as a separate
			// object. An empty response writes nothing.
			WriteObject(results.ToArray(), true);
		}
	}	
}
