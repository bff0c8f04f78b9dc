/*
 * Converts between a CustomerDeviceUserReadinessIssue service object and a settable DTO, in both
 * directions. The record links an issue code to an end user and a device within an organization,
 * alongside the usual identity and audit fields. The constructor copies all eleven properties and
 * then calls AfterCreate. CreateInternalObject builds a new service object, runs it through
 * AfterCreateInternalObject and casts the result back to the concrete type.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class CustomerDeviceUserReadinessIssueDTO : EntityDTO {
        /// <summary>
        /// Defaults to Guid.Empty until assigned.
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
        /// The single payload field besides the links; its enum value is copied unchanged both
        /// ways.
        /// </summary>
        public ReadinessIssueCode IssueCode { get; set; }

        public AccessLevel AccessLevel { get; set; }

        /// <summary>
        /// Gives a DTO with all defaults, ready to be filled by assignment.
        /// </summary>
        public CustomerDeviceUserReadinessIssueDTO() {}

        public CustomerDeviceUserReadinessIssueDTO(CustomerDeviceUserReadinessIssue customerDeviceUserReadinessIssue) {
            // Checks the argument before any of its properties are read.
            Errors.AssertNotNull(customerDeviceUserReadinessIssue);

            this.Id = customerDeviceUserReadinessIssue.Id;
            this.IsDeleted = customerDeviceUserReadinessIssue.IsDeleted;
            this.Created = customerDeviceUserReadinessIssue.Created;
            this.Updated = customerDeviceUserReadinessIssue.Updated;
            this.Version = customerDeviceUserReadinessIssue.Version;
            this.SystemUserId = customerDeviceUserReadinessIssue.SystemUserId;
            this.OrganizationId = customerDeviceUserReadinessIssue.OrganizationId;
            this.EndUserId = customerDeviceUserReadinessIssue.EndUserId;
            this.DeviceId = customerDeviceUserReadinessIssue.DeviceId;
            this.IssueCode = customerDeviceUserReadinessIssue.IssueCode;
            this.AccessLevel = customerDeviceUserReadinessIssue.AccessLevel;
            // Called after all eleven assignments, so the hook receives a complete DTO.
            AfterCreate(customerDeviceUserReadinessIssue);
        }

        /// <summary>
        /// Declares the concrete return type instead of object, an override with a narrower return
        /// type, so callers get a typed CustomerDeviceUserReadinessIssue without casting.
        /// </summary>
        public override CustomerDeviceUserReadinessIssue CreateInternalObject() {
            var customerDeviceUserReadinessIssue = new CustomerDeviceUserReadinessIssue();
            customerDeviceUserReadinessIssue.Id = this.Id;
            customerDeviceUserReadinessIssue.IsDeleted = this.IsDeleted;
            customerDeviceUserReadinessIssue.Created = this.Created;
            customerDeviceUserReadinessIssue.Updated = this.Updated;
            customerDeviceUserReadinessIssue.Version = this.Version;
            customerDeviceUserReadinessIssue.SystemUserId = this.SystemUserId;
            customerDeviceUserReadinessIssue.OrganizationId = this.OrganizationId;
            customerDeviceUserReadinessIssue.EndUserId = this.EndUserId;
            customerDeviceUserReadinessIssue.DeviceId = this.DeviceId;
            customerDeviceUserReadinessIssue.IssueCode = this.IssueCode;
            customerDeviceUserReadinessIssue.AccessLevel = this.AccessLevel;

            // The cast is needed because the hook returns object; if the hook returns some other
            // type, the cast throws InvalidCastException, and a null result passes through as
            // null.
            return (CustomerDeviceUserReadinessIssue)AfterCreateInternalObject(customerDeviceUserReadinessIssue);
        }
    }
}
