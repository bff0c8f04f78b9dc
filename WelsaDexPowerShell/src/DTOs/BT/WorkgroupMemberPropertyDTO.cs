/*
 * Converts between the management proxy's WorkgroupMemberProperty and this EntityDTO, field by
 * field in both directions. The constructor copies the ten fields and then calls AfterCreate, and
 * CreateInternalObject copies the same ten into a new proxy object and returns whatever
 * AfterCreateInternalObject gives back. Nothing is derived or checked on the way, so the audit
 * fields Created, Updated and Version go back to the proxy exactly as the DTO holds them.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class WorkgroupMemberPropertyDTO : EntityDTO {
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        /// <summary>
        /// With the parameterless constructor, Created and Updated stay DateTime.MinValue and
        /// Version stays 0 unless set, and CreateInternalObject sends those defaults as they are.
        /// </summary>
        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        public int Version { get; set; }

        public Guid CreatedBySystemUserId { get; set; }

        public Guid SystemUserId { get; set; }

        public Guid WorkgroupOrganizationId { get; set; }

        public Guid OrganizationMemberId { get; set; }

        public AccessLevel AccessLevel { get; set; }

        public WorkgroupMemberPropertyDTO() {}

        public WorkgroupMemberPropertyDTO(WorkgroupMemberProperty workgroupMemberProperty) {
            Errors.AssertNotNull(workgroupMemberProperty);

            this.Id = workgroupMemberProperty.Id;
            this.IsDeleted = workgroupMemberProperty.IsDeleted;
            this.Created = workgroupMemberProperty.Created;
            this.Updated = workgroupMemberProperty.Updated;
            this.Version = workgroupMemberProperty.Version;
            this.CreatedBySystemUserId = workgroupMemberProperty.CreatedBySystemUserId;
            this.SystemUserId = workgroupMemberProperty.SystemUserId;
            this.WorkgroupOrganizationId = workgroupMemberProperty.WorkgroupOrganizationId;
            this.OrganizationMemberId = workgroupMemberProperty.OrganizationMemberId;
            this.AccessLevel = workgroupMemberProperty.AccessLevel;
            // Runs only after all ten fields are copied, so AfterCreate sees the complete DTO.
            AfterCreate(workgroupMemberProperty);
        }

        public override object CreateInternalObject() {
            var workgroupMemberProperty = new WorkgroupMemberProperty();
            workgroupMemberProperty.Id = this.Id;
            workgroupMemberProperty.IsDeleted = this.IsDeleted;
            workgroupMemberProperty.Created = this.Created;
            workgroupMemberProperty.Updated = this.Updated;
            workgroupMemberProperty.Version = this.Version;
            workgroupMemberProperty.CreatedBySystemUserId = this.CreatedBySystemUserId;
            workgroupMemberProperty.SystemUserId = this.SystemUserId;
            workgroupMemberProperty.WorkgroupOrganizationId = this.WorkgroupOrganizationId;
            workgroupMemberProperty.OrganizationMemberId = this.OrganizationMemberId;
            workgroupMemberProperty.AccessLevel = this.AccessLevel;

            return AfterCreateInternalObject(workgroupMemberProperty);
        }
    }
}
