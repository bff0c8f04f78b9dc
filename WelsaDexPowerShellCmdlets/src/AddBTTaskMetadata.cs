/*
 * Creates one task metadata record through the management service from PowerShell parameters. Each
 * parameter is a public field that PowerShell binds directly. InternalProcess, an override of the
 * base class hook, copies only the parameters the caller actually supplied into a TaskMetadataDTO.
 * It then turns the DTO into a service entity and sends it in a one-element CreateRequest,
 * together with the base class's Ticket, through ExecuteRequest. The single entity returned in the
 * response is wrapped in a new DTO and written to the pipeline.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Management.Automation;
using WelsaDex.PowerShell.DTOs.BT;
using WelsaDex.Powershell;
namespace WelsaDex.Powershell.Cmdlets
{
	/// <summary>
	/// Describes different types of tasks and how they behave.
	/// </summary>
	[Cmdlet(VerbsCommon.Add, "BT_TaskMetadata")]
	[Description("Describes different types of tasks and how they behave.")]
	public class AddBTTaskMetadata : BTBaseCmdLet
	{
		#region Parameters

		/// <summary>
		/// None of the parameters is mandatory, so any subset may be given. A field that is not
		/// passed keeps its CLR default here (Guid.Empty, false, 0 or null), but that default never
		/// reaches the DTO because InternalProcess copies by presence in BoundParameters, not by
		/// value.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
		public Guid Id;

		/// <summary>
		/// Declared as bool rather than a switch, so a value must be written, e.g. -IsDeleted
		/// $false. That explicit false is still copied, because the copy step tests whether the
		/// parameter was bound, not what it holds.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
		public bool IsDeleted;

		[Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
		public DateTime Created;

		[Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
		public DateTime Updated;

		[Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
		public int Version;

		[Parameter(Mandatory = false, HelpMessage = "The current TaskMetadata version in MSPC.", DontShow = false)]
		public int EditVersion;

		[Parameter(Mandatory = false, HelpMessage = "ID of system user wo created the task metadata.", DontShow = false)]
		public Guid SystemUserId;

		[Parameter(Mandatory = false, HelpMessage = "Organization ID of the workgroup that owns this instance.", DontShow = false)]
		public Guid WorkgroupOrganizationId;

		[Parameter(Mandatory = false, HelpMessage = "The ID of the default system user who owns executing this task.", DontShow = false)]
		public Guid DefaultAssignedToUserId;

		[Parameter(Mandatory = false, HelpMessage = "The ID of the default team who owns executing this task.", DontShow = false)]
		public Guid DefaultAssignedToTeamId;

		[Parameter(Mandatory = false, HelpMessage = "Callback handler name.", DontShow = false)]
		public string CallbackHandlerName;

		/// <summary>
		/// A single string, not an array, so several handler names have to be packed into one value
		/// by the caller. It is copied to the DTO unchanged, with no splitting or validation here.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Additional callback handler names.\n            These are used so each metadata can support\n            more than one action handler. For operations\n            that manage the lifecycle of the metadata, they\n            use the default handler (specified in \n            CallbackHandlerName).", DontShow = false)]
		public string AdditionalCallbackHandlerNames;

		[Parameter(Mandatory = false, HelpMessage = "Name, a friendly name.", DontShow = false)]
		public string Name;

		[Parameter(Mandatory = false, HelpMessage = "A string identifier used to fetch corresponding translations in resource files.", DontShow = false)]
		public string KeyName;

		[Parameter(Mandatory = false, HelpMessage = "High-level description.", DontShow = false)]
		public string Description;

		[Parameter(Mandatory = false, HelpMessage = "Guidance, list of things the user needs to do.", DontShow = false)]
		public string Instructions;

		/// <summary>
		/// For this and the other enum parameters, PowerShell converts a name such as a string
		/// argument to the enum value during binding. An unknown name therefore fails before
		/// InternalProcess runs and no request is sent.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Default categorization.", DontShow = false)]
		public ManagementProxy.ManagementService.TaskCategory DefaultCategory;

		[Parameter(Mandatory = false, HelpMessage = "Default priority.", DontShow = false)]
		public ManagementProxy.ManagementService.Priority DefaultPriority;

		[Parameter(Mandatory = false, HelpMessage = "Default period (in minutes) to reach reminder time.", DontShow = false)]
		public int DefaultReminderPeriodInMinutes;

		/// <summary>
		/// PowerShell binds a single value into a one-element array. The array is assigned to the
		/// DTO without filtering empty or duplicate entries.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Default keywords associated with this task.", DontShow = false)]
		public string[] DefaultKeywords;

		/// <summary>
		/// This and the next three parameters are nullable, so a caller may bind $null explicitly.
		/// Because the copy step tests presence, an explicit $null is written to the DTO, while
		/// omitting the parameter leaves the DTO's value untouched.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Default due by type.", DontShow = false)]
		public ManagementProxy.ManagementService.DateRepresentType? DefaultDueByType;

		[Parameter(Mandatory = false, HelpMessage = "Default due date.", DontShow = false)]
		public DateTime? DefaultDueBy;

		[Parameter(Mandatory = false, HelpMessage = "Default due by minutes from start.", DontShow = false)]
		public int? DefaultDueByMinutesFromStart;

		[Parameter(Mandatory = false, HelpMessage = "Default reminder date.", DontShow = false)]
		public DateTime? DefaultReminderAt;

		[Parameter(Mandatory = false, HelpMessage = "Task completion type.", DontShow = false)]
		public ManagementProxy.ManagementService.TaskCompletionType CompletionType;

		[Parameter(Mandatory = false, HelpMessage = "Workflow type.", DontShow = false)]
		public string WorkflowType;

		[Parameter(Mandatory = false, HelpMessage = "Activity name.", DontShow = false)]
		public string ActivityName;

		[Parameter(Mandatory = false, HelpMessage = "Number of times the task has been retried.", DontShow = false)]
		public int RetryCount;

		[Parameter(Mandatory = false, HelpMessage = "Is added by the system.", DontShow = false)]
		public bool IsSystemAdded;

		[Parameter(Mandatory = false, HelpMessage = "The .", DontShow = false)]
		public ManagementProxy.ManagementService.TaskLibraryReleaseLevel LibraryReleaseLevel;

		[Parameter(Mandatory = false, HelpMessage = "The visibility.", DontShow = false)]
		public ManagementProxy.ManagementService.MetadataVisibility Visibility;

		[Parameter(Mandatory = false, HelpMessage = "Groups name for this task.", DontShow = false)]
		public string GroupName;

		/// <summary>
		/// The descriptor arrays are passed to the DTO as given. No per-element checks are made in
		/// this cmdlet.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "The input of this task, an array of s.", DontShow = false)]
		public ManagementProxy.ManagementService.TaskVariableDescriptor[] Input;

		[Parameter(Mandatory = false, HelpMessage = "The output of this task, an array of s.", DontShow = false)]
		public ManagementProxy.ManagementService.TaskVariableDescriptor[] Output;

		/// <summary>
		/// These computed arrays, like the one below, are bound and copied exactly like every other
		/// parameter whenever the caller supplies them.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "The s defined in Input, promoted for searchability. Read-only.", DontShow = false)]
		public ManagementProxy.ManagementService.PropertyBusinessType[] InputBusinessTypesComputed;

		[Parameter(Mandatory = false, HelpMessage = "The s defined in Output, promoted for searchability. Read-only.", DontShow = false)]
		public ManagementProxy.ManagementService.PropertyBusinessType[] OutputBusinessTypesComputed;

		[Parameter(Mandatory = false, HelpMessage = "Which entities this type of task can be applied to (and required to run this task).", DontShow = false)]
		public ManagementProxy.ManagementService.EntityTypeDependency[] EntityTypeDependencies;

		/// <summary>
		/// A single service object rather than an array. It is assigned to the DTO only when bound,
		/// like the rest.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Advanced settings for this task metadata.", DontShow = false)]
		public ManagementProxy.ManagementService.TaskAdvancedSettings AdvancedSettings;

		[Parameter(Mandatory = false, HelpMessage = "Whether or not to automatically start the  tasks, taken from the .", DontShow = false)]
		public bool ShouldAutomaticallyStart;

		[Parameter(Mandatory = false, HelpMessage = "The  that this task can be executed in, taken from the .", DontShow = false)]
		public ManagementProxy.ManagementService.AllowedExecutionEnvironmentType AllowedExecutionEnvironment;

		[Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
		public ManagementProxy.ManagementService.AccessLevel AccessLevel;

		#endregion Parameters

		#region Process

		/// <summary>
		/// Builds the DTO from the bound parameters, sends one create request and writes back the
		/// entity the service returns. Each ContainsKey test uses the parameter name as a string
		/// literal, so renaming a field without renaming its string silently stops that value from
		/// being copied.
		/// </summary>
		protected override void InternalProcess()
		{
			// Example: Add-BT_TaskMetadata -Name "X" -DefaultReminderPeriodInMinutes 0 puts two
			// parameter keys in BoundParameters. The DTO then gets Name "X" and a reminder period
			// of 0, and every other property keeps whatever the DTO constructor set. The explicit
			// 0 is kept even though it equals the field default.
			var entityDTO = new TaskMetadataDTO();
			// An explicitly passed Guid.Empty is copied like any other Id. Only an omitted -Id
			// leaves the DTO's Id alone.
			if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
				entityDTO.Id = this.Id;
			if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
				entityDTO.IsDeleted = this.IsDeleted;
			if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
				entityDTO.Created = this.Created;
			if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
				entityDTO.Updated = this.Updated;
			if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
				entityDTO.Version = this.Version;
			if (this.MyInvocation.BoundParameters.ContainsKey("EditVersion"))
				entityDTO.EditVersion = this.EditVersion;
			if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
				entityDTO.SystemUserId = this.SystemUserId;
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId"))
				entityDTO.WorkgroupOrganizationId = this.WorkgroupOrganizationId;
			if (this.MyInvocation.BoundParameters.ContainsKey("DefaultAssignedToUserId"))
				entityDTO.DefaultAssignedToUserId = this.DefaultAssignedToUserId;
			if (this.MyInvocation.BoundParameters.ContainsKey("DefaultAssignedToTeamId"))
				entityDTO.DefaultAssignedToTeamId = this.DefaultAssignedToTeamId;
			if (this.MyInvocation.BoundParameters.ContainsKey("CallbackHandlerName"))
				entityDTO.CallbackHandlerName = this.CallbackHandlerName;
			if (this.MyInvocation.BoundParameters.ContainsKey("AdditionalCallbackHandlerNames"))
				entityDTO.AdditionalCallbackHandlerNames = this.AdditionalCallbackHandlerNames;
			if (this.MyInvocation.BoundParameters.ContainsKey("Name"))
				entityDTO.Name = this.Name;
			if (this.MyInvocation.BoundParameters.ContainsKey("KeyName"))
				entityDTO.KeyName = this.KeyName;
			if (this.MyInvocation.BoundParameters.ContainsKey("Description"))
				entityDTO.Description = this.Description;
			if (this.MyInvocation.BoundParameters.ContainsKey("Instructions"))
				entityDTO.Instructions = this.Instructions;
			if (this.MyInvocation.BoundParameters.ContainsKey("DefaultCategory"))
				entityDTO.DefaultCategory = this.DefaultCategory;
			if (this.MyInvocation.BoundParameters.ContainsKey("DefaultPriority"))
				entityDTO.DefaultPriority = this.DefaultPriority;
			if (this.MyInvocation.BoundParameters.ContainsKey("DefaultReminderPeriodInMinutes"))
				entityDTO.DefaultReminderPeriodInMinutes = this.DefaultReminderPeriodInMinutes;
			if (this.MyInvocation.BoundParameters.ContainsKey("DefaultKeywords"))
				entityDTO.DefaultKeywords = this.DefaultKeywords;
			if (this.MyInvocation.BoundParameters.ContainsKey("DefaultDueByType"))
				entityDTO.DefaultDueByType = this.DefaultDueByType;
			if (this.MyInvocation.BoundParameters.ContainsKey("DefaultDueBy"))
				entityDTO.DefaultDueBy = this.DefaultDueBy;
			if (this.MyInvocation.BoundParameters.ContainsKey("DefaultDueByMinutesFromStart"))
				entityDTO.DefaultDueByMinutesFromStart = this.DefaultDueByMinutesFromStart;
			if (this.MyInvocation.BoundParameters.ContainsKey("DefaultReminderAt"))
				entityDTO.DefaultReminderAt = this.DefaultReminderAt;
			if (this.MyInvocation.BoundParameters.ContainsKey("CompletionType"))
				entityDTO.CompletionType = this.CompletionType;
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkflowType"))
				entityDTO.WorkflowType = this.WorkflowType;
			if (this.MyInvocation.BoundParameters.ContainsKey("ActivityName"))
				entityDTO.ActivityName = this.ActivityName;
			if (this.MyInvocation.BoundParameters.ContainsKey("RetryCount"))
				entityDTO.RetryCount = this.RetryCount;
			if (this.MyInvocation.BoundParameters.ContainsKey("IsSystemAdded"))
				entityDTO.IsSystemAdded = this.IsSystemAdded;
			if (this.MyInvocation.BoundParameters.ContainsKey("LibraryReleaseLevel"))
				entityDTO.LibraryReleaseLevel = this.LibraryReleaseLevel;
			if (this.MyInvocation.BoundParameters.ContainsKey("Visibility"))
				entityDTO.Visibility = this.Visibility;
			if (this.MyInvocation.BoundParameters.ContainsKey("GroupName"))
				entityDTO.GroupName = this.GroupName;
			if (this.MyInvocation.BoundParameters.ContainsKey("Input"))
				entityDTO.Input = this.Input;
			if (this.MyInvocation.BoundParameters.ContainsKey("Output"))
				entityDTO.Output = this.Output;
			if (this.MyInvocation.BoundParameters.ContainsKey("InputBusinessTypesComputed"))
				entityDTO.InputBusinessTypesComputed = this.InputBusinessTypesComputed;
			if (this.MyInvocation.BoundParameters.ContainsKey("OutputBusinessTypesComputed"))
				entityDTO.OutputBusinessTypesComputed = this.OutputBusinessTypesComputed;
			if (this.MyInvocation.BoundParameters.ContainsKey("EntityTypeDependencies"))
				entityDTO.EntityTypeDependencies = this.EntityTypeDependencies;
			if (this.MyInvocation.BoundParameters.ContainsKey("AdvancedSettings"))
				entityDTO.AdvancedSettings = this.AdvancedSettings;
			if (this.MyInvocation.BoundParameters.ContainsKey("ShouldAutomaticallyStart"))
				entityDTO.ShouldAutomaticallyStart = this.ShouldAutomaticallyStart;
			if (this.MyInvocation.BoundParameters.ContainsKey("AllowedExecutionEnvironment"))
				entityDTO.AllowedExecutionEnvironment = this.AllowedExecutionEnvironment;
			if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
				entityDTO.AccessLevel = this.AccessLevel;
			// The request is built only after every supplied field is on the DTO, so the entity
			// created from it below reflects all of them.
			var request = new ManagementProxy.ManagementService.CreateRequest();
			// The base class supplies the Ticket value that travels with the request.
			request.Ticket = this.Ticket;
			// CreateInternalObject's result is cast to TaskMetadata. If it returned another type,
			// the cast would throw InvalidCastException before anything is sent. The array always
			// holds exactly this one entity.
			request.Entities = new ManagementProxy.ManagementService.Entity[] { (ManagementProxy.ManagementService.TaskMetadata)entityDTO.CreateInternalObject() };
			// The generic ExecuteRequest result is cast to CreateResponse. A response of any other
			// type throws InvalidCastException here.
			var response = (ManagementProxy.ManagementService.CreateResponse)this.ExecuteRequest(request);
			// Single enforces one entity in, one entity out, and throws InvalidOperationException
			// if the response holds zero entities or more than one. The as cast yields null,
			// rather than throwing, when that entity is not a TaskMetadata.
			var result = response.Entities.Single() as ManagementProxy.ManagementService.TaskMetadata;
			// The returned entity is wrapped in a fresh DTO rather than reusing entityDTO, so the
			// output reflects what the service sent back. The second argument asks PowerShell to
			// enumerate the object if it is a collection.
			WriteObject(new TaskMetadataDTO(result), true);
		}

		#endregion Process

	}
}
