/*
 * Maps project statistics between the management service proxy type ProjectStats and a settable
 * object, in both directions. The constructor copies sixteen properties and then calls AfterCreate
 * with the source. CreateInternalObject assigns the same sixteen properties to a new ProjectStats
 * and returns what AfterCreateInternalObject produces. The statistics payload travels as the
 * proxy's own ProjectStatistics object and is never parsed or rebuilt here.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class ProjectStatsDTO : EntityDTO {
        /// <summary>
        /// Guid.Empty until set, so a fresh DTO carries no entity identity.
        /// </summary>
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        public int Version { get; set; }

        public Guid SystemUserId { get; set; }

        public Guid OrganizationId { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Status is carried over as the proxy enum. Nothing here checks or changes it, and a DTO
        /// built by hand sends the enum's zero value unless Status is set.
        /// </summary>
        public ProjectStatus Status { get; set; }

        public Guid ApplicationServiceId { get; set; }

        /// <summary>
        /// A DTO built with the parameterless constructor sends false here unless the flag is set.
        /// </summary>
        public bool IsNotGenerated { get; set; }

        /// <summary>
        /// Kept separate from ApplicationServiceId; nothing here checks that the type matches the
        /// service the id names.
        /// </summary>
        public ProductType ApplicationServiceType { get; set; }

        public Guid ExternalProjectId { get; set; }

        /// <summary>
        /// Despite the name, this holds a ProjectStatistics object rather than text. It is assigned
        /// across unchanged in both directions.
        /// </summary>
        public ProjectStatistics StatsXml { get; set; }

        public Guid OfferingInstanceId { get; set; }

        public AccessLevel AccessLevel { get; set; }

        public ProjectStatsDTO() {}

        public ProjectStatsDTO(ProjectStats projectStats) {
            // Guards the source before the first member access; without it a null would fail on
            // the Id read.
            Errors.AssertNotNull(projectStats);

            this.Id = projectStats.Id;
            this.IsDeleted = projectStats.IsDeleted;
            this.Created = projectStats.Created;
            this.Updated = projectStats.Updated;
            this.Version = projectStats.Version;
            this.SystemUserId = projectStats.SystemUserId;
            this.OrganizationId = projectStats.OrganizationId;
            this.Name = projectStats.Name;
            this.Status = projectStats.Status;
            this.ApplicationServiceId = projectStats.ApplicationServiceId;
            this.IsNotGenerated = projectStats.IsNotGenerated;
            this.ApplicationServiceType = projectStats.ApplicationServiceType;
            this.ExternalProjectId = projectStats.ExternalProjectId;
            this.StatsXml = projectStats.StatsXml;
            this.OfferingInstanceId = projectStats.OfferingInstanceId;
            this.AccessLevel = projectStats.AccessLevel;
            // Called after every property is in place, so the hook sees the complete DTO.
            AfterCreate(projectStats);
        }

        public override object CreateInternalObject() {
            var projectStats = new ProjectStats();
            projectStats.Id = this.Id;
            projectStats.IsDeleted = this.IsDeleted;
            projectStats.Created = this.Created;
            projectStats.Updated = this.Updated;
            projectStats.Version = this.Version;
            projectStats.SystemUserId = this.SystemUserId;
            projectStats.OrganizationId = this.OrganizationId;
            projectStats.Name = this.Name;
            projectStats.Status = this.Status;
            projectStats.ApplicationServiceId = this.ApplicationServiceId;
            projectStats.IsNotGenerated = this.IsNotGenerated;
            projectStats.ApplicationServiceType = this.ApplicationServiceType;
            projectStats.ExternalProjectId = this.ExternalProjectId;
            projectStats.StatsXml = this.StatsXml;
            projectStats.OfferingInstanceId = this.OfferingInstanceId;
            projectStats.AccessLevel = this.AccessLevel;

            // The caller receives the hook's return value, typed as object.
            return AfterCreateInternalObject(projectStats);
        }
    }
}
