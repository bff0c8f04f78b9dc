/*
 * Two PowerShell cmdlets that update and delete task instance records through the management
 * service. Set-BT_TaskInstance takes task instance DTOs, works on what CloneObject returns for
 * them, and overwrites only those fields whose parameters the caller actually bound. It then turns
 * each DTO into an internal TaskInstance, sends them all in one UpdateRequest, and writes DTOs
 * rebuilt from the response back to the pipeline. Remove-BT_TaskInstance asks the host for
 * confirmation unless -Force is given, then sends one DeleteRequest naming every given Id. Both
 * depend on the base class for the parameter set names, the Ticket, ExecuteRequest and the
 * InternalProcess hook.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Management.Automation;
using System.Management.Automation.Host;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Cmdlet that patches task instances. Only the taskinstance parameter names a parameter set.
    /// Every field parameter below has no ParameterSetName, so it can be combined with either
    /// environment parameter set.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "BT_TaskInstance")]
    [Description("Describes an actual task for execution.")]
    public class SetBTTaskInstance : BTBaseCmdLet
    {
        /// <summary>
        /// Mandatory in both parameter sets, and it can arrive from the pipeline either as whole
        /// objects or by property name. Every DTO in the array receives the same field overrides
        /// and is sent in the same update request.
        /// </summary>
        [Parameter(ParameterSetName = EnvironmentParameterSetName, Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = EnvironmentUrlParameterSetName, Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public TaskInstanceDTO[] taskinstance;

        /// <summary>
        /// Most parameters from here on are value types, so an unbound one still holds its default
        /// (Guid.Empty, false, DateTime.MinValue, 0). The BoundParameters checks in InternalProcess
        /// keep those defaults from overwriting real values.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)] public Guid Id;
		[Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)] public bool IsDeleted;
		[Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)] public DateTime Created;
		[Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)] public DateTime Updated;
		[Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)] public int Version;
		
		/// <summary>
		/// Reference-type parameters such as this string are copied only when bound, so an explicit
		/// empty or $null value can still be written on purpose.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = @"Name of this specific task instance.
            Can be used to identify different instances of the same task metadata.", DontShow = false)] public string Name;
		[Parameter(Mandatory = false, HelpMessage = @"High-level description.", DontShow = false)] public string Description;
		[Parameter(Mandatory = false, HelpMessage = @"ID of the parent task.", DontShow = false)] public Guid ParentId;
		[Parameter(Mandatory = false, HelpMessage = @"ID of the linked task.", DontShow = false)] public Guid LinkedTaskId;
		[Parameter(Mandatory = false, HelpMessage = @"The ID of system user this task was created by.", DontShow = false)] public Guid SystemUserId;
		[Parameter(Mandatory = false, HelpMessage = @"ID of the organization representing the customer for which this task is for.", DontShow = false)] public Guid OrganizationId;
		[Parameter(Mandatory = false, HelpMessage = @"The ID of the system user who owns executing this task.", DontShow = false)] public Guid AssignedToUserId;
		[Parameter(Mandatory = false, HelpMessage = @"The ID of the team who owns executing this task.", DontShow = false)] public Guid AssignedToTeamId;
		[Parameter(Mandatory = false, HelpMessage = @"ID of the system user who triggers this task.", DontShow = false)] public Guid TriggeredViaUserId;
		/// <summary>
		/// A bound navigation object is assigned as one shared reference to every entity in the
		/// batch, not a separate copy per entity.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = @"The navigation property of the related task metadata.", DontShow = false)] public TaskMetadata TaskMetadata;
		[Parameter(Mandatory = false, HelpMessage = @"Task status.", DontShow = false)] public TaskStatus Status;
		[Parameter(Mandatory = false, HelpMessage = @"Status message.", DontShow = false)] public string StatusMessage;
		[Parameter(Mandatory = false, HelpMessage = @"Automation status.", DontShow = false)] public AutomationStatus AutomationStatus;
		[Parameter(Mandatory = false, HelpMessage = @"Error code.", DontShow = false)] public ErrorCode ErrorCode;
		[Parameter(Mandatory = false, HelpMessage = @"Error message.", DontShow = false)] public string ErrorMessage;
		[Parameter(Mandatory = false, HelpMessage = @"Named parameters of the task error.
            This is the array representation, for the SOAP Api.", DontShow = false)] public NamedParameter[] ErrorParameters;
		[Parameter(Mandatory = false, HelpMessage = @"Callback status.", DontShow = false)] public CallbackStatus CallbackStatus;
		[Parameter(Mandatory = false, HelpMessage = @"Release mode.", DontShow = false)] public ReleaseMode ReleaseMode;
		/// <summary>
		/// Because the type is nullable, binding $null here is accepted and clears Category on
		/// every entity. Leaving the parameter out keeps each entity's own value.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = @"Category.", DontShow = false)] public Nullable<TaskCategory> Category;
		[Parameter(Mandatory = false, HelpMessage = @"Priority.", DontShow = false)] public Nullable<Priority> Priority;
		[Parameter(Mandatory = false, HelpMessage = @"Started at date. Denotes the date after task instance has moved to processing state.", DontShow = false)] public DateTime StartedAt;
		[Parameter(Mandatory = false, HelpMessage = @"Due by type.", DontShow = false)] public Nullable<DateRepresentType> DueByType;
		[Parameter(Mandatory = false, HelpMessage = @"Due date.", DontShow = false)] public Nullable<DateTime> DueBy;
		[Parameter(Mandatory = false, HelpMessage = @"Due by minutes from start.", DontShow = false)] public Nullable<Int32> DueByMinutesFromStart;
		[Parameter(Mandatory = false, HelpMessage = @"Completed at date.", DontShow = false)] public DateTime CompletedAt;
		[Parameter(Mandatory = false, HelpMessage = @"Reminder date.", DontShow = false)] public Nullable<DateTime> ReminderAt;
		[Parameter(Mandatory = false, HelpMessage = @"Keywords that facilitate searches.", DontShow = false)] public string[] Keywords;
		[Parameter(Mandatory = false, HelpMessage = @"Task completion type.", DontShow = false)] public TaskCompletionType CompletionType;
		[Parameter(Mandatory = false, HelpMessage = @"Notes.", DontShow = false)] public string Notes;
		[Parameter(Mandatory = false, HelpMessage = @"Execution order for this task, among the set of tasks associated with a given offering.", DontShow = false)] public Double ExecutionOrder;
		[Parameter(Mandatory = false, HelpMessage = @"Information about how this record was generated.", DontShow = false)] public string GeneratedByInformation;
		[Parameter(Mandatory = false, HelpMessage = @"ID of the offering instance this task belongs to.", DontShow = false)] public Guid OfferingInstanceId;
		[Parameter(Mandatory = false, HelpMessage = @"The navigation property of the related offering instance.", DontShow = false)] public OfferingInstance OfferingInstance;
		[Parameter(Mandatory = false, HelpMessage = @"Resumed at date.
            The Service will ignore any updates to this field outside of the ORM.", DontShow = false)] public DateTime ResumedAt;
		[Parameter(Mandatory = false, HelpMessage = @"Effective total running time in milliseconds, accounting for paused states.
            The Service will ignore any updates to this field outside of the ORM.", DontShow = false)] public Int64 TotalRunningTime;
		[Parameter(Mandatory = false, HelpMessage = @"Guidance, list of things the user needs to do.", DontShow = false)] public string Instructions;
		[Parameter(Mandatory = false, HelpMessage = @"Creation type.", DontShow = false)] public CallableMetadataCreationType CreationType;
		/// <summary>
		/// A bound array parameter is assigned by reference, so all entities in one call end up
		/// pointing at the same array instance.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = @"The variables input into this task, stored as an XML array.", DontShow = false)] public TaskInstanceVariableMapping[] InputVariables;
		[Parameter(Mandatory = false, HelpMessage = @"Which entities this type of task can be applied to (and required to run this task).", DontShow = false)] public EntityTypeDependency[] EntityTypeDependencies;
		[Parameter(Mandatory = false, HelpMessage = @"Advanced settings for this task instance.", DontShow = false)] public TaskAdvancedSettings AdvancedSettings;
		[Parameter(Mandatory = false, HelpMessage = @"The navigation property of the related task variable.", DontShow = false)] public TaskVariable[] TaskVariables;
		[Parameter(Mandatory = false, HelpMessage = @"The access level of this entity.  This is read-write if the entity can be used during an update,
            and is read-only if the entity is not valid to use for an update.", DontShow = false)] public AccessLevel AccessLevel;

        /// <summary>
        /// Applies the bound overrides to each DTO, converts the DTOs, performs one update call and
        /// emits the service's returned entities rather than the local copies.
        /// </summary>
        protected override void InternalProcess()
        {
            // The field is reassigned to CloneObject's result, and the loop below edits the
            // entities it returns.
            taskinstance = taskinstance.CloneObject();
			var ret = new List<TaskInstance>();
			foreach (var entity in taskinstance)
			{
                // ContainsKey tells an explicitly passed value apart from a default. For example,
                // running with only -Status Completed changes Status on each entity, and Id, Name
                // and every other field stay as they came in on the DTO.
                if (this.MyInvocation.BoundParameters.ContainsKey("Id")) entity.Id = this.Id;
				if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted")) entity.IsDeleted = this.IsDeleted;
				if (this.MyInvocation.BoundParameters.ContainsKey("Created")) entity.Created = this.Created;
				if (this.MyInvocation.BoundParameters.ContainsKey("Updated")) entity.Updated = this.Updated;
				if (this.MyInvocation.BoundParameters.ContainsKey("Version")) entity.Version = this.Version;
                
				if (this.MyInvocation.BoundParameters.ContainsKey("Name")) entity.Name = this.Name;
				if (this.MyInvocation.BoundParameters.ContainsKey("Description")) entity.Description = this.Description;
				if (this.MyInvocation.BoundParameters.ContainsKey("ParentId")) entity.ParentId = this.ParentId;
				if (this.MyInvocation.BoundParameters.ContainsKey("LinkedTaskId")) entity.LinkedTaskId = this.LinkedTaskId;
				if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId")) entity.SystemUserId = this.SystemUserId;
				if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId")) entity.OrganizationId = this.OrganizationId;
				if (this.MyInvocation.BoundParameters.ContainsKey("AssignedToUserId")) entity.AssignedToUserId = this.AssignedToUserId;
				if (this.MyInvocation.BoundParameters.ContainsKey("AssignedToTeamId")) entity.AssignedToTeamId = this.AssignedToTeamId;
				if (this.MyInvocation.BoundParameters.ContainsKey("TriggeredViaUserId")) entity.TriggeredViaUserId = this.TriggeredViaUserId;
				// Navigation properties are assigned as given. No id field such as a TaskMetadata
				// id is derived from them here.
				if (this.MyInvocation.BoundParameters.ContainsKey("TaskMetadata")) entity.TaskMetadata = this.TaskMetadata;
				if (this.MyInvocation.BoundParameters.ContainsKey("Status")) entity.Status = this.Status;
				if (this.MyInvocation.BoundParameters.ContainsKey("StatusMessage")) entity.StatusMessage = this.StatusMessage;
				if (this.MyInvocation.BoundParameters.ContainsKey("AutomationStatus")) entity.AutomationStatus = this.AutomationStatus;
				if (this.MyInvocation.BoundParameters.ContainsKey("ErrorCode")) entity.ErrorCode = this.ErrorCode;
				if (this.MyInvocation.BoundParameters.ContainsKey("ErrorMessage")) entity.ErrorMessage = this.ErrorMessage;
				if (this.MyInvocation.BoundParameters.ContainsKey("ErrorParameters")) entity.ErrorParameters = this.ErrorParameters;
				if (this.MyInvocation.BoundParameters.ContainsKey("CallbackStatus")) entity.CallbackStatus = this.CallbackStatus;
				if (this.MyInvocation.BoundParameters.ContainsKey("ReleaseMode")) entity.ReleaseMode = this.ReleaseMode;
				if (this.MyInvocation.BoundParameters.ContainsKey("Category")) entity.Category = this.Category;
				if (this.MyInvocation.BoundParameters.ContainsKey("Priority")) entity.Priority = this.Priority;
				if (this.MyInvocation.BoundParameters.ContainsKey("StartedAt")) entity.StartedAt = this.StartedAt;
				if (this.MyInvocation.BoundParameters.ContainsKey("DueByType")) entity.DueByType = this.DueByType;
				if (this.MyInvocation.BoundParameters.ContainsKey("DueBy")) entity.DueBy = this.DueBy;
				if (this.MyInvocation.BoundParameters.ContainsKey("DueByMinutesFromStart")) entity.DueByMinutesFromStart = this.DueByMinutesFromStart;
				if (this.MyInvocation.BoundParameters.ContainsKey("CompletedAt")) entity.CompletedAt = this.CompletedAt;
				if (this.MyInvocation.BoundParameters.ContainsKey("ReminderAt")) entity.ReminderAt = this.ReminderAt;
				// Keywords is replaced as a whole array, not merged with the entity's existing
				// keywords.
				if (this.MyInvocation.BoundParameters.ContainsKey("Keywords")) entity.Keywords = this.Keywords;
				if (this.MyInvocation.BoundParameters.ContainsKey("CompletionType")) entity.CompletionType = this.CompletionType;
				if (this.MyInvocation.BoundParameters.ContainsKey("Notes")) entity.Notes = this.Notes;
				if (this.MyInvocation.BoundParameters.ContainsKey("ExecutionOrder")) entity.ExecutionOrder = this.ExecutionOrder;
				if (this.MyInvocation.BoundParameters.ContainsKey("GeneratedByInformation")) entity.GeneratedByInformation = this.GeneratedByInformation;
				if (this.MyInvocation.BoundParameters.ContainsKey("OfferingInstanceId")) entity.OfferingInstanceId = this.OfferingInstanceId;
				if (this.MyInvocation.BoundParameters.ContainsKey("OfferingInstance")) entity.OfferingInstance = this.OfferingInstance;
				if (this.MyInvocation.BoundParameters.ContainsKey("ResumedAt")) entity.ResumedAt = this.ResumedAt;
				// Because TotalRunningTime is an Int64 value type, binding it with 0 still counts
				// as an explicit override.
				if (this.MyInvocation.BoundParameters.ContainsKey("TotalRunningTime")) entity.TotalRunningTime = this.TotalRunningTime;
				if (this.MyInvocation.BoundParameters.ContainsKey("Instructions")) entity.Instructions = this.Instructions;
				if (this.MyInvocation.BoundParameters.ContainsKey("CreationType")) entity.CreationType = this.CreationType;
				if (this.MyInvocation.BoundParameters.ContainsKey("InputVariables")) entity.InputVariables = this.InputVariables;
				if (this.MyInvocation.BoundParameters.ContainsKey("EntityTypeDependencies")) entity.EntityTypeDependencies = this.EntityTypeDependencies;
				if (this.MyInvocation.BoundParameters.ContainsKey("AdvancedSettings")) entity.AdvancedSettings = this.AdvancedSettings;
				if (this.MyInvocation.BoundParameters.ContainsKey("TaskVariables")) entity.TaskVariables = this.TaskVariables;
				if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel")) entity.AccessLevel = this.AccessLevel;
				
				// The direct cast throws InvalidCastException if CreateInternalObject returns
				// anything other than a TaskInstance, and that stops the whole batch before any
				// request is sent.
				ret.Add((TaskInstance)entity.CreateInternalObject());
			}

            // All converted entities go in one request, so the service sees a single update call
            // however many DTOs were passed.
            var request = new UpdateRequest();
            // The Ticket comes from the base cmdlet and is attached to the request unchanged.
            request.Ticket = this.Ticket;
            request.Entities = ret.ToArray();
            // The direct cast throws if ExecuteRequest returns a different response type. Output
            // is built from response.Entities, so whatever values the service returns are what the
            // caller sees.
            var response = (UpdateResponse)this.ExecuteRequest(request);
            var result = new List<TaskInstanceDTO>();
            foreach (var entity in response.Entities)
            {
                // Each returned entity is cast back to TaskInstance and wrapped in a fresh DTO for
                // PowerShell output.
                result.Add(new TaskInstanceDTO((TaskInstance)entity));
            }
            // Passing true enumerates the array, so two updated entities reach the pipeline as two
            // separate objects rather than one array object.
            this.WriteObject(result.ToArray(), true);
        }
    }
	
	/// <summary>
	/// Cmdlet that deletes task instances by id after an optional interactive confirmation.
	/// </summary>
	[Cmdlet(VerbsCommon.Remove, "BT_TaskInstance")]
    [Description("Describes an actual task for execution.")]
    public class RemoveBTTaskInstance : BTBaseCmdLet
    {
        /// <summary>
        /// Mandatory in both parameter sets and accepted from the pipeline by value or by property
        /// name, so objects with an Id property can be piped in directly.
        /// </summary>
        [Parameter(ParameterSetName = EnvironmentParameterSetName, Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = EnvironmentUrlParameterSetName, Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public Guid[] Id;
        
        /// <summary>
        /// When present, this skips the confirmation prompt.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
        public SwitchParameter Force = false;

        protected override void InternalProcess()
        {
            // Without -Force, one prompt covers the whole Id array rather than asking once per id.
            if (!this.Force.IsPresent)
            {
                ChoiceDescription choice1 = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                ChoiceDescription choice2 = new ChoiceDescription("&No", "This means the object(s) won't be deleted");
                Collection<ChoiceDescription> options = new Collection<ChoiceDescription> { choice1, choice2 };
                // PromptForChoice returns the index of the chosen option, and the default is index
                // 1, which is No. Pressing Enter therefore returns 1, and anything other than 0
                // (Yes) ends the method before a request is built.
                if (this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the TaskInstance object?",
                    options, 1) != 0)
                {
                    // An early return sends nothing and writes nothing, so a declined prompt
                    // leaves no output.
                    return;
                }
            }
            // Each Guid becomes one EntityTarget whose EntityName is the type name "TaskInstance",
            // which tells the delete call which entity type the id belongs to.
            var targets = new List<EntityTarget>();
            foreach (var i in this.Id)
            {
                targets.Add(new EntityTarget() { Id= i, EntityName=typeof(TaskInstance).Name });
            }
            // All targets go in one DeleteRequest with the base Ticket. The response from
            // ExecuteRequest is discarded, and the cmdlet writes no output.
            var request = new DeleteRequest(){Ticket = Ticket,EntityTargets = targets.ToArray()};
            this.ExecuteRequest(request);
        }
    }
}
