/*
 * Implements the Add-BT_TaskInstance cmdlet, which builds one new task instance from its
 * parameters and creates it through the management service. InternalProcess copies into a fresh
 * TaskInstanceDTO only those parameters that appear in MyInvocation.BoundParameters. It then turns
 * the DTO into a TaskInstance entity with CreateInternalObject and sends it in a CreateRequest
 * through the base class's ExecuteRequest, along with the inherited Ticket. Finally it wraps the
 * single entity returned in the CreateResponse in a new TaskInstanceDTO and writes it to the
 * pipeline. The parameter fields are plain public fields, read once per call.
 */
using WelsaDex.PowerShell.Commands;
using WelsaDex.PowerShell.DTOs.BT;
using WelsaDex.PowerShellCore;
using ManagementProxy.ManagementService;
using System;
using System.Linq;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
	/// <summary>
	/// Describes an actual task for execution.
	/// </summary>	
	[Cmdlet(VerbsCommon.Add, "BT_TaskInstance")]
	[System.ComponentModel.Description(@"Describes an actual task for execution.")]
	public class AddBTTaskInstance : BTBaseCmdLet
	{
		#region Parameters

		/// <summary>
		/// Every parameter except TaskMetadataId is optional. An omitted value-type field keeps its
		/// default, such as Guid.Empty, false or DateTime.MinValue, and that default looks the same
		/// as a real value. InternalProcess therefore checks BoundParameters, not the field's
		/// value, to decide whether the caller supplied it.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "ID.")]
		public Guid Id;

		[Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
		public bool IsDeleted;

		[Parameter(Mandatory = false, HelpMessage = "Created.")]
		public DateTime Created;

		[Parameter(Mandatory = false, HelpMessage = "Updated.")]
		public DateTime Updated;

		[Parameter(Mandatory = false, HelpMessage = "Version.")]
		public int Version;

		[Parameter(Mandatory = false, HelpMessage = @"Name of this specific task instance.
            Can be used to identify different instances of the same task metadata.")]
		public string Name;

		[Parameter(Mandatory = false, HelpMessage = "A string identifier used to fetch corresponding translations in resource files.")]
		public string KeyName;

		[Parameter(Mandatory = false, HelpMessage = @"A string identifier used to fetch corresponding translations in resource files for this task, relating
            to its .")]
		public string OfferingToTaskKeyName;

		[Parameter(Mandatory = false, HelpMessage = "High-level description.")]
		public string Description;

		[Parameter(Mandatory = false, HelpMessage = "ID of the parent task.")]
		public Guid ParentId;

		[Parameter(Mandatory = false, HelpMessage = "ID of the linked task.")]
		public Guid LinkedTaskId;

		[Parameter(Mandatory = false, HelpMessage = "The ID of system user this task was created by.")]
		public Guid SystemUserId;

		[Parameter(Mandatory = false, HelpMessage = "ID of the organization representing the customer for which this task is for.")]
		public Guid OrganizationId;

		[Parameter(Mandatory = false, HelpMessage = "The ID of the system user who owns executing this task.")]
		public Guid AssignedToUserId;

		[Parameter(Mandatory = false, HelpMessage = "The ID of the team who owns executing this task.")]
		public Guid AssignedToTeamId;

		[Parameter(Mandatory = false, HelpMessage = "ID of the system user who triggers this task.")]
		public Guid TriggeredViaUserId;

		/// <summary>
		/// This is the only mandatory parameter and carries no parameter set name, so it is bound
		/// in every parameter set and its copy step in InternalProcess always runs.
		/// </summary>
		[Parameter(Mandatory = true, HelpMessage = "ID of the corresponding task metadata.")]
		public Guid TaskMetadataId;

		/// <summary>
		/// This object is copied as given, next to TaskMetadataId, and nothing here checks that the
		/// two refer to the same metadata.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "The navigation property of the related .")]
		public TaskMetadata TaskMetadata;

		[Parameter(Mandatory = false, HelpMessage = "Task status.")]
		public TaskStatus Status;

		[Parameter(Mandatory = false, HelpMessage = "Status message.")]
		public string StatusMessage;

		[Parameter(Mandatory = false, HelpMessage = "Automation status.")]
		public AutomationStatus AutomationStatus;

		[Parameter(Mandatory = false, HelpMessage = "Error code.")]
		public ErrorCode ErrorCode;

		[Parameter(Mandatory = false, HelpMessage = "Error message.")]
		public string ErrorMessage;

		[Parameter(Mandatory = false, HelpMessage = @"Named parameters of the task error.
            This is the array representation, for the SOAP Api.")]
		public NamedParameter[] ErrorParameters;

		[Parameter(Mandatory = false, HelpMessage = "Callback status.")]
		public CallbackStatus CallbackStatus;

		[Parameter(Mandatory = false, HelpMessage = "Release mode.")]
		public ReleaseMode ReleaseMode;

		/// <summary>
		/// This parameter is nullable, so a caller can bind an explicit $null, which is then copied
		/// to the DTO as null. Omitting the parameter leaves the DTO's own value untouched.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Category.")]
		public TaskCategory? Category;

		[Parameter(Mandatory = false, HelpMessage = "Priority.")]
		public Priority? Priority;

		[Parameter(Mandatory = false, HelpMessage = "Started at date. Denotes the date after task instance has moved to processing state.")]
		public DateTime StartedAt;

		[Parameter(Mandatory = false, HelpMessage = "Due by type.")]
		public DateRepresentType? DueByType;

		/// <summary>
		/// DueBy, DueByType and DueByMinutesFromStart are copied independently; this cmdlet does
		/// not reconcile them or derive one from another.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Due date.")]
		public DateTime? DueBy;

		[Parameter(Mandatory = false, HelpMessage = "Due by minutes from start.")]
		public int? DueByMinutesFromStart;

		[Parameter(Mandatory = false, HelpMessage = "Completed at date.")]
		public DateTime CompletedAt;

		[Parameter(Mandatory = false, HelpMessage = "Reminder date.")]
		public DateTime? ReminderAt;

		[Parameter(Mandatory = false, HelpMessage = "Keywords that facilitate searches.")]
		public string[] Keywords;

		[Parameter(Mandatory = false, HelpMessage = "Task completion type.")]
		public TaskCompletionType CompletionType;

		[Parameter(Mandatory = false, HelpMessage = "Notes.")]
		public string Notes;

		[Parameter(Mandatory = false, HelpMessage = "Execution order for this task, among the set of tasks associated with a given offering.")]
		public double ExecutionOrder;

		[Parameter(Mandatory = false, HelpMessage = "Information about how this record was generated.")]
		public string GeneratedByInformation;

		[Parameter(Mandatory = false, HelpMessage = "ID of the offering instance this task belongs to.")]
		public Guid OfferingInstanceId;

		[Parameter(Mandatory = false, HelpMessage = "The navigation property of the related .")]
		public OfferingInstance OfferingInstance;

		[Parameter(Mandatory = false, HelpMessage = @"Resumed at date.
            The  will ignore any updates to this field outside of the ORM.")]
		public DateTime ResumedAt;

		[Parameter(Mandatory = false, HelpMessage = @"Effective total running time in milliseconds, accounting for paused states.
            The  will ignore any updates to this field outside of the ORM.")]
		public long TotalRunningTime;

		[Parameter(Mandatory = false, HelpMessage = "Guidance, list of things the user needs to do.")]
		public string Instructions;

		[Parameter(Mandatory = false, HelpMessage = "Creation type.")]
		public CallableMetadataCreationType CreationType;

		[Parameter(Mandatory = false, HelpMessage = "The visibility.")]
		public MetadataVisibility Visibility;

		[Parameter(Mandatory = false, HelpMessage = "The  input into this task, stored as an XML array.")]
		public TaskInstanceVariableMapping[] InputVariables;

		[Parameter(Mandatory = false, HelpMessage = "Which entities this type of task can be applied to (and required to run this task).")]
		public EntityTypeDependency[] EntityTypeDependencies;

		[Parameter(Mandatory = false, HelpMessage = "Advanced settings for this task instance.")]
		public TaskAdvancedSettings AdvancedSettings;

		[Parameter(Mandatory = false, HelpMessage = "The navigation property of the related .")]
		public TaskVariable[] TaskVariables;

		[Parameter(Mandatory = false, HelpMessage = @"The access level of this entity.  This is read-write if the entity can be used during an update,
            and is read-only if the entity is not valid to use for an update.")]
		public AccessLevel AccessLevel;

		#endregion

		/// <summary>
		/// Runs the copy, create and output steps in that order. The entity must be built from the
		/// fully populated DTO, so every conditional copy has to finish before CreateInternalObject
		/// is called.
		/// </summary>
		protected override void InternalProcess()
		{
			// Starts from an empty DTO, so any parameter the caller omits keeps whatever initial
			// value TaskInstanceDTO gives it rather than the parameter field's default.
			TaskInstanceDTO convertedResult = new TaskInstanceDTO();

			#region DTO and DataSource

			//Optional parameter, apply the setting only if the user specified the setting
			if (MyInvocation.BoundParameters.ContainsKey(Constants.PARAMETER_ID))
			{
				convertedResult.Id = Id;
			}
			if (MyInvocation.BoundParameters.ContainsKey(Constants.PARAMETER_ISDELETED))
			{
				convertedResult.IsDeleted = IsDeleted;
			}
			if (MyInvocation.BoundParameters.ContainsKey(Constants.PARAMETER_CREATED))
			{
				convertedResult.Created = Created;
			}
			if (MyInvocation.BoundParameters.ContainsKey(Constants.PARAMETER_UPDATED))
			{
				convertedResult.Updated = Updated;
			}
			if (MyInvocation.BoundParameters.ContainsKey(Constants.PARAMETER_VERSION))
			{
				convertedResult.Version = Version;
			}
			if (MyInvocation.BoundParameters.ContainsKey(Constants.PARAMETER_NAME))
			{
				convertedResult.Name = Name;
			}
			if (MyInvocation.BoundParameters.ContainsKey(Constants.PARAMETER_KEYNAME))
			{
				convertedResult.KeyName = KeyName;
			}
			// From here most keys are string literals instead of constants. BoundParameters is
			// keyed by parameter name, so each key, literal or constant, must equal the field's
			// declared name or its branch never runs. Renaming a parameter means updating its key
			// too.
			if (MyInvocation.BoundParameters.ContainsKey("OfferingToTaskKeyName"))
			{
				convertedResult.OfferingToTaskKeyName = OfferingToTaskKeyName;
			}
			if (MyInvocation.BoundParameters.ContainsKey("Description"))
			{
				convertedResult.Description = Description;
			}
			if (MyInvocation.BoundParameters.ContainsKey("ParentId"))
			{
				convertedResult.ParentId = ParentId;
			}
			if (MyInvocation.BoundParameters.ContainsKey("LinkedTaskId"))
			{
				convertedResult.LinkedTaskId = LinkedTaskId;
			}
			if (MyInvocation.BoundParameters.ContainsKey(Constants.PARAMETER_SYSTEMUSERID))
			{
				convertedResult.SystemUserId = SystemUserId;
			}
			if (MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
			{
				convertedResult.OrganizationId = OrganizationId;
			}
			if (MyInvocation.BoundParameters.ContainsKey("AssignedToUserId"))
			{
				convertedResult.AssignedToUserId = AssignedToUserId;
			}
			if (MyInvocation.BoundParameters.ContainsKey("AssignedToTeamId"))
			{
				convertedResult.AssignedToTeamId = AssignedToTeamId;
			}
			if (MyInvocation.BoundParameters.ContainsKey("TriggeredViaUserId"))
			{
				convertedResult.TriggeredViaUserId = TriggeredViaUserId;
			}
			if (MyInvocation.BoundParameters.ContainsKey("TaskMetadataId"))
			{
				// TaskMetadataId is mandatory, so this branch always runs.
				convertedResult.TaskMetadataId = TaskMetadataId;
			}
			if (MyInvocation.BoundParameters.ContainsKey("TaskMetadata"))
			{
				convertedResult.TaskMetadata = TaskMetadata;
			}
			if (MyInvocation.BoundParameters.ContainsKey("Status"))
			{
				convertedResult.Status = Status;
			}
			if (MyInvocation.BoundParameters.ContainsKey("StatusMessage"))
			{
				convertedResult.StatusMessage = StatusMessage;
			}
			if (MyInvocation.BoundParameters.ContainsKey("AutomationStatus"))
			{
				convertedResult.AutomationStatus = AutomationStatus;
			}
			if (MyInvocation.BoundParameters.ContainsKey("ErrorCode"))
			{
				convertedResult.ErrorCode = ErrorCode;
			}
			if (MyInvocation.BoundParameters.ContainsKey("ErrorMessage"))
			{
				convertedResult.ErrorMessage = ErrorMessage;
			}
			if (MyInvocation.BoundParameters.ContainsKey("ErrorParameters"))
			{
				convertedResult.ErrorParameters = ErrorParameters;
			}
			if (MyInvocation.BoundParameters.ContainsKey("CallbackStatus"))
			{
				convertedResult.CallbackStatus = CallbackStatus;
			}
			if (MyInvocation.BoundParameters.ContainsKey("ReleaseMode"))
			{
				convertedResult.ReleaseMode = ReleaseMode;
			}
			if (MyInvocation.BoundParameters.ContainsKey(Constants.PARAMETER_CATEGORY))
			{
				// For example, calling with -Category $null makes the key present and sets
				// Category to null, while omitting -Category skips this assignment.
				convertedResult.Category = Category;
			}
			if (MyInvocation.BoundParameters.ContainsKey(Constants.PARAMETER_PRIORITY))
			{
				convertedResult.Priority = Priority;
			}
			if (MyInvocation.BoundParameters.ContainsKey("StartedAt"))
			{
				convertedResult.StartedAt = StartedAt;
			}
			if (MyInvocation.BoundParameters.ContainsKey("DueByType"))
			{
				convertedResult.DueByType = DueByType;
			}
			if (MyInvocation.BoundParameters.ContainsKey("DueBy"))
			{
				convertedResult.DueBy = DueBy;
			}
			if (MyInvocation.BoundParameters.ContainsKey("DueByMinutesFromStart"))
			{
				convertedResult.DueByMinutesFromStart = DueByMinutesFromStart;
			}
			if (MyInvocation.BoundParameters.ContainsKey("CompletedAt"))
			{
				convertedResult.CompletedAt = CompletedAt;
			}
			if (MyInvocation.BoundParameters.ContainsKey("ReminderAt"))
			{
				convertedResult.ReminderAt = ReminderAt;
			}
			if (MyInvocation.BoundParameters.ContainsKey("Keywords"))
			{
				convertedResult.Keywords = Keywords;
			}
			if (MyInvocation.BoundParameters.ContainsKey("CompletionType"))
			{
				convertedResult.CompletionType = CompletionType;
			}
			if (MyInvocation.BoundParameters.ContainsKey("Notes"))
			{
				convertedResult.Notes = Notes;
			}
			if (MyInvocation.BoundParameters.ContainsKey("ExecutionOrder"))
			{
				convertedResult.ExecutionOrder = ExecutionOrder;
			}
			if (MyInvocation.BoundParameters.ContainsKey("GeneratedByInformation"))
			{
				convertedResult.GeneratedByInformation = GeneratedByInformation;
			}
			if (MyInvocation.BoundParameters.ContainsKey("OfferingInstanceId"))
			{
				convertedResult.OfferingInstanceId = OfferingInstanceId;
			}
			if (MyInvocation.BoundParameters.ContainsKey("OfferingInstance"))
			{
				convertedResult.OfferingInstance = OfferingInstance;
			}
			if (MyInvocation.BoundParameters.ContainsKey("ResumedAt"))
			{
				convertedResult.ResumedAt = ResumedAt;
			}
			if (MyInvocation.BoundParameters.ContainsKey("TotalRunningTime"))
			{
				convertedResult.TotalRunningTime = TotalRunningTime;
			}
			if (MyInvocation.BoundParameters.ContainsKey("Instructions"))
			{
				convertedResult.Instructions = Instructions;
			}
			if (MyInvocation.BoundParameters.ContainsKey("CreationType"))
			{
				convertedResult.CreationType = CreationType;
			}
			if (MyInvocation.BoundParameters.ContainsKey("Visibility"))
			{
				convertedResult.Visibility = Visibility;
			}
			if (MyInvocation.BoundParameters.ContainsKey("InputVariables"))
			{
				convertedResult.InputVariables = InputVariables;
			}
			if (MyInvocation.BoundParameters.ContainsKey("EntityTypeDependencies"))
			{
				convertedResult.EntityTypeDependencies = EntityTypeDependencies;
			}
			if (MyInvocation.BoundParameters.ContainsKey("AdvancedSettings"))
			{
				convertedResult.AdvancedSettings = AdvancedSettings;
			}
			if (MyInvocation.BoundParameters.ContainsKey("TaskVariables"))
			{
				convertedResult.TaskVariables = TaskVariables;
			}
			if (MyInvocation.BoundParameters.ContainsKey(Constants.PARAMETER_ACCESSLEVEL))
			{
				convertedResult.AccessLevel = AccessLevel;
			}

			#endregion



			// Sends exactly one entity. The cast to TaskInstance throws InvalidCastException if
			// CreateInternalObject returns any other type.
			var request = new CreateRequest
			{
				Ticket = Ticket
				,
				Entities = new Entity[] { (TaskInstance)convertedResult.CreateInternalObject() }
			};

			// Single throws InvalidOperationException unless the response holds exactly one
			// entity. The as-cast yields null if that entity is not a TaskInstance.
			var response = ((CreateResponse)ExecuteRequest(request)).Entities.Single() as TaskInstance;

			// Outputs a DTO built from the entity the service returned, not from the one that was
			// sent, so values the service set on creation appear in the output.
			base.WriteObject(new TaskInstanceDTO(response), true);
		}
	}
}
