/*
 * Updates CustomerGroup entities passed in as DTOs and returns their state after the update.
 * InternalProcess replaces the input with CloneObject's result and overwrites, on every item, each
 * field whose parameter the caller bound. It then converts each item to a CustomerGroup entity and
 * sends them all in one UpdateRequest. SyncExtendedProperties then handles those items' extended
 * properties and returns a lookup keyed by entity id. That lookup pairs each entity in the
 * response with its properties to build the output DTOs.
 */
using WelsaDex.PowerShell.DTOs.BT;
using WelsaDex.PowerShellCore;
using ManagementProxy.ManagementService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.ComponentModel;
using System.Management.Automation.Host;

namespace WelsaDex.Powershell.Cmdlets
{
	/// <summary>
	/// Customer group.
	/// </summary>
	[Cmdlet(VerbsCommon.Set, "BT_CustomerGroup")]
	[Description("Customer group.")]
	public class SetBTCustomerGroup : BTBaseCmdLet
	{
		protected override void InternalProcess()
		{
			// The field is reassigned before any value is set, so the assignments below and the
			// later SyncExtendedProperties call both work on CloneObject's result.
			customergroup = LinqUtils.CloneObject(customergroup);
			var entities = new List<CustomerGroup>();
			foreach (var item in customergroup)
			{
				// A bound parameter is applied to every item alike: with -Name "Sales" and three
				// piped groups, all three become "Sales", and binding -Id likewise gives every
				// item the same Id.
				if (MyInvocation.BoundParameters.ContainsKey("Id"))
				{
					item.Id = Id;
				}
				
				if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
				{
					item.IsDeleted = IsDeleted;
				}
				
				if (MyInvocation.BoundParameters.ContainsKey("Created"))
				{
					item.Created = Created;
				}
				
				if (MyInvocation.BoundParameters.ContainsKey("Updated"))
				{
					item.Updated = Updated;
				}
				
				if (MyInvocation.BoundParameters.ContainsKey("Version"))
				{
					item.Version = Version;
				}
				
				if (MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
				{
					item.SystemUserId = SystemUserId;
				}
				
				if (MyInvocation.BoundParameters.ContainsKey("Name"))
				{
					item.Name = Name;
				}
				
				if (MyInvocation.BoundParameters.ContainsKey("Type"))
				{
					item.Type = Type;
				}
				
				if (MyInvocation.BoundParameters.ContainsKey("EndpointId"))
				{
					item.EndpointId = EndpointId;
				}
				
				if (MyInvocation.BoundParameters.ContainsKey("ExternalId"))
				{
					item.ExternalId = ExternalId;
				}
				
				if (MyInvocation.BoundParameters.ContainsKey("IsArchived"))
				{
					item.IsArchived = IsArchived;
				}
				
				if (MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
				{
					item.OrganizationId = OrganizationId;
				}
				
				if (MyInvocation.BoundParameters.ContainsKey("ResourceId"))
				{
					item.ResourceId = ResourceId;
				}
				
				if (MyInvocation.BoundParameters.ContainsKey("PopulatedState"))
				{
					item.PopulatedState = PopulatedState;
				}
				
				if (MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
				{
					item.AccessLevel = AccessLevel;
				}
				
				// The cast throws InvalidCastException if CreateInternalObject returns anything
				// other than a CustomerGroup.
				entities.Add((CustomerGroup)item.CreateInternalObject());
			}
			var request = new UpdateRequest();
			request.Ticket = Ticket;
			request.Entities = entities.ToArray();

			var response = ExecuteRequest(request) as UpdateResponse;
			// Runs only after ExecuteRequest has returned, so extended properties are handled
			// after the entity update has been sent.
			var extendedProperties = SyncExtendedProperties<CustomerGroup>(customergroup);
			var resultItems = new List<CustomerGroupDTO>();
			foreach (var entity in response.Entities)
			{
				ExtendedProperty[] extendedProperty;
				// Every returned entity needs an entry in the lookup; one missing id throws and
				// stops all output, even though the update has already been sent.
				if (!extendedProperties.TryGetValue(entity.Id, out extendedProperty))
				{
					throw new Exception(string.Format("Cannot find {0} in the Extended Properties dictionary. Please contact WelsaDex support.", entity.Id));
				}
				resultItems.Add(new CustomerGroupDTO((CustomerGroup)entity, extendedProperty));
			}
			WriteObject(resultItems.ToArray(), true);
		}

		/// <summary>
		/// Mandatory in both parameter sets, and it accepts CustomerGroupDTO objects from the
		/// pipeline, such as those written by Get-BT_CustomerGroup.
		/// </summary>
		[Parameter(Mandatory = true,
			ParameterSetName = "Environment",
			HelpMessage = "The entities to update.",
			ValueFromPipeline = true,
			ValueFromPipelineByPropertyName = true)]
		[Parameter(Mandatory = true,
			ParameterSetName = "Url",
			HelpMessage = "The entities to update.",
			ValueFromPipeline = true,
			ValueFromPipelineByPropertyName = true)]
		public CustomerGroupDTO[] customergroup;

		[Parameter(Mandatory = false, HelpMessage = "ID.")]
		public System.Guid Id;

		[Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
		public bool IsDeleted;

		[Parameter(Mandatory = false, HelpMessage = "Created.")]
		public DateTime Created;

		[Parameter(Mandatory = false, HelpMessage = "Updated.")]
		public DateTime Updated;

		[Parameter(Mandatory = false, HelpMessage = "Version.")]
		public int Version;

		[Parameter(Mandatory = false, HelpMessage = "System user ID.")]
		public System.Guid SystemUserId;

		[Parameter(Mandatory = false, HelpMessage = "Name.")]
		public string Name;

		[Parameter(Mandatory = false, HelpMessage = "Type.")]
		public GroupType Type;

		[Parameter(Mandatory = false, HelpMessage = "Endpoint id.")]
		public System.Guid EndpointId;

		[Parameter(Mandatory = false, HelpMessage = "External id.")]
		public string ExternalId;

		[Parameter(Mandatory = false, HelpMessage = "Is archived.")]
		public bool IsArchived;

		[Parameter(Mandatory = false, HelpMessage = "Organization id.")]
		public System.Guid OrganizationId;

		[Parameter(Mandatory = false, HelpMessage = "Id of the .")]
		public System.Guid ResourceId;

		[Parameter(Mandatory = false, HelpMessage = "Indicates the state of the group population operation if its members are supposed to be populated from an external project, such as a Mailbox Migration project.")]
		public CustomerGroupPopulatedState PopulatedState;

		[Parameter(Mandatory = false, HelpMessage = @"The access level of this entity.  This is read-write if the entity can be used during an update,
            and is read-only if the entity is not valid to use for an update.")]
		public AccessLevel AccessLevel;
	}
}
