/*
 * Represents one membership that ties an end user (EndUserId) to a group (GroupId) within an
 * organization. It moves that record between the management service's GroupMembership and a
 * settable DTO. The constructor copies every property and then calls AfterCreate.
 * CreateInternalObject sets the same properties on a new GroupMembership and returns what
 * AfterCreateInternalObject returns.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class GroupMembershipDTO : EntityDTO {
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        public int Version { get; set; }

        public Guid SystemUserId { get; set; }

        public Guid OrganizationId { get; set; }

        /// <summary>
        /// GroupId and EndUserId are plain Guids with no lookup here, so a membership with either
        /// one at Guid.Empty is still copied.
        /// </summary>
        public Guid GroupId { get; set; }

        public Guid EndUserId { get; set; }

        /// <summary>
        /// The string identities, IdentityInGroup and ExternalId, are passed through unchanged,
        /// null included.
        /// </summary>
        public string IdentityInGroup { get; set; }

        public string ExternalId { get; set; }

        public AccessLevel AccessLevel { get; set; }

        public GroupMembershipDTO() {}

        public GroupMembershipDTO(GroupMembership groupMembership) {
            // Runs before any property is read from groupMembership.
            Errors.AssertNotNull(groupMembership);

            this.Id = groupMembership.Id;
            this.IsDeleted = groupMembership.IsDeleted;
            this.Created = groupMembership.Created;
            this.Updated = groupMembership.Updated;
            this.Version = groupMembership.Version;
            this.SystemUserId = groupMembership.SystemUserId;
            this.OrganizationId = groupMembership.OrganizationId;
            this.GroupId = groupMembership.GroupId;
            this.EndUserId = groupMembership.EndUserId;
            this.IdentityInGroup = groupMembership.IdentityInGroup;
            this.ExternalId = groupMembership.ExternalId;
            this.AccessLevel = groupMembership.AccessLevel;
            // Called only after all properties are set.
            AfterCreate(groupMembership);
        }

        public override object CreateInternalObject() {
            var groupMembership = new GroupMembership();
            groupMembership.Id = this.Id;
            groupMembership.IsDeleted = this.IsDeleted;
            groupMembership.Created = this.Created;
            groupMembership.Updated = this.Updated;
            groupMembership.Version = this.Version;
            groupMembership.SystemUserId = this.SystemUserId;
            groupMembership.OrganizationId = this.OrganizationId;
            groupMembership.GroupId = this.GroupId;
            groupMembership.EndUserId = this.EndUserId;
            groupMembership.IdentityInGroup = this.IdentityInGroup;
            groupMembership.ExternalId = this.ExternalId;
            groupMembership.AccessLevel = this.AccessLevel;

            return AfterCreateInternalObject(groupMembership);
        }
    }
}
