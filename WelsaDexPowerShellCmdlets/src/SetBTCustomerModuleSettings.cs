/*
 * Implements two cmdlets that change customer module settings through the management service.
 * Set-BT_CustomerModuleSettings copies the settings objects it receives, overwrites on every copy
 * each field whose parameter was given on the command line, and sends all of them in one update
 * request. It then writes out new objects built from what the service returned.
 * Remove-BT_CustomerModuleSettings asks for confirmation unless Force is given, then sends one
 * delete request naming every given id. Both cmdlets build each request with the Ticket and send
 * it through ExecuteRequest, which both get from BTBaseCmdLet.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    // Windows
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Management.Automation;
    using System.Management.Automation.Host;

    // WelsaDex Library
    using WelsaDex.PowerShellCore;
    using WelsaDex.PowerShell.DTOs.BT;
    using WelsaDex;

    // Migration Proxy SDK library
    using ManagementProxy.ManagementService;

    /// <summary>
    /// <para>SetManagementCustomerModuleSettings.</para>
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "BT_CustomerModuleSettings")]
    [Description("Contains settings specific to a module and a customer.")]
    public class SetBTCustomerModuleSettings : BTBaseCmdLet
    {
        /// <summary>
        /// <para>The entities to update.</para>
        /// </summary>
        [Parameter(ParameterSetName = "Environment", HelpMessage = "The entities to update.", Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", HelpMessage = "The entities to update.", Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public CustomerModuleSettingsDTO[] customermodulesettings;
        /// <summary>
        /// ID.
        /// </summary>
        [Parameter(HelpMessage = "ID.", Mandatory = false, DontShow = false)]
        public Guid Id;
        /// <summary>
        /// Is deleted.
        /// </summary>
        [Parameter(HelpMessage = "Is deleted.", Mandatory = false, DontShow = false)]
        public bool IsDeleted;
        /// <summary>
        /// Created.
        /// </summary>
        [Parameter(HelpMessage = "Created.", Mandatory = false, DontShow = false)]
        public DateTime Created;
        /// <summary>
        /// Updated.
        /// </summary>
        [Parameter(HelpMessage = "Updated.", Mandatory = false, DontShow = false)]
        public DateTime Updated;
        /// <summary>
        /// Version.
        /// </summary>
        [Parameter(HelpMessage = "Version.", Mandatory = false, DontShow = false)]
        public int Version;
        /// <summary>
        /// System user ID.
        /// </summary>
        [Parameter(HelpMessage = "System user ID.", Mandatory = false, DontShow = false)]
        public Guid SystemUserId;
        /// <summary>
        /// Organization ID.
        /// </summary>
        [Parameter(HelpMessage = "Organization ID.", Mandatory = false, DontShow = false)]
        public Guid OrganizationId;
        /// <summary>
        /// Name of the module.
        /// </summary>
        [Parameter(HelpMessage = "Name of the module.", Mandatory = false, DontShow = false)]
        public string ModuleName;
        /// <summary>
        /// The heartbeat interval in minutes.
        /// </summary>
        [Parameter(HelpMessage = "The heartbeat interval in minutes.", Mandatory = false, DontShow = false)]
        public int HeartbeatIntervalInMinutes;
        /// <summary>
        /// Settings specific to this module and this customer.
        /// </summary>
        [Parameter(HelpMessage = "Settings specific to this module and this customer.", Mandatory = false, DontShow = false)]
        public ManagementProxy.ManagementService.ModuleSettings CustomerSettings;
        /// <summary>
        /// The access level of this entity.  This is read-write if the entity can be used during an update,
        /// and is read-only if the entity is not valid to use for an update.
        /// </summary>
        [Parameter(HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", Mandatory = false, DontShow = false)]
        public ManagementProxy.ManagementService.AccessLevel AccessLevel;

        // WelsaDex.LinqUtils.CloneObject deep clones input parameters to change its behavior from byref to byval.
        protected override void InternalProcess()
        {
            this.customermodulesettings = LinqUtils.CloneObject(this.customermodulesettings);
            List<ManagementProxy.ManagementService.CustomerModuleSettings> entityList = new List<ManagementProxy.ManagementService.CustomerModuleSettings>();
            // Every object in the array gets the same bound values. For example, passing three
            // settings objects with -ModuleName gives all three that module name.
            foreach (CustomerModuleSettingsDTO newEntity in this.customermodulesettings) 
            {
                // Checking BoundParameters instead of the field's value tells an omitted parameter
                // from one set to its default. So -IsDeleted:$false or -Version 0 are still
                // applied, while omitted parameters leave the object's own value.
                if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
                {
                    newEntity.Id = this.Id;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                {
                    newEntity.IsDeleted = this.IsDeleted;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
                {
                    newEntity.Created = this.Created;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
                {
                    newEntity.Updated = this.Updated;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
                {
                    newEntity.Version = this.Version;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
                {
                    newEntity.SystemUserId = this.SystemUserId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
                {
                    newEntity.OrganizationId = this.OrganizationId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("ModuleName"))
                {
                    newEntity.ModuleName = this.ModuleName;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("HeartbeatIntervalInMinutes"))
                {
                    newEntity.HeartbeatIntervalInMinutes = this.HeartbeatIntervalInMinutes;
                }
                // The same CustomerSettings instance from the parameter is assigned to every
                // object in the loop.
                if (this.MyInvocation.BoundParameters.ContainsKey("CustomerSettings"))
                {
                    newEntity.CustomerSettings = this.CustomerSettings;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    newEntity.AccessLevel = this.AccessLevel;
                }
                // The cast requires CreateInternalObject to return a CustomerModuleSettings
                // entity; any other type throws an InvalidCastException and nothing is sent.
                entityList.Add((ManagementProxy.ManagementService.CustomerModuleSettings)newEntity.CreateInternalObject());
            }
            // All changed objects go in one request, so the service receives the whole batch in a
            // single call.
            ManagementProxy.ManagementService.UpdateRequest request = new ManagementProxy.ManagementService.UpdateRequest { Ticket = this.Ticket };
            request.Entities = entityList.ToArray();
            // ExecuteRequest returns a general response, so it is cast to UpdateResponse to reach
            // the returned entities.
            var updateResponse = (ManagementProxy.ManagementService.UpdateResponse)this.ExecuteRequest(request);
            List<CustomerModuleSettingsDTO> outputList = new List<CustomerModuleSettingsDTO>();
            // The output is built from the entities the service sent back, not from the local
            // copies. Values the service changes therefore show up in the result, and each
            // returned entity must be a CustomerModuleSettings or the cast throws.
            foreach (ManagementProxy.ManagementService.Entity entity in updateResponse.Entities) 
            {
                outputList.Add(new CustomerModuleSettingsDTO((ManagementProxy.ManagementService.CustomerModuleSettings)entity));
            }
            // Passing true makes PowerShell write each object to the pipeline on its own instead
            // of writing the array as a single object.
            this.WriteObject(outputList.ToArray(), true);
        }
    }

    /// <summary>
    /// <para>RemoveManagementCustomerModuleSettings.</para>
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BT_CustomerModuleSettings")]
    [Description("Contains settings specific to a module and a customer.")]
    public class RemoveBTCustomerModuleSettings : BTBaseCmdLet
    {
        /// <summary>
        /// <para>The id of the entity to remove.</para>
        /// </summary>
        [Parameter(ParameterSetName = "Environment", HelpMessage = "The id of the entity to remove.", Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", HelpMessage = "The id of the entity to remove.", Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public Guid[] Id;

        protected override void InternalProcess()
        {
            // Given Force, the prompt is skipped and the delete is sent at once.
            if (this.Force.IsPresent == false) 
            {
                Collection<ChoiceDescription> Choices = new Collection<ChoiceDescription> { new ChoiceDescription("&Yes", "This means the object(s) will be deleted"), new ChoiceDescription("&No", "This means the object(s) won't be deleted") };
                // Default choice index 1 is No, so pressing Enter cancels. Any answer other than
                // index 0 (Yes) returns before a request is built, so nothing is deleted.
                if (this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the CustomerModuleSettings object?", Choices, 1) != 0) 
                {
                    return;
                }
            }
            List<EntityTarget> entityList = new List<EntityTarget>();
            foreach (Guid id in this.Id) 
            {
                // Each target pairs an id with the entity type's name, which tells the delete
                // request what kind of entity the id refers to.
                EntityTarget entityTarget = new EntityTarget
                {
                    Id = id,
                    EntityName = typeof(ManagementProxy.ManagementService.CustomerModuleSettings).Name
                };
                entityList.Add(entityTarget);
            }
            ManagementProxy.ManagementService.DeleteRequest request = new ManagementProxy.ManagementService.DeleteRequest { Ticket = this.Ticket };
            request.EntityTargets = entityList.ToArray();
            // The response is not used and nothing is written to the pipeline, so success shows
            // only as the absence of an error.
            this.ExecuteRequest(request);
        }

        /// <summary>
        /// This parameter hides the confirmation prompts and force the cmdlet to continue its operation.
        /// </summary>
        [Parameter(HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", Mandatory = false, DontShow = false)]
        public new SwitchParameter Force = false;
    }
}
