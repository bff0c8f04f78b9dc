/*
 * Converts between a CustomerDeviceUser service object and a settable DTO, in both directions. The
 * wide record covers identity links, Office readiness flags and compatibility levels, browser
 * version strings, logon and agent timestamps, and agent state. The constructor copies all
 * thirty-three properties from the service object and then calls AfterCreate. CreateInternalObject
 * copies the same thirty-three back onto a fresh CustomerDeviceUser and returns the result of
 * AfterCreateInternalObject. Nothing is parsed, derived or validated in between. Every value
 * crosses as it stands, so both sides must keep identical property sets.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class CustomerDeviceUserDTO : EntityDTO {
        /// <summary>
        /// Defaults to Guid.Empty until the service-object constructor or a caller assigns it.
        /// </summary>
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        public int Version { get; set; }

        public Guid SystemUserId { get; set; }

        public Guid OrganizationId { get; set; }

        public Guid EndUserId { get; set; }

        public Guid DeviceId { get; set; }

        /// <summary>
        /// A plain flag copied as is; nothing in this class relates it to the other user or device
        /// fields.
        /// </summary>
        public bool IsPrimaryUser { get; set; }

        /// <summary>
        /// The four readiness flags and the four compatibility levels below are separate
        /// properties, each copied on its own, so this class does not keep IsOfficeCompatible in
        /// step with OfficeCompatibilityLevel or any other flag with its level.
        /// </summary>
        public bool IsOfficeReadyForWebApps { get; set; }

        public bool IsOfficeReadyForClients { get; set; }

        public bool IsOfficeCompatible { get; set; }

        public bool IsOfficeProPlusReady { get; set; }

        /// <summary>
        /// An enum value copied directly; a DTO built without the service object holds the enum's
        /// zero value here.
        /// </summary>
        public Compatibility OfficeForWebAppsCompatibilityLevel { get; set; }

        public Compatibility OfficeForClientsCompatibilityLevel { get; set; }

        public Compatibility OfficeCompatibilityLevel { get; set; }

        public Compatibility OfficeProPlusCompatibilityLevel { get; set; }

        /// <summary>
        /// Version information is kept as raw strings, with no parsing or comparison here, so null
        /// or any text passes through both conversions unchanged.
        /// </summary>
        public string OfficeVersions { get; set; }

        public string InternetExplorerVersion { get; set; }

        public string EdgeVersion { get; set; }

        public string ChromeVersion { get; set; }

        public string FirefoxVersion { get; set; }

        /// <summary>
        /// Non-nullable, so a DTO filled by hand that never sets it sends DateTime.MinValue to the
        /// service object rather than leaving it unset.
        /// </summary>
        public DateTime LastLogonDate { get; set; }

        /// <summary>
        /// Kept as a string and not converted to a TimeZoneInfo or an offset; the text is carried
        /// as is.
        /// </summary>
        public string TimeZone { get; set; }

        /// <summary>
        /// Status enum and its message are separate properties copied independently; nothing here
        /// checks that they agree.
        /// </summary>
        public AgentStatus AgentStatus { get; set; }

        public string AgentStatusMessage { get; set; }

        public string AgentVersion { get; set; }

        /// <summary>
        /// Like LastLogonDate and LastInventoryDate, a non-nullable DateTime that defaults to
        /// DateTime.MinValue when not set.
        /// </summary>
        public DateTime LastAgentHeartbeatDate { get; set; }

        public DateTime LastInventoryDate { get; set; }

        public AgentRunningMode RunningMode { get; set; }

        /// <summary>
        /// Assigned directly in both directions, with no conversion by this class.
        /// </summary>
        public IncompatibleItems OfficeIncompatibilitySummary { get; set; }

        public AccessLevel AccessLevel { get; set; }

        /// <summary>
        /// Gives a DTO with all defaults, which can be filled by assignment before
        /// CreateInternalObject is called.
        /// </summary>
        public CustomerDeviceUserDTO() {}

        public CustomerDeviceUserDTO(CustomerDeviceUser customerDeviceUser) {
            // Runs before the first property read, so the argument is checked ahead of any member
            // access.
            Errors.AssertNotNull(customerDeviceUser);

            this.Id = customerDeviceUser.Id;
            this.IsDeleted = customerDeviceUser.IsDeleted;
            this.Created = customerDeviceUser.Created;
            this.Updated = customerDeviceUser.Updated;
            this.Version = customerDeviceUser.Version;
            this.SystemUserId = customerDeviceUser.SystemUserId;
            this.OrganizationId = customerDeviceUser.OrganizationId;
            this.EndUserId = customerDeviceUser.EndUserId;
            this.DeviceId = customerDeviceUser.DeviceId;
            this.IsPrimaryUser = customerDeviceUser.IsPrimaryUser;
            this.IsOfficeReadyForWebApps = customerDeviceUser.IsOfficeReadyForWebApps;
            this.IsOfficeReadyForClients = customerDeviceUser.IsOfficeReadyForClients;
            this.IsOfficeCompatible = customerDeviceUser.IsOfficeCompatible;
            this.IsOfficeProPlusReady = customerDeviceUser.IsOfficeProPlusReady;
            this.OfficeForWebAppsCompatibilityLevel = customerDeviceUser.OfficeForWebAppsCompatibilityLevel;
            this.OfficeForClientsCompatibilityLevel = customerDeviceUser.OfficeForClientsCompatibilityLevel;
            this.OfficeCompatibilityLevel = customerDeviceUser.OfficeCompatibilityLevel;
            this.OfficeProPlusCompatibilityLevel = customerDeviceUser.OfficeProPlusCompatibilityLevel;
            this.OfficeVersions = customerDeviceUser.OfficeVersions;
            this.InternetExplorerVersion = customerDeviceUser.InternetExplorerVersion;
            this.EdgeVersion = customerDeviceUser.EdgeVersion;
            this.ChromeVersion = customerDeviceUser.ChromeVersion;
            this.FirefoxVersion = customerDeviceUser.FirefoxVersion;
            this.LastLogonDate = customerDeviceUser.LastLogonDate;
            this.TimeZone = customerDeviceUser.TimeZone;
            this.AgentStatus = customerDeviceUser.AgentStatus;
            this.AgentStatusMessage = customerDeviceUser.AgentStatusMessage;
            this.AgentVersion = customerDeviceUser.AgentVersion;
            this.LastAgentHeartbeatDate = customerDeviceUser.LastAgentHeartbeatDate;
            this.LastInventoryDate = customerDeviceUser.LastInventoryDate;
            this.RunningMode = customerDeviceUser.RunningMode;
            this.OfficeIncompatibilitySummary = customerDeviceUser.OfficeIncompatibilitySummary;
            this.AccessLevel = customerDeviceUser.AccessLevel;
            // Called last, after every property is copied, so the inherited hook works on a
            // complete DTO.
            AfterCreate(customerDeviceUser);
        }

        /// <summary>
        /// Builds a new CustomerDeviceUser on each call. The thirty-three assignments mirror the
        /// constructor's list, so a property added to one side needs a matching line in both
        /// methods.
        /// </summary>
        public override object CreateInternalObject() {
            var customerDeviceUser = new CustomerDeviceUser();
            customerDeviceUser.Id = this.Id;
            customerDeviceUser.IsDeleted = this.IsDeleted;
            customerDeviceUser.Created = this.Created;
            customerDeviceUser.Updated = this.Updated;
            customerDeviceUser.Version = this.Version;
            customerDeviceUser.SystemUserId = this.SystemUserId;
            customerDeviceUser.OrganizationId = this.OrganizationId;
            customerDeviceUser.EndUserId = this.EndUserId;
            customerDeviceUser.DeviceId = this.DeviceId;
            customerDeviceUser.IsPrimaryUser = this.IsPrimaryUser;
            customerDeviceUser.IsOfficeReadyForWebApps = this.IsOfficeReadyForWebApps;
            customerDeviceUser.IsOfficeReadyForClients = this.IsOfficeReadyForClients;
            customerDeviceUser.IsOfficeCompatible = this.IsOfficeCompatible;
            customerDeviceUser.IsOfficeProPlusReady = this.IsOfficeProPlusReady;
            customerDeviceUser.OfficeForWebAppsCompatibilityLevel = this.OfficeForWebAppsCompatibilityLevel;
            customerDeviceUser.OfficeForClientsCompatibilityLevel = this.OfficeForClientsCompatibilityLevel;
            customerDeviceUser.OfficeCompatibilityLevel = this.OfficeCompatibilityLevel;
            customerDeviceUser.OfficeProPlusCompatibilityLevel = this.OfficeProPlusCompatibilityLevel;
            customerDeviceUser.OfficeVersions = this.OfficeVersions;
            customerDeviceUser.InternetExplorerVersion = this.InternetExplorerVersion;
            customerDeviceUser.EdgeVersion = this.EdgeVersion;
            customerDeviceUser.ChromeVersion = this.ChromeVersion;
            customerDeviceUser.FirefoxVersion = this.FirefoxVersion;
            customerDeviceUser.LastLogonDate = this.LastLogonDate;
            customerDeviceUser.TimeZone = this.TimeZone;
            customerDeviceUser.AgentStatus = this.AgentStatus;
            customerDeviceUser.AgentStatusMessage = this.AgentStatusMessage;
            customerDeviceUser.AgentVersion = this.AgentVersion;
            customerDeviceUser.LastAgentHeartbeatDate = this.LastAgentHeartbeatDate;
            customerDeviceUser.LastInventoryDate = this.LastInventoryDate;
            customerDeviceUser.RunningMode = this.RunningMode;
            customerDeviceUser.OfficeIncompatibilitySummary = this.OfficeIncompatibilitySummary;
            customerDeviceUser.AccessLevel = this.AccessLevel;

            // The hook's return value replaces the local object as the method's result.
            return AfterCreateInternalObject(customerDeviceUser);
        }
    }
}
