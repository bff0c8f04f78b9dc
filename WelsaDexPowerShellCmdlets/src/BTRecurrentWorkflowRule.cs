using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Collections.ObjectModel;
using System.Management.Automation.Host;
using System.ComponentModel;

using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// <para>
    /// Represents a recurrent workflow rule in the Async Execution Framework. 
    /// </para> 
    /// </summary> 
    [System.Management.Automation.Cmdlet(System.Management.Automation.VerbsCommon.Set, "BT_RecurrentWorkflowRule")]
    [Description("Represents a recurrent workflow rule in the Async Execution Framework.")]
    public class SetBTRecurrentWorkflowRule : BTBaseCmdLet
    {
        /// <summary>
        /// The entities to update.
        /// </summary> 
        [Parameter(ParameterSetName = "Environment", Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, HelpMessage = "The entities to update.")]
        [Parameter(ParameterSetName = "Url", Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, HelpMessage = "The entities to update.")]
        public RecurrentWorkflowRuleDTO[] recurrentworkflowrule;
		/// <summary>
        /// ID
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public System.Guid Id;
		/// <summary>
        /// Is deleted.
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        public bool IsDeleted;
		/// <summary>
        /// Created.
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "Created.")]
        public System.DateTime Created;
		/// <summary>
        /// Updated.
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "Updated.")]
        public System.DateTime Updated;
		/// <summary>
        /// Version.
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        public int Version;
		/// <summary>
        /// System user ID.
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "System user ID.")]
        public System.Guid SystemUserId;
		/// <summary>
        /// Organization ID.
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.")]
        public System.Guid OrganizationId;
		/// <summary>
        /// Rule type.
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "Rule type.")]
        public string Type;
		/// <summary>
        /// <para>
        /// Indicates if the rule is enabled or disabled. 
        /// </para> 
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "Indicates if the rule is enabled or disabled.")]
        public bool Enabled;
		/// <summary>
        /// Recurrent start time in UTC.
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "Recurrent start time in UTC.")]
        public System.DateTime RecurrenceStartTime;
		/// <summary>
        /// The next occurrence time.
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "The next occurrence time.")]
        public System.DateTime NextOccurrenceTime;
		/// <summary>
        /// Frequency of recurrence pattern.
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "Frequency of recurrence pattern.")]
        public ManagementProxy.ManagementService.RecurrenceFrequency RecurrenceFrequency;
		/// <summary>
        /// Interval of the recurrence pattern.
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "Interval of the recurrence pattern.")]
        public int RecurrenceInterval;
		/// <summary>
        /// <para>
        /// Whether two overlapping instances are allowed to run concurrently. 
        /// </para> 
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "Whether two overlapping instances are allowed to run concurrently.")]
        public bool AllowConcurrentInstances;
		/// <summary>
        /// The type of workflow instance to create.
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "The type of workflow instance to create.")]
        public string WorkflowType;
		/// <summary>
        /// The target  instance's reference id.
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "The target  instance's reference id.")]
        public string WorkflowReferenceId;
		/// <summary>
        /// The data value for the workflow instance.
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "The data value for the workflow instance.")]
        public string WorkflowData;
		/// <summary>
        /// The recurrent workflow rule type.
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "The recurrent workflow rule type.")]
        public ManagementProxy.ManagementService.RecurrentWorkflowRuleType RuleType;
		/// <summary>
        /// The access level of this entity.  This is read-write if the entity can be used during an update,
        /// and is read-only if the entity is not valid to use for an update.
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.")]
        public ManagementProxy.ManagementService.AccessLevel AccessLevel;

        /// <summary>
        /// Process the command.
        /// </summary>
        protected override void InternalProcess()
        {
            // The loop below edits the objects returned by CloneObject, not the ones bound to the
            // parameter, so the caller's pipeline objects are not changed by the overrides applied
            // here.
            this.recurrentworkflowrule = LinqUtils.CloneObject<RecurrentWorkflowRuleDTO[]>(this.recurrentworkflowrule);

            List<ManagementProxy.ManagementService.RecurrentWorkflowRule> entities = new List<ManagementProxy.ManagementService.RecurrentWorkflowRule>();
            // Every rule in the array gets the same set of overrides, so one call can apply a
            // shared change (for example -Enabled:$false) to many rules at once.
            foreach (RecurrentWorkflowRuleDTO sdto in this.recurrentworkflowrule)
            {
                // Each field is overwritten only when its parameter was actually given. The
                // value-type fields cannot signal "not supplied" on their own: an omitted Guid is
                // Guid.Empty, an omitted bool is false and an omitted int is 0. Checking
                // BoundParameters keeps, say, -Enabled:$false (applied) apart from leaving
                // -Enabled out (the rule keeps its current value).
                if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
                {
                    sdto.Id = this.Id;
                }
                // Passing -IsDeleted:$false is applied, because the key is present even though the
                // value equals the default.
                if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                {
                    sdto.IsDeleted = this.IsDeleted;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
                {
                    sdto.Created = this.Created;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
                {
                    sdto.Updated = this.Updated;
                }
                // Version is taken as given; any check against the stored version happens on the
                // service side, not here.
                if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
                {
                    sdto.Version = this.Version;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
                {
                    sdto.SystemUserId = this.SystemUserId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
                {
                    sdto.OrganizationId = this.OrganizationId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Type"))
                {
                    sdto.Type = this.Type;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Enabled"))
                {
                    sdto.Enabled = this.Enabled;
                }
                // RecurrenceStartTime, NextOccurrenceTime, RecurrenceFrequency and
                // RecurrenceInterval are each set on their own, so they are not checked against
                // one another before the request is sent.
                if (this.MyInvocation.BoundParameters.ContainsKey("RecurrenceStartTime"))
                {
                    sdto.RecurrenceStartTime = this.RecurrenceStartTime;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("NextOccurrenceTime"))
                {
                    sdto.NextOccurrenceTime = this.NextOccurrenceTime;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("RecurrenceFrequency"))
                {
                    sdto.RecurrenceFrequency = this.RecurrenceFrequency;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("RecurrenceInterval"))
                {
                    sdto.RecurrenceInterval = this.RecurrenceInterval;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("AllowConcurrentInstances"))
                {
                    sdto.AllowConcurrentInstances = this.AllowConcurrentInstances;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("WorkflowType"))
                {
                    sdto.WorkflowType = this.WorkflowType;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("WorkflowReferenceId"))
                {
                    sdto.WorkflowReferenceId = this.WorkflowReferenceId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("WorkflowData"))
                {
                    sdto.WorkflowData = this.WorkflowData;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("RuleType"))
                {
                    sdto.RuleType = this.RuleType;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    sdto.AccessLevel = this.AccessLevel;
                }

                // The cast throws InvalidCastException if CreateInternalObject returns anything
                // other than a RecurrentWorkflowRule, which stops the whole batch before any
                // request is sent.
                entities.Add((ManagementProxy.ManagementService.RecurrentWorkflowRule)sdto.CreateInternalObject());
            }

            // Create the request.
            ManagementProxy.ManagementService.UpdateRequest request = new ManagementProxy.ManagementService.UpdateRequest { Ticket = this.Ticket };

            // Set the entities to update.
            request.Entities = entities.ToArray();

            // Process the request.
            ManagementProxy.ManagementService.UpdateResponse response = (ManagementProxy.ManagementService.UpdateResponse)this.ExecuteRequest(request);

            // Each returned entity is wrapped back into a DTO so callers get the same type they
            // piped in.
            List<RecurrentWorkflowRuleDTO> outputs = new List<RecurrentWorkflowRuleDTO>();
            foreach (ManagementProxy.ManagementService.RecurrentWorkflowRule entity in response.Entities)
            {
                outputs.Add(new RecurrentWorkflowRuleDTO(entity));
            }
            // With enumerateCollection set to true each DTO goes down the pipeline as its own
            // record, not as one array object.
            this.WriteObject(outputs.ToArray(), true);
        }
    }

    /// <summary>
    /// <para>
    /// Represents a recurrent workflow rule in the Async Execution Framework. 
    /// </para> 
    /// </summary> 
    [Cmdlet(VerbsCommon.Remove, "BT_RecurrentWorkflowRule")]
    [Description("Represents a recurrent workflow rule in the Async Execution Framework.")]
    public class RemoveBTRecurrentWorkflowRule : BTBaseCmdLet
    {
        /// <summary>
        /// This parameter hides the confirmation prompts and force the cmdlet to continue its operation.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
        public SwitchParameter Force = false;

		/// <summary>
        /// The id of the entity to remove.
        /// </summary> 
        [Parameter(ParameterSetName = "Environment", Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, HelpMessage = "The id of the entity to remove.")]
        [Parameter(ParameterSetName = "Url", Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, HelpMessage = "The id of the entity to remove.")]
        public System.Guid[] Id;

                /// <summary>
        /// Process the command.
        /// </summary>
        protected override void InternalProcess()
        {

            // Without -Force the user is asked once for all the IDs bound in this call; a refusal
            // sends no delete request at all.
            if (!this.Force.IsPresent)
            {
                ChoiceDescription choiceYes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                ChoiceDescription choiceNo = new ChoiceDescription("&No", "This means the object(s) won't be deleted");
                Collection<ChoiceDescription> options = new Collection<ChoiceDescription>() { choiceYes, choiceNo };
                // The default choice is index 1 (No), so pressing Enter cancels. Only index 0
                // (Yes) goes ahead; any other result returns without deleting.
                if (this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the RecurrentWorkflowRule object?", options, 1) != 0)
                {
                    return;
                }
            }

            // Each ID becomes its own EntityTarget, and all of them go in a single DeleteRequest.
            List<ManagementProxy.ManagementService.EntityTarget> entities = new List<ManagementProxy.ManagementService.EntityTarget>();
            foreach (System.Guid recurrentworkflowruleId in this.Id)
            {
                // EntityName is built from the proxy type's name, so the target names the
                // RecurrentWorkflowRule kind and keeps following the type if it is renamed.
                entities.Add(new ManagementProxy.ManagementService.EntityTarget { Id = recurrentworkflowruleId, EntityName = typeof(ManagementProxy.ManagementService.RecurrentWorkflowRule).Name });
            }

            // Create the request.
            ManagementProxy.ManagementService.DeleteRequest request = new ManagementProxy.ManagementService.DeleteRequest { Ticket = this.Ticket };

            // Set the entities to delete.
            request.EntityTargets = entities.ToArray();

            // Process the request.
            this.ExecuteRequest(request);
        }
    }

    /// <summary>
    /// <para>
    /// Represents a partner's customers being sold to in the MSPC platform. 
    /// </para> 
    /// </summary> 
    [Cmdlet(VerbsCommon.Add, "BT_Customer")]
    [Description("Represents a partner's customers being sold to in the MSPC platform.")]
    public class AddBTCustomer : BTBaseCmdLet
    {
        /// <summary>
        /// ID
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public System.Guid Id;
		/// <summary>
        /// Is deleted.
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        public bool IsDeleted;
		/// <summary>
        /// Created.
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "Created.")]
        public System.DateTime Created;
		/// <summary>
        /// Updated.
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "Updated.")]
        public System.DateTime Updated;
		/// <summary>
        /// Version.
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        public int Version;
		/// <summary>
        /// System user ID.
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "System user ID.")]
        public System.Guid SystemUserId;
		/// <summary>
        /// Organization ID.
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.")]
        public System.Guid OrganizationId;
		/// <summary>
        /// <para>
        /// Primary domain. 
        /// </para> 
        /// </summary> 
        [Parameter(Mandatory = true, HelpMessage = "Primary domain.")]
        public string PrimaryDomain;
		/// <summary>
        /// Company name.
        /// </summary> 
        [Parameter(Mandatory = true, HelpMessage = "Company name.")]
        public string CompanyName;
		/// <summary>
        /// Country name.
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "Country name.")]
        public string CountryName;
		/// <summary>
        /// State province name.
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "State province name.")]
        public string StateProvinceName;
		/// <summary>
        /// City name.
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "City name.")]
        public string CityName;
		/// <summary>
        /// Industry type.
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "Industry type.")]
        public ManagementProxy.ManagementService.Industries IndustryType;
		/// <summary>
        /// Company size range.
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "Company size range.")]
        public ManagementProxy.ManagementService.CustomerSizeRange CompanySizeBucket;
		/// <summary>
        /// Company short identifier.
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "Company short identifier.")]
        public string ShortId;
		/// <summary>
        /// Whether this customer is archived or not.
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "Whether this customer is archived or not.")]
        public bool IsArchived;
		/// <summary>
        /// <para>
        /// Determines the auto renewal policy for the subscriptions under the customer. 
        /// </para> 
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "Determines the auto renewal policy for the subscriptions under the customer.")]
        public ManagementProxy.ManagementService.CustomerSubscriptionRenewalPolicy CustomerSubscriptionRenewalPolicy;
		/// <summary>
        /// Last access date of this customer.
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "Last access date of this customer.")]
        public System.DateTime LastAccessed;
		/// <summary>
        /// Whether or not the customer is the default one.
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "Whether or not the customer is the default one.")]
        public bool IsDefaultCustomer;
		/// <summary>
        /// Whether or not the customer is a demo one.
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "Whether or not the customer is a demo one.")]
        public bool IsDemoCustomer;
		/// <summary>
        /// The workgroup associated with this customer.
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "The workgroup associated with this customer.")]
        public System.Guid WorkgroupId;
		/// <summary>
        /// The access level of this entity.  This is read-write if the entity can be used during an update,
        /// and is read-only if the entity is not valid to use for an update.
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.")]
        public ManagementProxy.ManagementService.AccessLevel AccessLevel;

        /// <summary>
        /// Process the command.
        /// </summary>
        protected override void InternalProcess()
        {
            // Map the parameters to the DTO object.
            CustomerDTO sdto = new CustomerDTO();
            // Only the parameters that were given are set on the new DTO; the other fields keep
            // whatever the CustomerDTO constructor gives them. PrimaryDomain and CompanyName are
            // mandatory, so their keys are always present.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                sdto.Id = this.Id;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                sdto.IsDeleted = this.IsDeleted;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                sdto.Created = this.Created;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                sdto.Updated = this.Updated;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                sdto.Version = this.Version;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
            {
                sdto.SystemUserId = this.SystemUserId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
            {
                sdto.OrganizationId = this.OrganizationId;
            }
            // PrimaryDomain is a mandatory parameter, so this branch always runs.
            if (this.MyInvocation.BoundParameters.ContainsKey("PrimaryDomain"))
            {
                sdto.PrimaryDomain = this.PrimaryDomain;
            }
            // CompanyName is a mandatory parameter, so this branch always runs.
            if (this.MyInvocation.BoundParameters.ContainsKey("CompanyName"))
            {
                sdto.CompanyName = this.CompanyName;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("CountryName"))
            {
                sdto.CountryName = this.CountryName;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("StateProvinceName"))
            {
                sdto.StateProvinceName = this.StateProvinceName;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("CityName"))
            {
                sdto.CityName = this.CityName;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("IndustryType"))
            {
                sdto.IndustryType = this.IndustryType;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("CompanySizeBucket"))
            {
                sdto.CompanySizeBucket = this.CompanySizeBucket;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("ShortId"))
            {
                sdto.ShortId = this.ShortId;
            }
            // -IsArchived:$false is applied explicitly; leaving it out leaves the DTO's own value.
            if (this.MyInvocation.BoundParameters.ContainsKey("IsArchived"))
            {
                sdto.IsArchived = this.IsArchived;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerSubscriptionRenewalPolicy"))
            {
                sdto.CustomerSubscriptionRenewalPolicy = this.CustomerSubscriptionRenewalPolicy;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("LastAccessed"))
            {
                sdto.LastAccessed = this.LastAccessed;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("IsDefaultCustomer"))
            {
                sdto.IsDefaultCustomer = this.IsDefaultCustomer;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("IsDemoCustomer"))
            {
                sdto.IsDemoCustomer = this.IsDemoCustomer;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupId"))
            {
                sdto.WorkgroupId = this.WorkgroupId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
            {
                sdto.AccessLevel = this.AccessLevel;
            }

            // Create the request.
            ManagementProxy.ManagementService.CreateRequest request = new ManagementProxy.ManagementService.CreateRequest { Ticket = this.Ticket };

            // Set the entities to create.
            request.Entities = new ManagementProxy.ManagementService.Entity[] { (ManagementProxy.ManagementService.Customer)sdto.CreateInternalObject() };

            // Process the request.
            ManagementProxy.ManagementService.Customer entity = ((ManagementProxy.ManagementService.CreateResponse)this.ExecuteRequest(request)).Entities.Single() as ManagementProxy.ManagementService.Customer;
            // The create request carries exactly one Customer, and Single throws if the response
            // holds zero entities or more than one. The "as" cast yields null if that one entity
            // is not a Customer, and that null is then handed to the CustomerDTO constructor.
            // Because a single DTO is not a collection, enumerateCollection set to true writes it
            // as one record.
            this.WriteObject(new CustomerDTO(entity), true);
        }
    }
}
