/*
 * Holds the settings record for one module name and organization as read from the management
 * service, and turns it back into a service object. The constructor copies each property from
 * CustomerModuleSettings and then calls AfterCreate. CreateInternalObject builds a new
 * CustomerModuleSettings from the same properties and returns what AfterCreateInternalObject gives
 * back. Unlike the extensible DTOs, it takes no extended properties and passes nothing to its base
 * constructor.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class CustomerModuleSettingsDTO : EntityDTO {
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        public int Version { get; set; }

        public Guid SystemUserId { get; set; }

        public Guid OrganizationId { get; set; }

        public string ModuleName { get; set; }

        public int HeartbeatIntervalInMinutes { get; set; }

        /// <summary>
        /// Assigned directly in both directions rather than rebuilt field by field, so the DTO and
        /// the service object hold the same CustomerSettings value.
        /// </summary>
        public ModuleSettings CustomerSettings { get; set; }

        public AccessLevel AccessLevel { get; set; }

        /// <summary>
        /// The parameterless form leaves HeartbeatIntervalInMinutes at 0, Id at Guid.Empty and
        /// ModuleName null until they are set.
        /// </summary>
        public CustomerModuleSettingsDTO() {}

        public CustomerModuleSettingsDTO(CustomerModuleSettings customerModuleSettings) {
            // Runs before any property is read from the argument.
            Errors.AssertNotNull(customerModuleSettings);

            this.Id = customerModuleSettings.Id;
            this.IsDeleted = customerModuleSettings.IsDeleted;
            this.Created = customerModuleSettings.Created;
            this.Updated = customerModuleSettings.Updated;
            this.Version = customerModuleSettings.Version;
            this.SystemUserId = customerModuleSettings.SystemUserId;
            this.OrganizationId = customerModuleSettings.OrganizationId;
            this.ModuleName = customerModuleSettings.ModuleName;
            this.HeartbeatIntervalInMinutes = customerModuleSettings.HeartbeatIntervalInMinutes;
            this.CustomerSettings = customerModuleSettings.CustomerSettings;
            this.AccessLevel = customerModuleSettings.AccessLevel;
            // Runs only after every property has been copied.
            AfterCreate(customerModuleSettings);
        }

        public override object CreateInternalObject() {
            var customerModuleSettings = new CustomerModuleSettings();
            customerModuleSettings.Id = this.Id;
            customerModuleSettings.IsDeleted = this.IsDeleted;
            customerModuleSettings.Created = this.Created;
            customerModuleSettings.Updated = this.Updated;
            customerModuleSettings.Version = this.Version;
            customerModuleSettings.SystemUserId = this.SystemUserId;
            customerModuleSettings.OrganizationId = this.OrganizationId;
            customerModuleSettings.ModuleName = this.ModuleName;
            customerModuleSettings.HeartbeatIntervalInMinutes = this.HeartbeatIntervalInMinutes;
            customerModuleSettings.CustomerSettings = this.CustomerSettings;
            customerModuleSettings.AccessLevel = this.AccessLevel;

            return AfterCreateInternalObject(customerModuleSettings);
        }
    }
}
