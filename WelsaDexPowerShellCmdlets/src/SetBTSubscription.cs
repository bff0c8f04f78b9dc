/*
 * Implements Set-BT_Subscription, which applies the same parameter values to a batch of
 * SubscriptionDTO objects and updates them through the management service. InternalProcess first
 * clones the input array, then writes each bound parameter onto every cloned item. It converts
 * each item with CreateInternalObject and sends them all in one UpdateRequest. Each entity in the
 * UpdateResponse is wrapped back into a SubscriptionDTO, and the resulting array is written to the
 * pipeline one element at a time.
 */
using WelsaDex.PowerShell.Commands;
using WelsaDex.PowerShell.DTOs.BT;
using WelsaDex.PowerShellCore;
using ManagementProxy.ManagementService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
	/// <summary>
	/// Subscription entity class for storing a single subscription.
    ///             Used for reoccurring billing.
	/// </summary>	
	[Cmdlet(VerbsCommon.Set, "BT_Subscription")]
	[System.ComponentModel.Description(@"Subscription entity class for storing a single subscription.
            Used for reoccurring billing.")]
	public class SetBTSubscription : BTBaseCmdLet
	{
		#region Parameters

		/// <summary>
		/// The DTOs to update, taken from the pipeline or by name. Only the parameters the caller
		/// binds change them; every other field is sent as it already is on each DTO.
		/// </summary>
		[Parameter(ParameterSetName = Constants.PARAMETERSET_ENVIRONMENT, Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
		[Parameter(ParameterSetName = Constants.PARAMETERSET_URL, Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
		public SubscriptionDTO[] subscription;

		[Parameter(Mandatory = false, HelpMessage = "ID.")]
		public Guid Id;

		[Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
		public bool IsDeleted;

		[Parameter(Mandatory = false, HelpMessage = "Gets or sets the create date.")]
		public DateTime Created;

		[Parameter(Mandatory = false, HelpMessage = "The update date.")]
		public DateTime Updated;

		[Parameter(Mandatory = false, HelpMessage = "The version.")]
		public int Version;

		[Parameter(Mandatory = false, HelpMessage = "System user ID of the original creator.")]
		public Guid SystemUserId;

		[Parameter(Mandatory = false, HelpMessage = "The subscription renewal policy.")]
		public SubscriptionRenewalPolicy SubscriptionRenewalPolicy;

		[Parameter(Mandatory = false, HelpMessage = @"The access level of this entity.  This is read-write if the entity can be used during an update,
            and is read-only if the entity is not valid to use for an update.")]
		public AccessLevel AccessLevel;

		[Parameter(Mandatory = false, HelpMessage = "Reference entity id.")]
		public Guid ReferenceEntityId;

		[Parameter(Mandatory = false, DontShow = true, HelpMessage = "Entity reference id.")]
		[HideCmdletHelpDoc(true)]
		public Guid EntityReferenceId;

		[Parameter(Mandatory = false, HelpMessage = "Reference entity type.")]
		public SubscriptionEntityReferenceType ReferenceEntityType;

		[Parameter(Mandatory = false, DontShow = true, HelpMessage = "Subscription enttiy reference type.")]
		[HideCmdletHelpDoc(true)]
		public SubscriptionEntityReferenceType SubscriptionEntityReferenceType;

		#endregion

		protected override void InternalProcess()
		{
			// To avoid modify the input command's parameter, clone the item and modify the clone
			subscription = LinqUtils.CloneObject<SubscriptionDTO[]>(subscription);
			List<Subscription> convertedResults = new List<Subscription>();

			// Bound parameters apply to every item in the batch. For example, passing three
			// subscriptions with -Id sets all three to that same Id, and passing -IsDeleted $true
			// marks all three.
			foreach (SubscriptionDTO item in subscription)
			{
				#region DTO and DataSource

				//Optional parameter, apply the setting only if the user specified the setting
				if (MyInvocation.BoundParameters.ContainsKey(Constants.PARAMETER_ID))
				{
					item.Id = Id;
				}
				if (MyInvocation.BoundParameters.ContainsKey(Constants.PARAMETER_ISDELETED))
				{
					item.IsDeleted = IsDeleted;
				}
				if (MyInvocation.BoundParameters.ContainsKey(Constants.PARAMETER_CREATED))
				{
					item.Created = Created;
				}
				if (MyInvocation.BoundParameters.ContainsKey(Constants.PARAMETER_UPDATED))
				{
					item.Updated = Updated;
				}
				if (MyInvocation.BoundParameters.ContainsKey(Constants.PARAMETER_VERSION))
				{
					item.Version = Version;
				}
				if (MyInvocation.BoundParameters.ContainsKey(Constants.PARAMETER_SYSTEMUSERID))
				{
					item.SystemUserId = SystemUserId;
				}
				if (MyInvocation.BoundParameters.ContainsKey(Constants.PARAMETER_SUBSCRIPTIONRENEWALPOLICY))
				{
					item.SubscriptionRenewalPolicy = SubscriptionRenewalPolicy;
				}
				if (MyInvocation.BoundParameters.ContainsKey(Constants.PARAMETER_ACCESSLEVEL))
				{
					item.AccessLevel = AccessLevel;
				}
				if (MyInvocation.BoundParameters.ContainsKey(Constants.PARAMETER_REFERENCEENTITYID))
				{
					item.ReferenceEntityId = ReferenceEntityId;
				}
				// EntityReferenceId and SubscriptionEntityReferenceType are hidden from tab
				// completion and help, but they are still copied when a caller names them
				// explicitly.
				if (MyInvocation.BoundParameters.ContainsKey("EntityReferenceId"))
				{
					item.EntityReferenceId = EntityReferenceId;
				}
				if (MyInvocation.BoundParameters.ContainsKey("ReferenceEntityType"))
				{
					item.ReferenceEntityType = ReferenceEntityType;
				}
				if (MyInvocation.BoundParameters.ContainsKey("SubscriptionEntityReferenceType"))
				{
					item.SubscriptionEntityReferenceType = SubscriptionEntityReferenceType;
				}

				// The cast throws InvalidCastException if CreateInternalObject returns something
				// other than a Subscription. Items are added in input order.
				convertedResults.Add((Subscription)item.CreateInternalObject());
				#endregion
			}

			// The whole batch goes in a single request rather than one request per item.
			var request = new UpdateRequest
										{
											Ticket = Ticket
											,Entities = convertedResults.ToArray()
										};

			var response = (UpdateResponse)base.ExecuteRequest(request);

			var output = new List<SubscriptionDTO>();
			// The output is built from the entities in the response, not from the clones, so it
			// shows the state the service returned.
			foreach (Subscription item in response.Entities)
			{
				output.Add(new SubscriptionDTO(item));
			}

			// Passing true enumerates the array, so each SubscriptionDTO reaches the pipeline as a
			// separate object.
			base.WriteObject(output.ToArray(), true);
		}
	}
}
