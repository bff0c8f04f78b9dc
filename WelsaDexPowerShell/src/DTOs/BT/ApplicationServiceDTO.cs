/*
 * Converts an ApplicationService proxy entity to a DTO with public setters and back again. The
 * entity constructor copies eleven properties one by one and then calls AfterCreate.
 * CreateInternalObject builds a new ApplicationService from the same eleven properties and returns
 * whatever AfterCreateInternalObject makes of it. A property added to only one of the two lists is
 * lost on a round trip.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class ApplicationServiceDTO : EntityDTO {
        /// <summary>
        /// Overrides the base Id. A DTO made with the parameterless constructor keeps Guid.Empty
        /// here until a value is set.
        /// </summary>
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        public int Version { get; set; }

        public Guid SystemUserId { get; set; }

        public Guid OrganizationId { get; set; }

        public ProductType Type { get; set; }

        public bool IsActive { get; set; }

        public ServiceStatistics StatsXml { get; set; }

        public AccessLevel AccessLevel { get; set; }

        /// <summary>
        /// Leaves every property at its default value: false, zero, Guid.Empty, DateTime.MinValue
        /// or null.
        /// </summary>
        public ApplicationServiceDTO() {}

        public ApplicationServiceDTO(ApplicationService applicationService) {
            // Runs before any property of the entity is read.
            Errors.AssertNotNull(applicationService);

            this.Id = applicationService.Id;
            this.IsDeleted = applicationService.IsDeleted;
            this.Created = applicationService.Created;
            this.Updated = applicationService.Updated;
            this.Version = applicationService.Version;
            this.SystemUserId = applicationService.SystemUserId;
            this.OrganizationId = applicationService.OrganizationId;
            this.Type = applicationService.Type;
            this.IsActive = applicationService.IsActive;
            this.StatsXml = applicationService.StatsXml;
            this.AccessLevel = applicationService.AccessLevel;
            // Runs only after every property has been copied, so the DTO is fully filled when the
            // hook gets the source entity.
            AfterCreate(applicationService);
        }

        public override object CreateInternalObject() {
            var applicationService = new ApplicationService();
            applicationService.Id = this.Id;
            applicationService.IsDeleted = this.IsDeleted;
            applicationService.Created = this.Created;
            applicationService.Updated = this.Updated;
            applicationService.Version = this.Version;
            applicationService.SystemUserId = this.SystemUserId;
            applicationService.OrganizationId = this.OrganizationId;
            applicationService.Type = this.Type;
            applicationService.IsActive = this.IsActive;
            applicationService.StatsXml = this.StatsXml;
            applicationService.AccessLevel = this.AccessLevel;

            // The caller gets the return value of AfterCreateInternalObject, typed as object,
            // rather than the local applicationService directly.
            return AfterCreateInternalObject(applicationService);
        }
    }
}
