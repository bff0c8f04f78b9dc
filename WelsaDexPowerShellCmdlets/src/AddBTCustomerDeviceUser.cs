/*
 * Implements a PowerShell cmdlet that creates one customer device-user association through the
 * management service. Each parameter the caller actually supplies is copied into a fresh
 * CustomerDeviceUserDTO. The DTO is then turned into a service entity and sent as a single-entity
 * CreateRequest. The entity returned in the response is wrapped in a new DTO and written to the
 * pipeline. Parameters the caller leaves out are never copied, so the DTO keeps its own initial
 * values for them. The Ticket used for the request and the ExecuteRequest call come from
 * BTBaseCmdLet.
 */
using System;
using System.Linq;
using System.Management.Automation;
using System.ComponentModel;

using WelsaDex.PowerShell.DTOs;
using WelsaDex.PowerShell.DTOs.BT;
using WelsaDex.PowerShellCore;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Exposes the class as the Add-BT_CustomerDeviceUser command, and each public field marked
    /// with Parameter becomes a named parameter of that command. DeviceId is the only mandatory
    /// one, so Add-BT_CustomerDeviceUser -DeviceId $id is the smallest valid invocation. Every
    /// other field then stays at whatever the new DTO holds.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "BT_CustomerDeviceUser")]
    [Description("Represents an association between a CustomerEndUser and a CustomerDevice in MSPC.\n            A CustomerEndUser can use multiple CustomerDevices\n            and a CustomerDevice can be used by multiple CustomerEndUsers.")]
    public class AddBTCustomerDeviceUser : BTBaseCmdLet
    {
        /// <summary>
        /// ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public Guid Id;
        /// <summary>
        /// Is deleted.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        public Boolean IsDeleted;
        /// <summary>
        /// Created.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Created.")]
        public DateTime Created;
        /// <summary>
        /// Updated.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Updated.")]
        public DateTime Updated;
        /// <summary>
        /// Version.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        public Int32 Version;
        /// <summary>
        /// System user ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "System user ID.")]
        public Guid SystemUserId;
        /// <summary>
        /// Organization ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.")]
        public Guid OrganizationId;
        /// <summary>
        /// ID of the user using this device.
        /// Can be empty if this user data is common to all Users using this Device.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID of the user using this device.\n            Can be empty if this user data is common to all Users using this Device.")]
        public Guid EndUserId;
        /// <summary>
        /// ID of the device used by the user above.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "ID of the device used by the user above.")]
        public Guid DeviceId;
        /// <summary>
        /// Is primary user.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is primary user.")]
        public Boolean IsPrimaryUser;
        /// <summary>
        /// Is office ready for web apps.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is office ready for web apps.")]
        public Boolean IsOfficeReadyForWebApps;
        /// <summary>
        /// Is office ready for clients.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is office ready for clients.")]
        public Boolean IsOfficeReadyForClients;
        /// <summary>
        /// Is office compatible.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is office compatible.")]
        public Boolean IsOfficeCompatible;
        /// <summary>
        /// Is office pro plus ready.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is office pro plus ready.")]
        public Boolean IsOfficeProPlusReady;
        /// <summary>
        /// Office for web apps compatibility level.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Office for web apps compatibility level.")]
        public Compatibility OfficeForWebAppsCompatibilityLevel;
        /// <summary>
        /// Office for clients compatibility level.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Office for clients compatibility level.")]
        public Compatibility OfficeForClientsCompatibilityLevel;
        /// <summary>
        /// Office compatibility level.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Office compatibility level.")]
        public Compatibility OfficeCompatibilityLevel;
        /// <summary>
        /// Office pro plus compatibility level.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Office pro plus compatibility level.")]
        public Compatibility OfficeProPlusCompatibilityLevel;
        /// <summary>
        /// Office versions.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Office versions.")]
        public String OfficeVersions;
        /// <summary>
        /// Microsoft Internet Explorer version.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Microsoft Internet Explorer version.")]
        public String InternetExplorerVersion;
        /// <summary>
        /// Microsoft Edge version.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Microsoft Edge version.")]
        public String EdgeVersion;
        /// <summary>
        /// Google Chrome version.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Google Chrome version.")]
        public String ChromeVersion;
        /// <summary>
        /// Mozilla Firefox version.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Mozilla Firefox version.")]
        public String FirefoxVersion;
        /// <summary>
        /// Last logon date.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Last logon date.")]
        public DateTime LastLogonDate;
        /// <summary>
        /// Time zone.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Time zone.")]
        public String TimeZone;
        /// <summary>
        /// Status of the agent on this device for this user.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Status of the agent on this device for this user.")]
        public AgentStatus AgentStatus;
        /// <summary>
        /// Detailed information about the current agent status.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Detailed information about the current agent status.")]
        public String AgentStatusMessage;
        /// <summary>
        /// Agent version.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Agent version.")]
        public String AgentVersion;
        /// <summary>
        /// Last heartbeat date of the agent.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Last heartbeat date of the agent.")]
        public DateTime LastAgentHeartbeatDate;
        /// <summary>
        /// Date of the last inventory ran on this device for this user.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Date of the last inventory ran on this device for this user.")]
        public DateTime LastInventoryDate;
        /// <summary>
        /// Mode in which the agent runs.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Mode in which the agent runs.")]
        public AgentRunningMode RunningMode;
        /// <summary>
        /// The summary of software incompatibility items for office.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The summary of software incompatibility items for office.")]
        public IncompatibleItems OfficeIncompatibilitySummary;
        /// <summary>
        /// Copied into the DTO like the other parameters when bound, so the caller can set a level
        /// on the entity sent for creation. The level that appears in the output is the one the
        /// response reports.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.")]
        public AccessLevel AccessLevel;

        /// <summary>
        /// Builds, sends and reports a single create request each time it runs. Every value-type
        /// field here has a default (Guid.Empty, false, 0, DateTime.MinValue, an enum's zero value)
        /// that cannot be told apart from a value the caller typed, so each field is copied only
        /// when its name is in BoundParameters. For example, -IsPrimaryUser $false puts the key
        /// IsPrimaryUser in BoundParameters and sets the DTO property to false, while leaving the
        /// parameter out leaves the property untouched.
        /// </summary>
        protected override void InternalProcess()
        {
            // Created locally on each call, so no DTO state is shared between calls of this
            // method.
            CustomerDeviceUserDTO customerDeviceUserDto = new CustomerDeviceUserDTO();
            // nameof ties the lookup key to the field name, which PowerShell also uses as the
            // parameter name, so renaming a field keeps the two in step. A hard-coded string would
            // silently skip the copy after such a rename.
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.Id)))
            {
                customerDeviceUserDto.Id = this.Id;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.IsDeleted)))
            {
                customerDeviceUserDto.IsDeleted = this.IsDeleted;
            }
            // Dates follow the same rule: an unbound Created leaves the DTO value as constructed,
            // instead of writing DateTime.MinValue from this field.
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.Created)))
            {
                customerDeviceUserDto.Created = this.Created;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.Updated)))
            {
                customerDeviceUserDto.Updated = this.Updated;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.Version)))
            {
                customerDeviceUserDto.Version = this.Version;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.SystemUserId)))
            {
                customerDeviceUserDto.SystemUserId = this.SystemUserId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.OrganizationId)))
            {
                customerDeviceUserDto.OrganizationId = this.OrganizationId;
            }
            // Passing Guid.Empty explicitly still binds the key and writes an empty ID into the
            // DTO, which the parameter help describes as data common to all users of the device.
            // Leaving the parameter out instead keeps the DTO's own value.
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.EndUserId)))
            {
                customerDeviceUserDto.EndUserId = this.EndUserId;
            }
            // DeviceId is mandatory, so PowerShell binds it before this method runs, prompting or
            // failing when it is absent. This branch is therefore taken on every normal
            // invocation.
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.DeviceId)))
            {
                customerDeviceUserDto.DeviceId = this.DeviceId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.IsPrimaryUser)))
            {
                customerDeviceUserDto.IsPrimaryUser = this.IsPrimaryUser;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.IsOfficeReadyForWebApps)))
            {
                customerDeviceUserDto.IsOfficeReadyForWebApps = this.IsOfficeReadyForWebApps;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.IsOfficeReadyForClients)))
            {
                customerDeviceUserDto.IsOfficeReadyForClients = this.IsOfficeReadyForClients;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.IsOfficeCompatible)))
            {
                customerDeviceUserDto.IsOfficeCompatible = this.IsOfficeCompatible;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.IsOfficeProPlusReady)))
            {
                customerDeviceUserDto.IsOfficeProPlusReady = this.IsOfficeProPlusReady;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.OfficeForWebAppsCompatibilityLevel)))
            {
                customerDeviceUserDto.OfficeForWebAppsCompatibilityLevel = this.OfficeForWebAppsCompatibilityLevel;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.OfficeForClientsCompatibilityLevel)))
            {
                customerDeviceUserDto.OfficeForClientsCompatibilityLevel = this.OfficeForClientsCompatibilityLevel;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.OfficeCompatibilityLevel)))
            {
                customerDeviceUserDto.OfficeCompatibilityLevel = this.OfficeCompatibilityLevel;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.OfficeProPlusCompatibilityLevel)))
            {
                customerDeviceUserDto.OfficeProPlusCompatibilityLevel = this.OfficeProPlusCompatibilityLevel;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.OfficeVersions)))
            {
                customerDeviceUserDto.OfficeVersions = this.OfficeVersions;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.InternetExplorerVersion)))
            {
                customerDeviceUserDto.InternetExplorerVersion = this.InternetExplorerVersion;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.EdgeVersion)))
            {
                customerDeviceUserDto.EdgeVersion = this.EdgeVersion;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.ChromeVersion)))
            {
                customerDeviceUserDto.ChromeVersion = this.ChromeVersion;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.FirefoxVersion)))
            {
                customerDeviceUserDto.FirefoxVersion = this.FirefoxVersion;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.LastLogonDate)))
            {
                customerDeviceUserDto.LastLogonDate = this.LastLogonDate;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.TimeZone)))
            {
                customerDeviceUserDto.TimeZone = this.TimeZone;
            }
            // Enum parameters accept the enum's names on the command line. An unbound one would
            // otherwise hold the enum's zero value, and the BoundParameters check keeps that value
            // out of the DTO.
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.AgentStatus)))
            {
                customerDeviceUserDto.AgentStatus = this.AgentStatus;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.AgentStatusMessage)))
            {
                customerDeviceUserDto.AgentStatusMessage = this.AgentStatusMessage;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.AgentVersion)))
            {
                customerDeviceUserDto.AgentVersion = this.AgentVersion;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.LastAgentHeartbeatDate)))
            {
                customerDeviceUserDto.LastAgentHeartbeatDate = this.LastAgentHeartbeatDate;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.LastInventoryDate)))
            {
                customerDeviceUserDto.LastInventoryDate = this.LastInventoryDate;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.RunningMode)))
            {
                customerDeviceUserDto.RunningMode = this.RunningMode;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.OfficeIncompatibilitySummary)))
            {
                customerDeviceUserDto.OfficeIncompatibilitySummary = this.OfficeIncompatibilitySummary;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.AccessLevel)))
            {
                customerDeviceUserDto.AccessLevel = this.AccessLevel;
            }

            // Wraps the DTO as the only entity of a CreateRequest carrying the Ticket from the
            // base class. CreateInternalObject converts the DTO into the service-side object, and
            // the cast expects a CustomerDeviceUser, which the one-element Entity array then
            // holds.
            CreateRequest request = new CreateRequest
            {
                Ticket = this.Ticket,
                Entities = new Entity[] { (CustomerDeviceUser)(customerDeviceUserDto).CreateInternalObject() }
            };

            // The reply is cast to CreateResponse, which throws InvalidCastException if
            // ExecuteRequest returns another response type. Single then requires exactly one
            // returned entity, matching the one sent, and throws InvalidOperationException for
            // zero or several. The as operator yields null rather than throwing when that entity
            // is not a CustomerDeviceUser.
            CustomerDeviceUser createdEntity = ((CreateResponse)this.ExecuteRequest(request)).Entities.Single() as CustomerDeviceUser;
            // The output is built from the entity in the response, not from the DTO that was sent,
            // so any value the response carries is what the caller sees. Passing true asks
            // PowerShell to enumerate the written object if it is a collection.
            this.WriteObject(new CustomerDeviceUserDTO(createdEntity), true);
        }
    }
}
