/*
 * Creates one customer module settings record on the management service from the cmdlet's
 * parameters. The fields below serve only as parameter storage. InternalProcess copies into a
 * fresh DTO just the parameters the caller actually bound, converts that DTO to the service
 * entity, and sends it in a single create request carrying the session ticket. The one entity the
 * service returns is wrapped back into a DTO and written to the pipeline.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    using System;
    using System.Linq;
    using System.Management.Automation;
    using System.Management.Automation.Runspaces;
    using System.Management.Automation.Host;
    using System.ComponentModel;

    /// <summary>
    /// Contains settings specific to a module and a customer.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "BT_CustomerModuleSettings")]
    [Description("Contains settings specific to a module and a customer.")]
    public class AddBTCustomerModuleSettings : BTBaseCmdLet
    {
        /// <summary>ID.</summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public System.Guid Id;

        /// <summary>Is deleted.</summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public System.Boolean IsDeleted;

        /// <summary>Created.</summary>
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public System.DateTime Created;

        /// <summary>Updated.</summary>
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public System.DateTime Updated;

        /// <summary>Version.</summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public System.Int32 Version;

        /// <summary>System user ID.</summary>
        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        public System.Guid SystemUserId;

        /// <summary>Organization ID.</summary>
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
        public System.Guid OrganizationId;

        /// <summary>Name of the module.</summary>
        [Parameter(Mandatory = true, HelpMessage = "Name of the module.", DontShow = false)]
        public System.String ModuleName;

        /// <summary>The heartbeat interval in minutes.</summary>
        [Parameter(Mandatory = false, HelpMessage = "The heartbeat interval in minutes.", DontShow = false)]
        public System.Int32 HeartbeatIntervalInMinutes;

        /// <summary>Settings specific to this module and this customer.</summary>
        [Parameter(Mandatory = false, HelpMessage = "Settings specific to this module and this customer.", DontShow = false)]
        public global::ManagementProxy.ManagementService.ModuleSettings CustomerSettings;

        /// <summary>
        /// The access level of this entity.  This is read-write if the entity can be used during an update,
        /// and is read-only if the entity is not valid to use for an update.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public global::ManagementProxy.ManagementService.AccessLevel AccessLevel;

        /// <summary>
        /// Builds the DTO, sends the create request through ExecuteRequest and writes its result,
        /// so the output shows the values as the service stored them rather than the values typed
        /// in.
        /// </summary>
        protected override void InternalProcess()
        {
            // Starts from an empty DTO, so any field whose parameter was not bound keeps the DTO's
            // own default.
            var customerModuleSettings = new WelsaDex.PowerShell.DTOs.BT.CustomerModuleSettingsDTO();
            // Testing BoundParameters rather than the field's value separates an explicit value
            // from an omitted one: -Version 0 or -Id with an all-zero Guid is copied, while an
            // omitted Version is skipped even though the field also holds 0.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                customerModuleSettings.Id = this.Id;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                customerModuleSettings.IsDeleted = this.IsDeleted;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                customerModuleSettings.Created = this.Created;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                customerModuleSettings.Updated = this.Updated;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                customerModuleSettings.Version = this.Version;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
            {
                customerModuleSettings.SystemUserId = this.SystemUserId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
            {
                customerModuleSettings.OrganizationId = this.OrganizationId;
            }

            // ModuleName is Mandatory, so binding cannot finish without it and this branch is
            // taken on every successful call.
            if (this.MyInvocation.BoundParameters.ContainsKey("ModuleName"))
            {
                customerModuleSettings.ModuleName = this.ModuleName;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("HeartbeatIntervalInMinutes"))
            {
                customerModuleSettings.HeartbeatIntervalInMinutes = this.HeartbeatIntervalInMinutes;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerSettings"))
            {
                customerModuleSettings.CustomerSettings = this.CustomerSettings;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
            {
                customerModuleSettings.AccessLevel = this.AccessLevel;
            }

            // The ticket comes from the base cmdlet and must be set on every request for the
            // service call to be made under the current session.
            var request = new global::ManagementProxy.ManagementService.CreateRequest {Ticket = this.Ticket};
            // The create request takes an array of base Entity objects, and here it always holds
            // exactly one. The cast throws InvalidCastException if CreateInternalObject returns
            // any type other than CustomerModuleSettings.
            request.Entities = new global::ManagementProxy.ManagementService.Entity[] { (global::ManagementProxy.ManagementService.CustomerModuleSettings)customerModuleSettings.CreateInternalObject() };

            // ExecuteRequest is typed to return a general response, so it is cast to the create
            // response to reach Entities.
            var response = (global::ManagementProxy.ManagementService.CreateResponse)this.ExecuteRequest(request);
            // Single() throws InvalidOperationException when the response holds zero entities or
            // more than one. Because of the 'as' cast, an entity of another type gives null, and
            // that null is then passed to the DTO constructor.
            var item = response.Entities.Single() as global::ManagementProxy.ManagementService.CustomerModuleSettings;
            this.WriteObject(new WelsaDex.PowerShell.DTOs.BT.CustomerModuleSettingsDTO(item), true);
        }
    }
}
