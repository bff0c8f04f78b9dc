/*
 * Converts between the management service's Team and this DTO. The constructor copies a Team's ten
 * properties and calls AfterCreate, and CreateInternalObject builds a new Team from them. Unlike
 * the other DTOs here, it returns Team rather than object and casts the hook's result to Team.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class TeamDTO : EntityDTO {
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        public int Version { get; set; }

        public Guid CreatedBySystemUserId { get; set; }

        public Guid WorkgroupOrganizationId { get; set; }

        public string Name { get; set; }

        public AssignmentType AssignmentType { get; set; }

        public AccessLevel AccessLevel { get; set; }

        public TeamDTO() {}

        public TeamDTO(Team team) {
            // Checked before the copies below read from team.
            Errors.AssertNotNull(team);

            this.Id = team.Id;
            this.IsDeleted = team.IsDeleted;
            this.Created = team.Created;
            this.Updated = team.Updated;
            this.Version = team.Version;
            this.CreatedBySystemUserId = team.CreatedBySystemUserId;
            this.WorkgroupOrganizationId = team.WorkgroupOrganizationId;
            this.Name = team.Name;
            this.AssignmentType = team.AssignmentType;
            this.AccessLevel = team.AccessLevel;
            // Called after every property is copied, so the hook sees the populated DTO.
            AfterCreate(team);
        }

        /// <summary>
        /// Declaring the override's return type as Team narrows the object return type of the
        /// sibling overrides, so callers holding a TeamDTO get a Team without casting.
        /// </summary>
        public override Team CreateInternalObject() {
            var team = new Team();
            team.Id = this.Id;
            team.IsDeleted = this.IsDeleted;
            team.Created = this.Created;
            team.Updated = this.Updated;
            team.Version = this.Version;
            team.CreatedBySystemUserId = this.CreatedBySystemUserId;
            team.WorkgroupOrganizationId = this.WorkgroupOrganizationId;
            team.Name = this.Name;
            team.AssignmentType = this.AssignmentType;
            team.AccessLevel = this.AccessLevel;

            // The cast throws InvalidCastException if AfterCreateInternalObject returns something
            // other than a Team. A null result passes through as null.
            return (Team)AfterCreateInternalObject(team);
        }
    }
}
