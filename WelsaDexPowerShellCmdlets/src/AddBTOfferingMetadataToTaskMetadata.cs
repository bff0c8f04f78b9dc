namespace WelsaDex.Powershell.Cmdlets
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Management.Automation;

    using WelsaDex.PowerShell.DTOs.BT;
    using ManagementProxy.ManagementService;

    /// <summary>
    ///     <para type="synopsis">
    ///         Association entity between OfferingMetadata entity and TaskMetadata entity.
    ///     </para>
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "BT_OfferingMetadataToTaskMetadata")]
    [Description("Association entity between OfferingMetadata entity and TaskMetadata entity.")]
    public class AddBTOfferingMetadataToTaskMetadata : BTBaseCmdLet
    {
        /// <summary>
        /// 	<para type="description">ID.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public Guid Id;

        /// <summary>
        /// 	<para type="description">Is deleted.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        public bool IsDeleted;

        /// <summary>
        /// 	<para type="description">Created.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Created.")]
        public DateTime Created;

        /// <summary>
        /// 	<para type="description">Updated.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Updated.")]
        public DateTime Updated;

        /// <summary>
        /// 	<para type="description">Version.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        public int Version;

        /// <summary>
        /// 	<para type="description">Is added by the system.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is added by the system.")]
        public bool IsSystemAdded;

        /// <summary>
        /// 	<para type="description">ID of associated offering metadata.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID of associated offering metadata.")]
        public Guid OfferingMetadataId;

        /// <summary>
        /// 	<para type="description">ID of associated task metadata.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID of associated task metadata.")]
        public Guid TaskMetadataId;

        /// <summary>
        /// 	<para type="description">Default execution order for this task, among the set of tasks associated with a given offering.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Default execution order for this task, among the set of tasks associated with a given offering.")]
        public double TaskDefaultExecutionOrder;

        /// <summary>
        /// 	<para type="description">The id of the parent .</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The id of the parent .")]
        public Guid ParentId;

        /// <summary>
        /// 	<para type="description">The id of the linked .</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The id of the linked .")]
        public Guid LinkedTaskId;

        /// <summary>
        /// 	<para type="description">Visibility of the task upon deployment of the offering.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Visibility of the task upon deployment of the offering.")]
        public TaskVisibility Visibility;

        /// <summary>
        /// 	<para type="description">The input of this task in the offering, an array of s.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The input of this task in the offering, an array of s.")]
        public TaskVariableBinding[] Input;

        /// <summary>
        /// 	<para type="description">The output of this task in the offering, an array of s.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The output of this task in the offering, an array of s.")]
        public TaskVariableBinding[] Output;

        /// <summary>
        /// 	<para type="description">The key name.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The key name.")]
        public string KeyName;

        /// <summary>
        /// 	<para type="description">The name, inherited from 's name and overrideable.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The name, inherited from 's name and overrideable.")]
        public string Name;

        /// <summary>
        /// 	<para type="description">The id of the system user who owns executing this task, inherited from the  and overrideable.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The id of the system user who owns executing this task, inherited from the  and overrideable.")]
        public Guid AssignedToUserId;

        /// <summary>
        /// 	<para type="description">The id of the team that owns executing this task, inherited from the  and overrideable.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The id of the team that owns executing this task, inherited from the  and overrideable.")]
        public Guid AssignedToTeamId;

        /// <summary>
        /// 	<para type="description">Whether or not to automatically start the  tasks, inherited from the 
        ///             and overrideable.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether or not to automatically start the  tasks, inherited from the \n            and overrideable.")]
        public bool? ShouldAutomaticallyStart;

        /// <summary>
        /// 	<para type="description">Due by type, inherited from the  and overrideable.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Due by type, inherited from the  and overrideable.")]
        public DateRepresentType? DueByType;

        /// <summary>
        /// 	<para type="description">Due date, inherited from the  and overrideable.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Due date, inherited from the  and overrideable.")]
        public DateTime? DueBy;

        /// <summary>
        /// 	<para type="description">Due by minutes from start, inherited from the  and overrideable.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Due by minutes from start, inherited from the  and overrideable.")]
        public int? DueByMinutesFromStart;

        /// <summary>
        /// 	<para type="description">The selected .</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The selected .")]
        public ExecutionEnvironmentType ExecutionEnvironment;

        /// <summary>
        /// 	<para type="description">The access level of this entity.  This is read-write if the entity can be used during an update,
        ///             and is read-only if the entity is not valid to use for an update.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.")]
        public AccessLevel AccessLevel;

        /// <summary>
        ///     Executes the specific tasks of the command
        /// </summary>
        protected override void InternalProcess()
        {
            // A new, empty association record is built. Only the parameters that were bound are
            // copied onto it, and every other field keeps the DTO's own default.
            OfferingMetadataToTaskMetadataDTO entity = new OfferingMetadataToTaskMetadataDTO();

            // Checking BoundParameters tells an omitted parameter apart from one given its default
            // value. Without the check, unbound Guid, bool and enum fields would be sent as empty,
            // false or the first enum value.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                entity.Id = this.Id;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                entity.IsDeleted = this.IsDeleted;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                entity.Created = this.Created;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                entity.Updated = this.Updated;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                entity.Version = this.Version;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("IsSystemAdded"))
            {
                entity.IsSystemAdded = this.IsSystemAdded;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("OfferingMetadataId"))
            {
                entity.OfferingMetadataId = this.OfferingMetadataId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("TaskMetadataId"))
            {
                entity.TaskMetadataId = this.TaskMetadataId;
            }

            // The order is a double, which lets a task be placed between two existing orders, for
            // example 1.5 between 1 and 2.
            if (this.MyInvocation.BoundParameters.ContainsKey("TaskDefaultExecutionOrder"))
            {
                entity.TaskDefaultExecutionOrder = this.TaskDefaultExecutionOrder;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("ParentId"))
            {
                entity.ParentId = this.ParentId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("LinkedTaskId"))
            {
                entity.LinkedTaskId = this.LinkedTaskId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Visibility"))
            {
                entity.Visibility = this.Visibility;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Input"))
            {
                // The Input and Output binding arrays are assigned by reference without copying.
                // An explicit null is sent as null.
                entity.Input = this.Input;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Output"))
            {
                entity.Output = this.Output;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("KeyName"))
            {
                entity.KeyName = this.KeyName;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Name"))
            {
                entity.Name = this.Name;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AssignedToUserId"))
            {
                entity.AssignedToUserId = this.AssignedToUserId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AssignedToTeamId"))
            {
                entity.AssignedToTeamId = this.AssignedToTeamId;
            }

            // ShouldAutomaticallyStart, DueByType, DueBy and DueByMinutesFromStart are nullable.
            // Binding $null sends no value, which is kept distinct from false or zero.
            if (this.MyInvocation.BoundParameters.ContainsKey("ShouldAutomaticallyStart"))
            {
                entity.ShouldAutomaticallyStart = this.ShouldAutomaticallyStart;
            }

            // DueByType, DueBy and DueByMinutesFromStart are each copied on their own. No check
            // here requires them to agree with one another, so any combination the caller gives is
            // passed to the service.
            if (this.MyInvocation.BoundParameters.ContainsKey("DueByType"))
            {
                entity.DueByType = this.DueByType;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("DueBy"))
            {
                entity.DueBy = this.DueBy;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("DueByMinutesFromStart"))
            {
                entity.DueByMinutesFromStart = this.DueByMinutesFromStart;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("ExecutionEnvironment"))
            {
                entity.ExecutionEnvironment = this.ExecutionEnvironment;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
            {
                entity.AccessLevel = this.AccessLevel;
            }

            // Only one entity is ever created per call, and the cmdlet takes no pipeline input.
            CreateRequest request = new CreateRequest
            {
                Ticket = Ticket,
                Entities = new Entity[] { (OfferingMetadataToTaskMetadata)entity.CreateInternalObject() }
            };

            // Single() throws if the service returns no entities or more than one. The as cast
            // yields null if the returned entity is of another type.
            OfferingMetadataToTaskMetadata createdEntity = ((CreateResponse)this.ExecuteRequest(request)).Entities.Single() as OfferingMetadataToTaskMetadata;
            // The object is a single DTO, not a collection, so passing true writes that one
            // record.
            this.WriteObject(new OfferingMetadataToTaskMetadataDTO(createdEntity), true);
        }
    }
}
