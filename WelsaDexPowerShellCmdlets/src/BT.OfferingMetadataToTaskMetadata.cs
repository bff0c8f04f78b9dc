namespace WelsaDex.Powershell.Cmdlets
{
	using System;
	using System.Linq;
	using System.ComponentModel;
	using System.Collections.ObjectModel;
	using System.Management.Automation;
	using System.Management.Automation.Host;
	using WelsaDex.PowerShell.DTOs.BT;
	using System.Collections.Generic;
	using ManagementProxy.ManagementService;

	/// <summary>
	/// Modifies an existing OfferingMetadataToTaskMetadata entity.
	/// </summary>
	[Cmdlet(VerbsCommon.Set, "BT_OfferingMetadataToTaskMetadata"), Description("Association entity between OfferingMetadata entity and TaskMetadata entity.")]
	public class SetBTOfferingMetadataToTaskMetadata : BTBaseCmdLet
	{
		/// <summary>
		/// </summary>
		[Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
		[Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
		public OfferingMetadataToTaskMetadataDTO[] offeringmetadatatotaskmetadata;

		/// <summary>
		/// ID.
		/// </summary>
		[Parameter(HelpMessage = "ID.", Mandatory = false)]
		public Guid Id;

		/// <summary>
		/// Is deleted.
		/// </summary>
		[Parameter(HelpMessage = "Is deleted.", Mandatory = false)]
		public bool IsDeleted;

		/// <summary>
		/// Created.
		/// </summary>
		[Parameter(HelpMessage = "Created.", Mandatory = false)]
		public DateTime Created;

		/// <summary>
		/// Updated.
		/// </summary>
		[Parameter(HelpMessage = "Updated.", Mandatory = false)]
		public DateTime Updated;

		/// <summary>
		/// Version.
		/// </summary>
		[Parameter(HelpMessage = "Version.", Mandatory = false)]
		public Int32 Version;

		/// <summary>
		/// ID of associated offering metadata.
		/// </summary>
		[Parameter(HelpMessage = "ID of associated offering metadata.", Mandatory = false)]
		public Guid OfferingMetadataId;

		/// <summary>
		/// ID of associated task metadata.
		/// </summary>
		[Parameter(HelpMessage = "ID of associated task metadata.", Mandatory = false)]
		public Guid TaskMetadataId;

		/// <summary>
		/// Default execution order for this task, among the set of tasks associated with a given offering.
		/// </summary>
		[Parameter(HelpMessage = "Default execution order for this task, among the set of tasks associated with a given offering.", Mandatory = false)]
		public Double TaskDefaultExecutionOrder;

		/// <summary>
		/// The id of the parent .
		/// </summary>
		[Parameter(HelpMessage = "The id of the parent .", Mandatory = false)]
		public Guid ParentId;

		/// <summary>
		/// The id of the linked .
		/// </summary>
		[Parameter(HelpMessage = "The id of the linked .", Mandatory = false)]
		public Guid LinkedTaskId;

		/// <summary>
		/// Visibility of the task upon deployment of the offering.
		/// </summary>
		[Parameter(HelpMessage = "Visibility of the task upon deployment of the offering.", Mandatory = false)]
		public TaskVisibility Visibility;

		/// <summary>
		/// The input of this task in the offering, an array of s.
		/// </summary>
		[Parameter(HelpMessage = "The input of this task in the offering, an array of s.", Mandatory = false)]
		public TaskVariableBinding[] Input;

		/// <summary>
		/// The output of this task in the offering, an array of s.
		/// </summary>
		[Parameter(HelpMessage = "The output of this task in the offering, an array of s.", Mandatory = false)]
		public TaskVariableBinding[] Output;

		/// <summary>
		/// The key name.
		/// </summary>
		[Parameter(HelpMessage = "The key name.", Mandatory = false)]
		public String KeyName;

		/// <summary>
		/// The name, inherited from 's name and overrideable.
		/// </summary>
		[Parameter(HelpMessage = "The name, inherited from 's name and overrideable.", Mandatory = false)]
		public String Name;

		/// <summary>
		/// The id of the system user who owns executing this task, inherited from the  and overrideable.
		/// </summary>
		[Parameter(HelpMessage = "The id of the system user who owns executing this task, inherited from the  and overrideable.", Mandatory = false)]
		public Guid AssignedToUserId;

		/// <summary>
		/// The id of the team that owns executing this task, inherited from the  and overrideable.
		/// </summary>
		[Parameter(HelpMessage = "The id of the team that owns executing this task, inherited from the  and overrideable.", Mandatory = false)]
		public Guid AssignedToTeamId;

		/// <summary>
		/// Whether or not to automatically start the  tasks, inherited from the 
		/// and overrideable.
		/// </summary>
		[Parameter(HelpMessage = @"Whether or not to automatically start the  tasks, inherited from the 
            and overrideable.", Mandatory = false)]
		public Nullable<Boolean> ShouldAutomaticallyStart;

		/// <summary>
		/// Due by type, inherited from the  and overrideable.
		/// </summary>
		[Parameter(HelpMessage = "Due by type, inherited from the  and overrideable.", Mandatory = false)]
		public Nullable<DateRepresentType> DueByType;

		/// <summary>
		/// Due date, inherited from the  and overrideable.
		/// </summary>
		[Parameter(HelpMessage = "Due date, inherited from the  and overrideable.", Mandatory = false)]
		public Nullable<DateTime> DueBy;

		/// <summary>
		/// Due by minutes from start, inherited from the  and overrideable.
		/// </summary>
		[Parameter(HelpMessage = "Due by minutes from start, inherited from the  and overrideable.", Mandatory = false)]
		public Nullable<Int32> DueByMinutesFromStart;

		/// <summary>
		/// The selected .
		/// </summary>
		[Parameter(HelpMessage = "The selected .", Mandatory = false)]
		public ExecutionEnvironmentType ExecutionEnvironment;

		/// <summary>
		/// The access level of this entity.  This is read-write if the entity can be used during an update,
		///             and is read-only if the entity is not valid to use for an update.
		/// </summary>
		[Parameter(HelpMessage = @"The access level of this entity.  This is read-write if the entity can be used during an update,
            and is read-only if the entity is not valid to use for an update.", Mandatory = false)]
		public AccessLevel AccessLevel;

		/// <summary>
		/// Cmdlet execution handler.
		/// </summary>
		protected override void InternalProcess()
		{
			// The loop below edits the elements of the array returned here, and that array
			// replaces the bound parameter. Edits are made to that array, not the one as first
			// bound.
			offeringmetadatatotaskmetadata = offeringmetadatatotaskmetadata.CloneObject();
			List<OfferingMetadataToTaskMetadata> offeringmetadatatotaskmetadataInternalList = new List<OfferingMetadataToTaskMetadata>();

			foreach (OfferingMetadataToTaskMetadataDTO offeringmetadatatotaskmetadataDTOIterator in offeringmetadatatotaskmetadata)
			{
				// Each field is copied only when the caller bound it. A field the caller left out
				// keeps the value already on the incoming DTO. Without these checks, every omitted
				// Guid would overwrite the entity with Guid.Empty, and every omitted number with
				// 0. An explicit -Version 0 is still bound, so it is applied.
				if (MyInvocation.BoundParameters.ContainsKey("Id"))
				{
					// The same Id is applied to every entity in the batch. With two or more piped
					// entities, all of them end up with one Id.
					offeringmetadatatotaskmetadataDTOIterator.Id = Id;
				}
				if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
				{
					offeringmetadatatotaskmetadataDTOIterator.IsDeleted = IsDeleted;
				}
				if (MyInvocation.BoundParameters.ContainsKey("Created"))
				{
					offeringmetadatatotaskmetadataDTOIterator.Created = Created;
				}
				if (MyInvocation.BoundParameters.ContainsKey("Updated"))
				{
					offeringmetadatatotaskmetadataDTOIterator.Updated = Updated;
				}
				if (MyInvocation.BoundParameters.ContainsKey("Version"))
				{
					offeringmetadatatotaskmetadataDTOIterator.Version = Version;
				}
				if (MyInvocation.BoundParameters.ContainsKey("OfferingMetadataId"))
				{
					offeringmetadatatotaskmetadataDTOIterator.OfferingMetadataId = OfferingMetadataId;
				}
				if (MyInvocation.BoundParameters.ContainsKey("TaskMetadataId"))
				{
					offeringmetadatatotaskmetadataDTOIterator.TaskMetadataId = TaskMetadataId;
				}
				if (MyInvocation.BoundParameters.ContainsKey("TaskDefaultExecutionOrder"))
				{
					// TaskDefaultExecutionOrder is a Double, so a value such as 1.5 can sit
					// between tasks ordered 1 and 2.
					offeringmetadatatotaskmetadataDTOIterator.TaskDefaultExecutionOrder = TaskDefaultExecutionOrder;
				}
				if (MyInvocation.BoundParameters.ContainsKey("ParentId"))
				{
					offeringmetadatatotaskmetadataDTOIterator.ParentId = ParentId;
				}
				if (MyInvocation.BoundParameters.ContainsKey("LinkedTaskId"))
				{
					offeringmetadatatotaskmetadataDTOIterator.LinkedTaskId = LinkedTaskId;
				}
				if (MyInvocation.BoundParameters.ContainsKey("Visibility"))
				{
					offeringmetadatatotaskmetadataDTOIterator.Visibility = Visibility;
				}
				if (MyInvocation.BoundParameters.ContainsKey("Input"))
				{
					// The one Input array is assigned to every entity in the batch, so they all
					// refer to the same array instance.
					offeringmetadatatotaskmetadataDTOIterator.Input = Input;
				}
				if (MyInvocation.BoundParameters.ContainsKey("Output"))
				{
					// Like Input, the same Output array is shared by all entities in the batch.
					offeringmetadatatotaskmetadataDTOIterator.Output = Output;
				}
				if (MyInvocation.BoundParameters.ContainsKey("KeyName"))
				{
					offeringmetadatatotaskmetadataDTOIterator.KeyName = KeyName;
				}
				if (MyInvocation.BoundParameters.ContainsKey("Name"))
				{
					offeringmetadatatotaskmetadataDTOIterator.Name = Name;
				}
				if (MyInvocation.BoundParameters.ContainsKey("AssignedToUserId"))
				{
					offeringmetadatatotaskmetadataDTOIterator.AssignedToUserId = AssignedToUserId;
				}
				if (MyInvocation.BoundParameters.ContainsKey("AssignedToTeamId"))
				{
					offeringmetadatatotaskmetadataDTOIterator.AssignedToTeamId = AssignedToTeamId;
				}
				if (MyInvocation.BoundParameters.ContainsKey("ShouldAutomaticallyStart"))
				{
					// These Nullable parameters can be bound to $null explicitly. That clears the
					// value on the entity. Leaving the parameter out keeps the existing value.
					offeringmetadatatotaskmetadataDTOIterator.ShouldAutomaticallyStart = ShouldAutomaticallyStart;
				}
				if (MyInvocation.BoundParameters.ContainsKey("DueByType"))
				{
					offeringmetadatatotaskmetadataDTOIterator.DueByType = DueByType;
				}
				if (MyInvocation.BoundParameters.ContainsKey("DueBy"))
				{
					offeringmetadatatotaskmetadataDTOIterator.DueBy = DueBy;
				}
				if (MyInvocation.BoundParameters.ContainsKey("DueByMinutesFromStart"))
				{
					offeringmetadatatotaskmetadataDTOIterator.DueByMinutesFromStart = DueByMinutesFromStart;
				}
				if (MyInvocation.BoundParameters.ContainsKey("ExecutionEnvironment"))
				{
					offeringmetadatatotaskmetadataDTOIterator.ExecutionEnvironment = ExecutionEnvironment;
				}
				if (MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
				{
					offeringmetadatatotaskmetadataDTOIterator.AccessLevel = AccessLevel;
				}
				// The conversion happens after all overrides, so the service object reflects the
				// edited DTO.
				offeringmetadatatotaskmetadataInternalList.Add((OfferingMetadataToTaskMetadata)offeringmetadatatotaskmetadataDTOIterator.CreateInternalObject());
			}

			ManagementProxy.ManagementService.UpdateRequest request = new ManagementProxy.ManagementService.UpdateRequest { Ticket = Ticket };
			// All entities collected in this call go to the service in a single UpdateRequest, not
			// one request per entity.
			request.Entities = offeringmetadatatotaskmetadataInternalList.ToArray();

			// The response entities are what the command returns, not the locally edited DTOs. Any
			// values the service sets come back through this response.
			UpdateResponse internalResult = (UpdateResponse)ExecuteRequest(request);

			List<OfferingMetadataToTaskMetadataDTO> result = new List<OfferingMetadataToTaskMetadataDTO>();

			foreach (var entityIterator in internalResult.Entities)
			{
				result.Add(new OfferingMetadataToTaskMetadataDTO((OfferingMetadataToTaskMetadata)entityIterator));
			}
			// Passing true enumerates the array, so each DTO is written to the pipeline as a
			// separate object.
			WriteObject(result.ToArray(), true);
		}
	}

	/// <summary>
	/// Removes an existing OfferingMetadataToTaskMetadata entity.
	/// </summary>
	[Cmdlet(VerbsCommon.Remove, "BT_OfferingMetadataToTaskMetadata"), Description("Association entity between OfferingMetadata entity and TaskMetadata entity.")]
	public class RemoveBTOfferingMetadataToTaskMetadata : BTBaseCmdLet
	{
		/// <summary>
		/// The id of the entity to remove.
		/// </summary>
		[Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
		[Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
		public Guid[] Id;

		/// <summary>
		/// This parameter hides the confirmation prompts and force the cmdlet to continue its operation.
		/// </summary>
		[Parameter(HelpMessage = @"This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", Mandatory = false)]
		public SwitchParameter Force = false;

		/// <summary>
		/// Cmdlet execution handler.
		/// </summary>
		protected override void InternalProcess()
		{
			// Without -Force the user is asked once per call, covering every Id in it.
			if (Force.IsPresent == false)
			{
				ChoiceDescription choiceYes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
				ChoiceDescription choiceNo = new ChoiceDescription("&No", "This means the object(s) won't be deleted");
				Collection<ChoiceDescription> choices = new Collection<ChoiceDescription> { choiceYes, choiceNo };
				// The default choice index is 1 ("No"), so pressing Enter cancels the deletion.
				int answer = Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the OfferingMetadataToTaskMetadata object?", choices, 1);
				// Any answer other than "Yes" returns before a request is built, so nothing is
				// deleted.
				if (answer != 0)
				{
					return;
				}
			}


			List<EntityTarget> entityTargetList = new List<EntityTarget>();
			// One target is made per Id, in input order. Duplicate Ids are not removed.
			foreach (Guid idIterator in Id)
			{
				EntityTarget entityTarget = new EntityTarget();
				entityTarget.Id = idIterator;
				// The entity name comes from the type's name, so renaming the
				// OfferingMetadataToTaskMetadata class changes what is sent.
				entityTarget.EntityName = typeof(OfferingMetadataToTaskMetadata).Name;
				entityTargetList.Add(entityTarget);
			}

			ManagementProxy.ManagementService.DeleteRequest request = new ManagementProxy.ManagementService.DeleteRequest { Ticket = Ticket };
			request.EntityTargets = entityTargetList.ToArray();

			// The response is not inspected, and nothing is written to the pipeline.
			ExecuteRequest(request);
		}
	}
}
