using System;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;

using WelsaDex.PowerShell.DTOs.BT;
using WelsaDex.PowerShellCore;
using ManagementProxy.ManagementService;
using WelsaDex;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents a recurrent workflow rule in the Async Execution Framework.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "BT_RecurrentWorkflowRule")]
    [Description("Represents a recurrent workflow rule in the Async Execution Framework.")]
    public class AddBTRecurrentWorkflowRule : BTBaseCmdLet
    {

        /// <summary>
        /// ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public Guid Id;

        /// <summary>
        /// Is deleted.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public bool IsDeleted;

        /// <summary>
        /// Created.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public DateTime Created;

        /// <summary>
        /// Updated.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public DateTime Updated;

        /// <summary>
        /// Version.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public int Version;

        /// <summary>
        /// System user ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        public Guid SystemUserId;

        /// <summary>
        /// Organization ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
        public Guid OrganizationId;

        /// <summary>
        /// Rule type.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Rule type.", DontShow = false)]
        public string Type;

        /// <summary>
        /// Indicates if the rule is enabled or disabled.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Indicates if the rule is enabled or disabled.", DontShow = false)]
        public bool Enabled;

        /// <summary>
        /// Recurrent start time in UTC.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Recurrent start time in UTC.", DontShow = false)]
        public DateTime RecurrenceStartTime;

        /// <summary>
        /// The next occurrence time.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The next occurrence time.", DontShow = false)]
        public DateTime NextOccurrenceTime;

        /// <summary>
        /// Frequency of recurrence pattern.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Frequency of recurrence pattern.", DontShow = false)]
        public ManagementProxy.ManagementService.RecurrenceFrequency RecurrenceFrequency;

        /// <summary>
        /// Interval of the recurrence pattern.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Interval of the recurrence pattern.", DontShow = false)]
        public int RecurrenceInterval;

        /// <summary>
        /// Whether two overlapping instances are allowed to run concurrently.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether two overlapping instances are allowed to run concurrently.", DontShow = false)]
        public bool AllowConcurrentInstances;

        /// <summary>
        /// The type of workflow instance to create.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The type of workflow instance to create.", DontShow = false)]
        public string WorkflowType;

        /// <summary>
        /// The target  instance's reference id.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The target  instance's reference id.", DontShow = false)]
        public string WorkflowReferenceId;

        /// <summary>
        /// The data value for the workflow instance.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The data value for the workflow instance.", DontShow = false)]
        public string WorkflowData;

        /// <summary>
        /// The recurrent workflow rule type.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The recurrent workflow rule type.", DontShow = false)]
        public ManagementProxy.ManagementService.RecurrentWorkflowRuleType RuleType;

        /// <summary>
        /// The access level of this entity.  This is read-write if the entity can be used during an update,
        ///            and is read-only if the entity is not valid to use for an update.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public ManagementProxy.ManagementService.AccessLevel AccessLevel;
        

        /// <summary>
        /// Builds one recurrent workflow rule from the bound parameters only, creates it on the
        /// service, and writes the created rule back to the pipeline.
        /// </summary>
        protected override void InternalProcess()
        {
            // Starts from a fresh DTO, so any field the caller does not bind keeps the DTO's own
            // default rather than the cmdlet field's default.
            RecurrentWorkflowRuleDTO externalObject = new RecurrentWorkflowRuleDTO();

            // Check if the user is attempting to set each of these parameters only if they were set.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // An unbound Guid field holds Guid.Empty. Copying only bound keys means an omitted
                // Id is not sent as an explicit empty id.
                externalObject.Id = this.Id;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                externalObject.IsDeleted = this.IsDeleted;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                externalObject.Created = this.Created;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                externalObject.Updated = this.Updated;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                externalObject.Version = this.Version;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
            {
                externalObject.SystemUserId = this.SystemUserId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
            {
                externalObject.OrganizationId = this.OrganizationId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Type"))
            {
                externalObject.Type = this.Type;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Enabled"))
            {
                // Checking the bound key is what allows -Enabled:$false to be sent on purpose,
                // since false is also the unbound default.
                externalObject.Enabled = this.Enabled;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("RecurrenceStartTime"))
            {
                // Start and next-occurrence times are copied exactly as the caller supplied them.
                // No conversion to UTC is done here, even though the help text describes UTC.
                externalObject.RecurrenceStartTime = this.RecurrenceStartTime;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("NextOccurrenceTime"))
            {
                externalObject.NextOccurrenceTime = this.NextOccurrenceTime;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("RecurrenceFrequency"))
            {
                externalObject.RecurrenceFrequency = this.RecurrenceFrequency;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("RecurrenceInterval"))
            {
                // The interval is passed through unvalidated, so zero or negative values reach the
                // service unchanged.
                externalObject.RecurrenceInterval = this.RecurrenceInterval;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AllowConcurrentInstances"))
            {
                // AllowConcurrentInstances is a bool, so the bound-key check is what separates an
                // explicit false from omission.
                externalObject.AllowConcurrentInstances = this.AllowConcurrentInstances;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("WorkflowType"))
            {
                externalObject.WorkflowType = this.WorkflowType;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("WorkflowReferenceId"))
            {
                externalObject.WorkflowReferenceId = this.WorkflowReferenceId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("WorkflowData"))
            {
                externalObject.WorkflowData = this.WorkflowData;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("RuleType"))
            {
                // RuleType and RecurrenceFrequency are enums; when unbound they are left to the
                // DTO rather than set to the enum's default member.
                externalObject.RuleType = this.RuleType;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
            {
                externalObject.AccessLevel = this.AccessLevel;
            }

            // The create request always carries exactly one entity, built from the DTO and
            // authenticated by the base cmdlet's ticket.
            CreateRequest request = new CreateRequest()
            {
                Ticket = this.Ticket,
                Entities = new Entity[] { (RecurrentWorkflowRule)externalObject.CreateInternalObject() }
            };

            // Single throws unless the response holds exactly one entity. The as cast yields null
            // if that entity is not a RecurrentWorkflowRule, and the null is then passed to the
            // DTO constructor.
            RecurrentWorkflowRule outputobject = ((CreateResponse)this.ExecuteRequest(request)).Entities.Single() as RecurrentWorkflowRule;
            // The created rule is written as a single DTO; enumerating with true does not split it
            // further.
            this.WriteObject(new RecurrentWorkflowRuleDTO(outputobject), true);
        }
    }
}
