/*
 * Updates and deletes per-user, per-device module records on the management service. The Set
 * cmdlet clones the DTOs it receives and writes every bound parameter onto each copy. It converts
 * the copies to service entities, sends them all in one update request and writes each returned
 * entity back as its own DTO. The Remove cmdlet asks for confirmation unless -Force is given. It
 * then turns each supplied Guid into a typed delete target and sends all of them in one delete
 * request, writing nothing to the pipeline. Both cmdlets depend on the base cmdlet's Ticket and
 * ExecuteRequest for the service call.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Management.Automation;
    using System.Management.Automation.Runspaces;
    using System.Management.Automation.Host;
    using System.ComponentModel;

    /// <summary>
    /// Represents the module settings, status and results for a given user on a given device.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "BT_CustomerDeviceUserModule")]
    [Description("Represents the module settings, status and results for a given user on a given device.")]
    public class SetBTCustomerDeviceUserModule : BTBaseCmdLet
    {
        /// <summary>The entities to update.</summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public WelsaDex.PowerShell.DTOs.BT.CustomerDeviceUserModuleDTO[] customerdeviceusermodule;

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
        [Parameter(Mandatory = false, HelpMessage = "Name of the module.", DontShow = false)]
        public System.String ModuleName;

        /// <summary>Version of the module.</summary>
        [Parameter(Mandatory = false, HelpMessage = "Version of the module.", DontShow = false)]
        public System.String ModuleVersion;

        /// <summary>ID of the user for which this module runs.</summary>
        [Parameter(Mandatory = false, HelpMessage = "ID of the user for which this module runs.", DontShow = false)]
        public System.Guid EndUserId;

        /// <summary>ID of the device this module runs on.</summary>
        [Parameter(Mandatory = false, HelpMessage = "ID of the device this module runs on.", DontShow = false)]
        public System.Guid DeviceId;

        /// <summary>Module state.</summary>
        [Parameter(Mandatory = false, HelpMessage = "Module state.", DontShow = false)]
        public global::ManagementProxy.ManagementService.ModuleState State;

        /// <summary>Detailed information about the current module state.</summary>
        [Parameter(Mandatory = false, HelpMessage = "Detailed information about the current module state.", DontShow = false)]
        public System.String StatusMessage;

        /// <summary>Installation date of the module.</summary>
        [Parameter(Mandatory = false, HelpMessage = "Installation date of the module.", DontShow = false)]
        public System.DateTime InstallationDate;

        /// <summary>Last date the module was updated.</summary>
        [Parameter(Mandatory = false, HelpMessage = "Last date the module was updated.", DontShow = false)]
        public System.DateTime LastUpdatedDate;

        /// <summary>Uninstallation date of the module.</summary>
        [Parameter(Mandatory = false, HelpMessage = "Uninstallation date of the module.", DontShow = false)]
        public System.DateTime UninstallationDate;

        /// <summary>Settings specific to this module on this device for this user.</summary>
        [Parameter(Mandatory = false, HelpMessage = "Settings specific to this module on this device for this user.", DontShow = false)]
        public global::ManagementProxy.ManagementService.ModuleSettings DeviceSettings;

        /// <summary>The specific results of this module execution.</summary>
        [Parameter(Mandatory = false, HelpMessage = "The specific results of this module execution.", DontShow = false)]
        public System.String Results;

        /// <summary>Scheduled start date.</summary>
        [Parameter(Mandatory = false, HelpMessage = "Scheduled start date.", DontShow = false)]
        public System.Nullable<System.DateTime> ScheduledStartDate;

        /// <summary>Desired module state.</summary>
        [Parameter(Mandatory = false, HelpMessage = "Desired module state.", DontShow = false)]
        public global::ManagementProxy.ManagementService.ModuleDesiredState DesiredState;

        /// <summary>Latest outcome of the module.</summary>
        [Parameter(Mandatory = false, HelpMessage = "Latest outcome of the module.", DontShow = false)]
        public global::ManagementProxy.ManagementService.ModuleOutcome LatestOutcome;

        /// <summary>Detailed information about the latest outcome.</summary>
        [Parameter(Mandatory = false, HelpMessage = "Detailed information about the latest outcome.", DontShow = false)]
        public System.String LatestOutcomeMessage;

        /// <summary>
        /// The access level of this entity.  This is read-write if the entity can be used during an update,
        /// and is read-only if the entity is not valid to use for an update.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public global::ManagementProxy.ManagementService.AccessLevel AccessLevel;

        /// <summary>
        /// Works on the clone made just above, so the caller's DTO objects stay unchanged even
        /// though each one receives the parameter overrides. The updated state reaches the caller
        /// only through the objects this method writes out.
        /// </summary>
        protected override void InternalProcess()
        {
            // Clone parameter to prevent original object modifications
            customerdeviceusermodule = WelsaDex.LinqUtils.CloneObject<WelsaDex.PowerShell.DTOs.BT.CustomerDeviceUserModuleDTO[]>(customerdeviceusermodule);

            // Collects the converted service entities in input order, and the update request
            // carries them in that same order.
            var listCustomerDeviceUserModule = new List<global::ManagementProxy.ManagementService.CustomerDeviceUserModule>();
            // Each bound parameter is applied to every DTO in the array. For example,
            // -DesiredState piped with three modules sets that desired state on all three, while
            // fields whose parameters were not given keep whatever the piped DTO already held.
            foreach (var customerDeviceUserModule in customerdeviceusermodule)
            {
                // As with every check below, BoundParameters separates an omitted parameter from
                // one passed with a default value, so -Version 0 overwrites the DTO's version
                // while an omitted -Version leaves it alone.
                if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
                {
                    customerDeviceUserModule.Id = this.Id;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                {
                    customerDeviceUserModule.IsDeleted = this.IsDeleted;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
                {
                    customerDeviceUserModule.Created = this.Created;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
                {
                    customerDeviceUserModule.Updated = this.Updated;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
                {
                    customerDeviceUserModule.Version = this.Version;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
                {
                    customerDeviceUserModule.SystemUserId = this.SystemUserId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
                {
                    customerDeviceUserModule.OrganizationId = this.OrganizationId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ModuleName"))
                {
                    customerDeviceUserModule.ModuleName = this.ModuleName;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ModuleVersion"))
                {
                    customerDeviceUserModule.ModuleVersion = this.ModuleVersion;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("EndUserId"))
                {
                    customerDeviceUserModule.EndUserId = this.EndUserId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("DeviceId"))
                {
                    customerDeviceUserModule.DeviceId = this.DeviceId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("State"))
                {
                    customerDeviceUserModule.State = this.State;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("StatusMessage"))
                {
                    customerDeviceUserModule.StatusMessage = this.StatusMessage;
                }

                // DateTime parameters are value types, so an unbound one would hold
                // DateTime.MinValue. The bound check keeps that value from ever being written over
                // a real installation date.
                if (this.MyInvocation.BoundParameters.ContainsKey("InstallationDate"))
                {
                    customerDeviceUserModule.InstallationDate = this.InstallationDate;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("LastUpdatedDate"))
                {
                    customerDeviceUserModule.LastUpdatedDate = this.LastUpdatedDate;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("UninstallationDate"))
                {
                    customerDeviceUserModule.UninstallationDate = this.UninstallationDate;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("DeviceSettings"))
                {
                    customerDeviceUserModule.DeviceSettings = this.DeviceSettings;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Results"))
                {
                    customerDeviceUserModule.Results = this.Results;
                }

                // ScheduledStartDate is the only nullable parameter here. Passing $null explicitly
                // still counts as bound, so it clears the date on every DTO, while omitting the
                // parameter keeps each DTO's existing date.
                if (this.MyInvocation.BoundParameters.ContainsKey("ScheduledStartDate"))
                {
                    customerDeviceUserModule.ScheduledStartDate = this.ScheduledStartDate;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("DesiredState"))
                {
                    customerDeviceUserModule.DesiredState = this.DesiredState;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("LatestOutcome"))
                {
                    customerDeviceUserModule.LatestOutcome = this.LatestOutcome;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("LatestOutcomeMessage"))
                {
                    customerDeviceUserModule.LatestOutcomeMessage = this.LatestOutcomeMessage;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    customerDeviceUserModule.AccessLevel = this.AccessLevel;
                }
                // Conversion runs only after all overrides are applied, so the service entity
                // reflects the overrides. The cast throws InvalidCastException if
                // CreateInternalObject returns any type other than CustomerDeviceUserModule.
                listCustomerDeviceUserModule.Add((global::ManagementProxy.ManagementService.CustomerDeviceUserModule)customerDeviceUserModule.CreateInternalObject());
            }

            // All entities go to the service in a single update request under the session ticket,
            // not one request per DTO.
            var request = new global::ManagementProxy.ManagementService.UpdateRequest {Ticket = this.Ticket};
            request.Entities = listCustomerDeviceUserModule.ToArray();

            // ExecuteRequest returns a general response, so it is cast to the update response to
            // read the updated entities.
            var response = (global::ManagementProxy.ManagementService.UpdateResponse)this.ExecuteRequest(request);
            var result = new List<WelsaDex.PowerShell.DTOs.BT.CustomerDeviceUserModuleDTO>();
            // Because the loop variable has an explicit type, C# casts each element as it is read,
            // and any entity in the response that is not a CustomerDeviceUserModule throws
            // InvalidCastException.
            foreach (global::ManagementProxy.ManagementService.CustomerDeviceUserModule customerDeviceUserModule in response.Entities)
            {
                // Each entity returned by the service is wrapped in a fresh DTO, so the output
                // reflects the stored state, such as a version the service has changed, rather
                // than the values that were sent.
                result.Add(new WelsaDex.PowerShell.DTOs.BT.CustomerDeviceUserModuleDTO(customerDeviceUserModule));
            }

            // Passing true makes PowerShell enumerate the array, so two updated modules reach the
            // pipeline as two separate objects rather than as one array object.
            this.WriteObject(result.ToArray(), true);
        }
    }

    /// <summary>
    /// Represents the module settings, status and results for a given user on a given device.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BT_CustomerDeviceUserModule")]
    [Description("Represents the module settings, status and results for a given user on a given device.")]
    public class RemoveBTCustomerDeviceUserModule : BTBaseCmdLet
    {
        /// <summary>The id of the entity to remove.</summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public System.Guid[] Id;

        /// This parameter hides the confirmation prompts and force the cmdlet to continue its operation.
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", DontShow = false)]
        public SwitchParameter Force = false;

        /// <summary>
        /// Confirms the deletion unless -Force is present, then sends one delete request naming
        /// every supplied Id. The response is not used, so this cmdlet never writes output to the
        /// pipeline.
        /// </summary>
        protected override void InternalProcess()
        {
            // IsPresent is true only when -Force appears on the command line, and in that case the
            // prompt is skipped entirely.
            if (!this.Force.IsPresent)
            {
                // The ampersand marks the next letter as the hotkey, so the user can answer with Y
                // or N.
                ChoiceDescription yesChoice = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                ChoiceDescription noChoice = new ChoiceDescription("&No", "This means the object(s) won't be deleted");
                Collection<ChoiceDescription> choices = new Collection<ChoiceDescription> { yesChoice, noChoice };
                // The last argument makes index 1 (No) the default, so just pressing Enter cancels
                // the deletion. Index 0 is Yes because of the order of the choices in the
                // collection.
                int choiceResult = this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the CustomerDeviceUserModule object?", choices, 1);
                // Any answer other than index 0 cancels.
                if (choiceResult != 0)
                {
                    // Returning here sends no request and writes no error or output, so a declined
                    // prompt looks the same to the caller as a run that had nothing to do.
                    return;
                }
            }

            var listEntityTarget = new List<global::ManagementProxy.ManagementService.EntityTarget>();
            // One target is built per Guid in the order given. A Guid supplied twice yields two
            // identical targets.
            foreach (System.Guid currentId in this.Id)
            {
                var entityTarget = new global::ManagementProxy.ManagementService.EntityTarget 
                {
                    // Type.Name gives the simple class name without its namespace, and that name
                    // is what the delete target carries to identify the kind of entity to remove.
                    Id = currentId,
                    EntityName = typeof(global::ManagementProxy.ManagementService.CustomerDeviceUserModule).Name 
                };
                listEntityTarget.Add(entityTarget);
            }

            // Every target travels in this single delete request under the session ticket.
            var request = new global::ManagementProxy.ManagementService.DeleteRequest {Ticket = this.Ticket};
            request.EntityTargets = listEntityTarget.ToArray();

            // The response is discarded, so success produces no output, and any failure can
            // surface only from within ExecuteRequest.
            this.ExecuteRequest(request);
        }
    }
}
