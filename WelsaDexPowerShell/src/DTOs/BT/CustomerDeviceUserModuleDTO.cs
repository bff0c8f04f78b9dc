/*
 * Converts between a CustomerDeviceUserModule service object and a settable DTO, in both
 * directions. The record ties a named, versioned module to an end user and a device, and carries
 * its current state, desired state, latest outcome and lifecycle dates. The constructor copies all
 * twenty-four properties and then calls AfterCreate. CreateInternalObject copies the same
 * twenty-four onto a new service object and returns what AfterCreateInternalObject produces.
 * Neither direction checks that the states, outcomes or dates are consistent with one another.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class CustomerDeviceUserModuleDTO : EntityDTO {
        /// <summary>
        /// Defaults to Guid.Empty until set by the service-object constructor or by a caller.
        /// </summary>
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        public int Version { get; set; }

        public Guid SystemUserId { get; set; }

        public Guid OrganizationId { get; set; }

        public string ModuleName { get; set; }

        public string ModuleVersion { get; set; }

        public Guid EndUserId { get; set; }

        public Guid DeviceId { get; set; }

        /// <summary>
        /// The current state and DesiredState are separate enums copied independently; this class
        /// neither compares nor reconciles them.
        /// </summary>
        public ModuleState State { get; set; }

        public string StatusMessage { get; set; }

        public DateTime InstallationDate { get; set; }

        public DateTime LastUpdatedDate { get; set; }

        /// <summary>
        /// Non-nullable, so a module that was never uninstalled still carries a date,
        /// DateTime.MinValue when the DTO is built by hand.
        /// </summary>
        public DateTime UninstallationDate { get; set; }

        public bool LicenseConsumed { get; set; }

        /// <summary>
        /// Assigned directly in both directions, with no conversion by this class.
        /// </summary>
        public ModuleSettings DeviceSettings { get; set; }

        /// <summary>
        /// Carried as an opaque string, with no parsing here.
        /// </summary>
        public string Results { get; set; }

        /// <summary>
        /// The only nullable date in this class: null passes through both conversions, while the
        /// other three dates always hold a value.
        /// </summary>
        public DateTime? ScheduledStartDate { get; set; }

        public ModuleDesiredState DesiredState { get; set; }

        /// <summary>
        /// Outcome enum and LatestOutcomeMessage are copied as a separate pair, just as State and
        /// StatusMessage are.
        /// </summary>
        public ModuleOutcome LatestOutcome { get; set; }

        public string LatestOutcomeMessage { get; set; }

        public AccessLevel AccessLevel { get; set; }

        /// <summary>
        /// Leaves all properties at their defaults so the DTO can be filled by assignment.
        /// </summary>
        public CustomerDeviceUserModuleDTO() {}

        public CustomerDeviceUserModuleDTO(CustomerDeviceUserModule customerDeviceUserModule) {
            // Runs before any property of the argument is read.
            Errors.AssertNotNull(customerDeviceUserModule);

            this.Id = customerDeviceUserModule.Id;
            this.IsDeleted = customerDeviceUserModule.IsDeleted;
            this.Created = customerDeviceUserModule.Created;
            this.Updated = customerDeviceUserModule.Updated;
            this.Version = customerDeviceUserModule.Version;
            this.SystemUserId = customerDeviceUserModule.SystemUserId;
            this.OrganizationId = customerDeviceUserModule.OrganizationId;
            this.ModuleName = customerDeviceUserModule.ModuleName;
            this.ModuleVersion = customerDeviceUserModule.ModuleVersion;
            this.EndUserId = customerDeviceUserModule.EndUserId;
            this.DeviceId = customerDeviceUserModule.DeviceId;
            this.State = customerDeviceUserModule.State;
            this.StatusMessage = customerDeviceUserModule.StatusMessage;
            this.InstallationDate = customerDeviceUserModule.InstallationDate;
            this.LastUpdatedDate = customerDeviceUserModule.LastUpdatedDate;
            this.UninstallationDate = customerDeviceUserModule.UninstallationDate;
            this.LicenseConsumed = customerDeviceUserModule.LicenseConsumed;
            this.DeviceSettings = customerDeviceUserModule.DeviceSettings;
            this.Results = customerDeviceUserModule.Results;
            this.ScheduledStartDate = customerDeviceUserModule.ScheduledStartDate;
            this.DesiredState = customerDeviceUserModule.DesiredState;
            this.LatestOutcome = customerDeviceUserModule.LatestOutcome;
            this.LatestOutcomeMessage = customerDeviceUserModule.LatestOutcomeMessage;
            this.AccessLevel = customerDeviceUserModule.AccessLevel;
            // Placed after the last assignment so the inherited hook sees every copied value.
            AfterCreate(customerDeviceUserModule);
        }

        /// <summary>
        /// Returns a new object on every call; the assignment list must match the constructor's so
        /// that round trips keep all twenty-four values.
        /// </summary>
        public override object CreateInternalObject() {
            var customerDeviceUserModule = new CustomerDeviceUserModule();
            customerDeviceUserModule.Id = this.Id;
            customerDeviceUserModule.IsDeleted = this.IsDeleted;
            customerDeviceUserModule.Created = this.Created;
            customerDeviceUserModule.Updated = this.Updated;
            customerDeviceUserModule.Version = this.Version;
            customerDeviceUserModule.SystemUserId = this.SystemUserId;
            customerDeviceUserModule.OrganizationId = this.OrganizationId;
            customerDeviceUserModule.ModuleName = this.ModuleName;
            customerDeviceUserModule.ModuleVersion = this.ModuleVersion;
            customerDeviceUserModule.EndUserId = this.EndUserId;
            customerDeviceUserModule.DeviceId = this.DeviceId;
            customerDeviceUserModule.State = this.State;
            customerDeviceUserModule.StatusMessage = this.StatusMessage;
            customerDeviceUserModule.InstallationDate = this.InstallationDate;
            customerDeviceUserModule.LastUpdatedDate = this.LastUpdatedDate;
            customerDeviceUserModule.UninstallationDate = this.UninstallationDate;
            customerDeviceUserModule.LicenseConsumed = this.LicenseConsumed;
            customerDeviceUserModule.DeviceSettings = this.DeviceSettings;
            customerDeviceUserModule.Results = this.Results;
            customerDeviceUserModule.ScheduledStartDate = this.ScheduledStartDate;
            customerDeviceUserModule.DesiredState = this.DesiredState;
            customerDeviceUserModule.LatestOutcome = this.LatestOutcome;
            customerDeviceUserModule.LatestOutcomeMessage = this.LatestOutcomeMessage;
            customerDeviceUserModule.AccessLevel = this.AccessLevel;

            // Whatever the hook returns is what the caller gets.
            return AfterCreateInternalObject(customerDeviceUserModule);
        }
    }
}
