/*
 * Mirrors an OrganizationMember from the management service as a PowerShell object and converts it
 * back. The constructor that takes an OrganizationMember copies ten properties and then calls the
 * base AfterCreate hook. CreateInternalObject sets the same ten on a new OrganizationMember and
 * returns the result of AfterCreateInternalObject. All ten are values or Guids, so no reference is
 * shared between the DTO and the service object.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class OrganizationMemberDTO : EntityDTO {
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        public int Version { get; set; }

        /// <summary>
        /// OrganizationId, SystemUserId and InvitingSystemUserId are non-nullable Guids. A DTO from
        /// the parameterless constructor sends Guid.Empty for each unless a caller sets it.
        /// </summary>
        public Guid OrganizationId { get; set; }

        public Guid SystemUserId { get; set; }

        public Guid InvitingSystemUserId { get; set; }

        public SystemUserRoles UserRoles { get; set; }

        public AccessLevel AccessLevel { get; set; }

        public OrganizationMemberDTO() {}

        /// <summary>
        /// The null check precedes every property read. AfterCreate sees the DTO only after all ten
        /// properties are copied.
        /// </summary>
        public OrganizationMemberDTO(OrganizationMember organizationMember) {
            Errors.AssertNotNull(organizationMember);

            this.Id = organizationMember.Id;
            this.IsDeleted = organizationMember.IsDeleted;
            this.Created = organizationMember.Created;
            this.Updated = organizationMember.Updated;
            this.Version = organizationMember.Version;
            this.OrganizationId = organizationMember.OrganizationId;
            this.SystemUserId = organizationMember.SystemUserId;
            this.InvitingSystemUserId = organizationMember.InvitingSystemUserId;
            this.UserRoles = organizationMember.UserRoles;
            this.AccessLevel = organizationMember.AccessLevel;
            AfterCreate(organizationMember);
        }

        public override object CreateInternalObject() {
            var organizationMember = new OrganizationMember();
            organizationMember.Id = this.Id;
            organizationMember.IsDeleted = this.IsDeleted;
            organizationMember.Created = this.Created;
            organizationMember.Updated = this.Updated;
            organizationMember.Version = this.Version;
            organizationMember.OrganizationId = this.OrganizationId;
            organizationMember.SystemUserId = this.SystemUserId;
            organizationMember.InvitingSystemUserId = this.InvitingSystemUserId;
            organizationMember.UserRoles = this.UserRoles;
            organizationMember.AccessLevel = this.AccessLevel;

            // The caller gets what AfterCreateInternalObject returns, typed as object.
            return AfterCreateInternalObject(organizationMember);
        }
    }
}
