/*
 * Updates TaskMetadata records by taking DTOs from the pipeline or from -taskmetadata and
 * overwriting, on each one, the fields whose parameters the caller bound. InternalProcess first
 * swaps the incoming array for a cloned copy. For every DTO it applies the same bound values,
 * converts the DTO through CreateInternalObject into a proxy TaskMetadata, and collects the
 * result. One UpdateRequest with the inherited Ticket carries the whole batch. Each entity in the
 * UpdateResponse is then wrapped in a new DTO and written out as its own pipeline object. Unbound
 * parameters leave the DTO's existing values untouched, which is what lets a caller change only a
 * few fields.
 */
using System;
using System.Linq;
using System.Management.Automation;
using System.Collections.Generic;

using Management = ManagementProxy.ManagementService;
using DTOs = WelsaDex.PowerShell.DTOs.BT;

namespace WelsaDex.Powershell.Cmdlets
{
	[Cmdlet(VerbsCommon.Set, "BT_TaskMetadata"), System.ComponentModel.Description(@"Describes different types of tasks and how they behave.")]
	public class SetBTTaskMetadata : BTBaseCmdLet
	{
		#region Parameters
		
		/// <summary>
		/// Both parameter sets require the DTOs. Binding by value or by property name lets
		/// TaskMetadataDTO objects be piped straight in.
		/// </summary>
		[Parameter(ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The entities to update.")]
		[Parameter(ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "Url", Mandatory = true, HelpMessage = "The entities to update.")]
		public DTOs.TaskMetadataDTO[] taskmetadata;

		/// <summary>
		/// Every parameter below applies to all DTOs in the batch. For example, piping three DTOs
		/// with -Id X sends three entities that all carry X as their ID.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "ID.", ValueFromPipeline = false)]
		public System.Guid Id;

		[Parameter(Mandatory = false, HelpMessage = "Is deleted.", ValueFromPipeline = false)]
		public Boolean IsDeleted;

		[Parameter(Mandatory = false, HelpMessage = "Created.", ValueFromPipeline = false)]
		public DateTime Created;

		[Parameter(Mandatory = false, HelpMessage = "Updated.", ValueFromPipeline = false)]
		public DateTime Updated;

		[Parameter(Mandatory = false, HelpMessage = "Version.", ValueFromPipeline = false)]
		public Int32 Version;

		/// <summary>
		/// EditVersion is copied to its own DTO field, independent of Version; neither is compared,
		/// checked or incremented by this cmdlet.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "The current TaskMetadata version in MSPC.", ValueFromPipeline = false)]
		public Int32 EditVersion;

		[Parameter(Mandatory = false, HelpMessage = "ID of system user wo created the task metadata.", ValueFromPipeline = false)]
		public System.Guid SystemUserId;

		[Parameter(Mandatory = false, HelpMessage = "Organization ID of the workgroup that owns this instance.", ValueFromPipeline = false)]
		public System.Guid WorkgroupOrganizationId;

		[Parameter(Mandatory = false, HelpMessage = "The ID of the default system user who owns executing this task.", ValueFromPipeline = false)]
		public System.Guid DefaultAssignedToUserId;

		[Parameter(Mandatory = false, HelpMessage = "The ID of the default team who owns executing this task.", ValueFromPipeline = false)]
		public System.Guid DefaultAssignedToTeamId;

		[Parameter(Mandatory = false, HelpMessage = "Callback handler name.", ValueFromPipeline = false)]
		public String CallbackHandlerName;

		[Parameter(Mandatory = false, HelpMessage = @"Additional callback handler names.
            These are used so each metadata can support
            more than one action handler. For operations
            that manage the lifecycle of the metadata, they
            use the default handler (specified in 
            CallbackHandlerName).", ValueFromPipeline = false)]
		public String AdditionalCallbackHandlerNames;

		[Parameter(Mandatory = false, HelpMessage = "Name, a friendly name.", ValueFromPipeline = false)]
		public String Name;

		[Parameter(Mandatory = false, HelpMessage = "A string identifier used to fetch corresponding translations in resource files.", ValueFromPipeline = false)]
		public String KeyName;

		[Parameter(Mandatory = false, HelpMessage = "High-level description.", ValueFromPipeline = false)]
		public String Description;

		[Parameter(Mandatory = false, HelpMessage = "Guidance, list of things the user needs to do.", ValueFromPipeline = false)]
		public String Instructions;

		[Parameter(Mandatory = false, HelpMessage = "Default categorization.", ValueFromPipeline = false)]
		public Management.TaskCategory DefaultCategory;

		[Parameter(Mandatory = false, HelpMessage = "Default priority.", ValueFromPipeline = false)]
		public Management.Priority DefaultPriority;

		[Parameter(Mandatory = false, HelpMessage = "Default period (in minutes) to reach reminder time.", ValueFromPipeline = false)]
		public Int32 DefaultReminderPeriodInMinutes;

		/// <summary>
		/// Array parameters replace the DTO's whole array rather than merging with it. For example,
		/// -DefaultKeywords a,b leaves exactly a and b, whatever keywords the DTO had before.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Default keywords associated with this task.", ValueFromPipeline = false)]
		public String[] DefaultKeywords;

		/// <summary>
		/// The four nullable Default* parameters let a caller clear a value. -DefaultDueBy $null
		/// counts as bound and writes null, whereas omitting -DefaultDueBy keeps the DTO's existing
		/// date.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Default due by type.")]
		public Management.DateRepresentType? DefaultDueByType;

		[Parameter(Mandatory = false, HelpMessage = "Default due date.")]
		public DateTime? DefaultDueBy;

		[Parameter(Mandatory = false, HelpMessage = "Default due by minutes from start.")]
		public Int32? DefaultDueByMinutesFromStart;

		[Parameter(Mandatory = false, HelpMessage = "Default reminder date.")]
		public DateTime? DefaultReminderAt;

		[Parameter(Mandatory = false, HelpMessage = "Task completion type.", ValueFromPipeline = false)]
		public Management.TaskCompletionType CompletionType;

		[Parameter(Mandatory = false, HelpMessage = "Workflow type.", ValueFromPipeline = false)]
		public String WorkflowType;

		[Parameter(Mandatory = false, HelpMessage = "Activity name.", ValueFromPipeline = false)]
		public String ActivityName;

		[Parameter(Mandatory = false, HelpMessage = "Number of times the task has been retried.", ValueFromPipeline = false)]
		public Int32 RetryCount;

		[Parameter(Mandatory = false, HelpMessage = @"The .", ValueFromPipeline = false)]
		public Management.TaskLibraryReleaseLevel LibraryReleaseLevel;

		[Parameter(Mandatory = false, HelpMessage = @"The visibility.", ValueFromPipeline = false)]
		public Management.MetadataVisibility Visibility;

		[Parameter(Mandatory = false, HelpMessage = "Groups name for this task.", ValueFromPipeline = false)]
		public String GroupName;

		[Parameter(Mandatory = false, HelpMessage = "The input of this task, an array of s.", ValueFromPipeline = false)]
		public Management.TaskVariableDescriptor[] Input;

		[Parameter(Mandatory = false, HelpMessage = "The output of this task, an array of s.", ValueFromPipeline = false)]
		public Management.TaskVariableDescriptor[] Output;

		/// <summary>
		/// Copied like any other field when bound; nothing in this cmdlet derives it from Input.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "The s defined in Input, promoted for searchability. Read-only.", ValueFromPipeline = false)]
		public Management.PropertyBusinessType[] InputBusinessTypesComputed;

		[Parameter(Mandatory = false, HelpMessage = "The s defined in Output, promoted for searchability. Read-only.", ValueFromPipeline = false)]
		public Management.PropertyBusinessType[] OutputBusinessTypesComputed;

		[Parameter(Mandatory = false, HelpMessage = "Which entities this type of task can be applied to (and required to run this task).", ValueFromPipeline = false)]
		public Management.EntityTypeDependency[] EntityTypeDependencies;

		/// <summary>
		/// Replaces the DTO's settings object as a whole, so one setting cannot be patched on its
		/// own through this parameter.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Advanced settings for this task metadata.", ValueFromPipeline = false)]
		public Management.TaskAdvancedSettings AdvancedSettings;

		[Parameter(Mandatory = false, HelpMessage = @"Whether or not to automatically start the  tasks, taken from the .", ValueFromPipeline = false)]
		public Boolean ShouldAutomaticallyStart;

		[Parameter(Mandatory = false, HelpMessage = @"The  that this task can be executed in, taken from the .", ValueFromPipeline = false)]
		public Management.AllowedExecutionEnvironmentType AllowedExecutionEnvironment;

		[Parameter(Mandatory = false, HelpMessage = @"The access level of this entity.  This is read-write if the entity can be used during an update,
            and is read-only if the entity is not valid to use for an update.", ValueFromPipeline = false)]
		public Management.AccessLevel AccessLevel;
		#endregion

		/// <summary>
		/// Uses the lists declared at its start for only the DTOs bound in this call, so each call
		/// sends its own request.
		/// </summary>
		protected override void InternalProcess()
		{
			//Make a clone of the original dtos so we can modify them without affecting other Powershell commands in the pipeline.
			this.taskmetadata = WelsaDex.LinqUtils.CloneObject<DTOs.TaskMetadataDTO[]>(this.taskmetadata);
			// entityList keeps the DTOs' order. The request and response are declared here but
			// only filled after every DTO has been converted.
			var entityList = new List<Management.TaskMetadata>();
			var request = new Management.UpdateRequest();
			Management.UpdateResponse response;

			// Each DTO gets the same overrides, because the bound-parameter set does not change
			// during the loop.
			foreach (var dto in this.taskmetadata)
			{
				// Only bound parameters overwrite. A DTO whose Name is Y becomes X with -Name X
				// and stays Y without it. The key strings must match the field names exactly, or
				// the value is silently ignored.
				if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
				{
					dto.Id = Id;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
				{
					dto.IsDeleted = IsDeleted;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
				{
					dto.Created = Created;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
				{
					dto.Updated = Updated;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
				{
					dto.Version = Version;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("EditVersion"))
				{
					dto.EditVersion = EditVersion;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
				{
					dto.SystemUserId = SystemUserId;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId"))
				{
					dto.WorkgroupOrganizationId = WorkgroupOrganizationId;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("DefaultAssignedToUserId"))
				{
					dto.DefaultAssignedToUserId = DefaultAssignedToUserId;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("DefaultAssignedToTeamId"))
				{
					dto.DefaultAssignedToTeamId = DefaultAssignedToTeamId;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("CallbackHandlerName"))
				{
					dto.CallbackHandlerName = CallbackHandlerName;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("AdditionalCallbackHandlerNames"))
				{
					dto.AdditionalCallbackHandlerNames = AdditionalCallbackHandlerNames;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("Name"))
				{
					dto.Name = Name;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("KeyName"))
				{
					dto.KeyName = KeyName;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("Description"))
				{
					dto.Description = Description;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("Instructions"))
				{
					dto.Instructions = Instructions;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("DefaultCategory"))
				{
					dto.DefaultCategory = DefaultCategory;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("DefaultPriority"))
				{
					dto.DefaultPriority = DefaultPriority;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("DefaultReminderPeriodInMinutes"))
				{
					dto.DefaultReminderPeriodInMinutes = DefaultReminderPeriodInMinutes;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("DefaultKeywords"))
				{
					dto.DefaultKeywords = DefaultKeywords;
				}
				// Because DefaultDueByType is nullable, binding $null clears the type on every
				// DTO, while leaving it out keeps each DTO's own type.
				if (this.MyInvocation.BoundParameters.ContainsKey("DefaultDueByType"))
				{
					dto.DefaultDueByType = DefaultDueByType;
				}
				if (this.MyInvocation.BoundParameters.ContainsKey("DefaultDueBy"))
				{
					dto.DefaultDueBy = DefaultDueBy;
				}
				if (this.MyInvocation.BoundParameters.ContainsKey("DefaultDueByMinutesFromStart"))
				{
					dto.DefaultDueByMinutesFromStart = DefaultDueByMinutesFromStart;
				}
				if (this.MyInvocation.BoundParameters.ContainsKey("DefaultReminderAt"))
				{
					dto.DefaultReminderAt = DefaultReminderAt;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("CompletionType"))
				{
					dto.CompletionType = CompletionType;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("WorkflowType"))
				{
					dto.WorkflowType = WorkflowType;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("ActivityName"))
				{
					dto.ActivityName = ActivityName;
				}

				// Only a bound value changes RetryCount. Passing -RetryCount 0 writes zero, which
				// is different from not passing it at all.
				if (this.MyInvocation.BoundParameters.ContainsKey("RetryCount"))
				{
					dto.RetryCount = RetryCount;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("LibraryReleaseLevel"))
				{
					dto.LibraryReleaseLevel = LibraryReleaseLevel;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("Visibility"))
				{
					dto.Visibility = Visibility;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("GroupName"))
				{
					dto.GroupName = GroupName;
				}

				// The descriptor arrays replace the DTO's lists wholesale. Passing an empty array,
				// which is allowed for this optional parameter, leaves the DTO with an empty list.
				if (this.MyInvocation.BoundParameters.ContainsKey("Input"))
				{
					dto.Input = Input;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("Output"))
				{
					dto.Output = Output;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("InputBusinessTypesComputed"))
				{
					dto.InputBusinessTypesComputed = InputBusinessTypesComputed;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("OutputBusinessTypesComputed"))
				{
					dto.OutputBusinessTypesComputed = OutputBusinessTypesComputed;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("EntityTypeDependencies"))
				{
					dto.EntityTypeDependencies = EntityTypeDependencies;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("AdvancedSettings"))
				{
					dto.AdvancedSettings = AdvancedSettings;
				}

				// As a plain Boolean this is set only through an explicit value.
				// -ShouldAutomaticallyStart:$false writes false, and omitting it keeps the DTO's
				// current flag.
				if (this.MyInvocation.BoundParameters.ContainsKey("ShouldAutomaticallyStart"))
				{
					dto.ShouldAutomaticallyStart = ShouldAutomaticallyStart;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("AllowedExecutionEnvironment"))
				{
					dto.AllowedExecutionEnvironment = AllowedExecutionEnvironment;
				}

				// AccessLevel is copied like the others, with no check that the target entity is
				// read-write.
				if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
				{
					dto.AccessLevel = AccessLevel;
				}


				//Convert this DTO into a Management entity.				
				entityList.Add((Management.TaskMetadata)dto.CreateInternalObject());
			}

			// The ticket goes on the request before it is executed, along with every converted
			// entity in loop order.
			request.Ticket = Ticket;
			request.Entities = entityList.ToArray();
			// Every DTO travels in this single request. The cast throws InvalidCastException if
			// ExecuteRequest returns some other response type.
			response = (Management.UpdateResponse)this.ExecuteRequest(request);
			// The output list is built from the response, not from the DTOs that were sent, so it
			// shows what the service returned.
			var taskmetadataList = new List<DTOs.TaskMetadataDTO>();
			// Each returned entity is cast to TaskMetadata; a different entity type in the
			// response throws InvalidCastException.
			foreach (var entity in response.Entities) taskmetadataList.Add(new DTOs.TaskMetadataDTO((Management.TaskMetadata)entity));

			// Passing true makes WriteObject enumerate the array, so each updated DTO goes down
			// the pipeline as its own object rather than as one array.
			this.WriteObject(taskmetadataList.ToArray(), true);
		}
	}
}
