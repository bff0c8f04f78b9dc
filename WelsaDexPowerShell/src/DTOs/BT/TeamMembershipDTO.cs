/*
 * Converts between the management service's TeamMembership, which links a system user to a team
 * within a workgroup organization, and this DTO. The constructor copies each property and then
 * calls AfterCreate. CreateInternalObject fills a new TeamMembership and returns it through
 * AfterCreateInternalObject. Both directions handle the same ten properties.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class TeamMembershipDTO : EntityDTO {
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        public int Version { get; set; }

        public Guid SystemUserId { get; set; }

        public Guid WorkgroupOrganizationId { get; set; }

        /// <summary>
        /// TeamId and SystemUserId are only copied; nothing here checks that they refer to an
        /// existing team or user.
        /// </summary>
        public Guid TeamId { get; set; }

        public SystemUserRoles Roles { get; set; }

        public AccessLevel AccessLevel { get; set; }

        public TeamMembershipDTO() {}

        public TeamMembershipDTO(TeamMembership teamMembership) {
            // Checked before any property of teamMembership is read.
            Errors.AssertNotNull(teamMembership);

            this.Id = teamMembership.Id;
            this.IsDeleted = teamMembership.IsDeleted;
            this.Created = teamMembership.Created;
            this.Updated = teamMembership.Updated;
            this.Version = teamMembership.Version;
            this.SystemUserId = teamMembership.SystemUserId;
            this.WorkgroupOrganizationId = teamMembership.WorkgroupOrganizationId;
            this.TeamId = teamMembership.TeamId;
            this.Roles = teamMembership.Roles;
            this.AccessLevel = teamMembership.AccessLevel;
            // Runs last, so it sees every copied value.
            AfterCreate(teamMembership);
        }

        public override object CreateInternalObject() {
            var teamMembership = new TeamMembership();
            teamMembership.Id = this.Id;
            teamMembership.IsDeleted = this.IsDeleted;
            teamMembership.Created = this.Created;
            teamMembership.Updated = this.Updated;
            teamMembership.Version = this.Version;
            teamMembership.SystemUserId = this.SystemUserId;
            teamMembership.WorkgroupOrganizationId = this.WorkgroupOrganizationId;
            teamMembership.TeamId = this.TeamId;
            teamMembership.Roles = this.Roles;
            teamMembership.AccessLevel = this.AccessLevel;

            // Returns the hook's result as object rather than the local teamMembership.
            return AfterCreateInternalObject(teamMembership);
        }
    }
}
