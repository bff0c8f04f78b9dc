/*
 * Converts between a CustomerDeviceManagementReport from the management service proxy and a flat
 * object with public setters, in both directions. The constructor that takes the service object
 * copies its seventeen properties one by one and then calls the AfterCreate hook inherited from
 * EntityDTO. CreateInternalObject does the reverse: it builds a new service object from the DTO's
 * current values and returns whatever AfterCreateInternalObject gives back. The parameterless
 * constructor leaves every property at its default, so a DTO can be filled in by hand and then
 * converted.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class CustomerDeviceManagementReportDTO : EntityDTO {
        /// <summary>
        /// Starts as Guid.Empty, so a DTO made with the parameterless constructor passes that value
        /// into CreateInternalObject unless Id is assigned first.
        /// </summary>
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        public int Version { get; set; }

        /// <summary>
        /// Nullable, unlike the other dates here, so a null from the service object passes through
        /// both conversions unchanged instead of turning into DateTime.MinValue.
        /// </summary>
        public DateTime? Expires { get; set; }

        public Guid SystemUserId { get; set; }

        public Guid OrganizationId { get; set; }

        public Guid EndUserId { get; set; }

        public Guid DeviceId { get; set; }

        public DeviceManagementReportType ReportType { get; set; }

        public DeviceManagementComponent Component { get; set; }

        public string ComponentVersion { get; set; }

        public int ErrorCode { get; set; }

        public string ErrorMessage { get; set; }

        public string ReportMesssage { get; set; }

        public AccessLevel AccessLevel { get; set; }

        /// <summary>
        /// Leaves properties at their language defaults: false, 0, DateTime.MinValue, null,
        /// Guid.Empty and each enum's zero value.
        /// </summary>
        public CustomerDeviceManagementReportDTO() {}

        public CustomerDeviceManagementReportDTO(CustomerDeviceManagementReport customerDeviceManagementReport) {
            // Runs before any property of the argument is read, so the argument is checked before
            // the first member access.
            Errors.AssertNotNull(customerDeviceManagementReport);

            this.Id = customerDeviceManagementReport.Id;
            this.IsDeleted = customerDeviceManagementReport.IsDeleted;
            this.Created = customerDeviceManagementReport.Created;
            this.Updated = customerDeviceManagementReport.Updated;
            this.Version = customerDeviceManagementReport.Version;
            this.Expires = customerDeviceManagementReport.Expires;
            this.SystemUserId = customerDeviceManagementReport.SystemUserId;
            this.OrganizationId = customerDeviceManagementReport.OrganizationId;
            this.EndUserId = customerDeviceManagementReport.EndUserId;
            this.DeviceId = customerDeviceManagementReport.DeviceId;
            this.ReportType = customerDeviceManagementReport.ReportType;
            this.Component = customerDeviceManagementReport.Component;
            this.ComponentVersion = customerDeviceManagementReport.ComponentVersion;
            this.ErrorCode = customerDeviceManagementReport.ErrorCode;
            this.ErrorMessage = customerDeviceManagementReport.ErrorMessage;
            this.ReportMesssage = customerDeviceManagementReport.ReportMesssage;
            this.AccessLevel = customerDeviceManagementReport.AccessLevel;
            // Placed after all seventeen assignments, so the base-class hook sees a fully
            // populated DTO; moving it earlier would hand it partly copied values.
            AfterCreate(customerDeviceManagementReport);
        }

        /// <summary>
        /// Creates a new service object on every call and copies the same seventeen properties the
        /// constructor reads, so a round trip through the constructor and this method gives back
        /// matching values.
        /// </summary>
        public override object CreateInternalObject() {
            var customerDeviceManagementReport = new CustomerDeviceManagementReport();
            customerDeviceManagementReport.Id = this.Id;
            customerDeviceManagementReport.IsDeleted = this.IsDeleted;
            customerDeviceManagementReport.Created = this.Created;
            customerDeviceManagementReport.Updated = this.Updated;
            customerDeviceManagementReport.Version = this.Version;
            customerDeviceManagementReport.Expires = this.Expires;
            customerDeviceManagementReport.SystemUserId = this.SystemUserId;
            customerDeviceManagementReport.OrganizationId = this.OrganizationId;
            customerDeviceManagementReport.EndUserId = this.EndUserId;
            customerDeviceManagementReport.DeviceId = this.DeviceId;
            customerDeviceManagementReport.ReportType = this.ReportType;
            customerDeviceManagementReport.Component = this.Component;
            customerDeviceManagementReport.ComponentVersion = this.ComponentVersion;
            customerDeviceManagementReport.ErrorCode = this.ErrorCode;
            customerDeviceManagementReport.ErrorMessage = this.ErrorMessage;
            customerDeviceManagementReport.ReportMesssage = this.ReportMesssage;
            customerDeviceManagementReport.AccessLevel = this.AccessLevel;

            // Callers receive the hook's return value, not the local object, so whatever
            // AfterCreateInternalObject returns takes the place of the object built above.
            return AfterCreateInternalObject(customerDeviceManagementReport);
        }
    }
}
