/*
 * Converts between the management proxy's WorkgroupDeploymentProLicenseNumber and this EntityDTO.
 * The constructor copies its five fields and then calls AfterCreate, and CreateInternalObject
 * copies the same five into a new proxy object and returns whatever AfterCreateInternalObject
 * gives back. Both methods list the fields in the same order, so a field added to one must be
 * added to the other or it is lost on a round trip.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class WorkgroupDeploymentProLicenseNumberDTO : EntityDTO {
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public Guid WorkgroupOrganizationId { get; set; }

        public int LicenseQuantity { get; set; }

        public AccessLevel AccessLevel { get; set; }

        public WorkgroupDeploymentProLicenseNumberDTO() {}

        public WorkgroupDeploymentProLicenseNumberDTO(WorkgroupDeploymentProLicenseNumber workgroupDeploymentProLicenseNumber) {
            Errors.AssertNotNull(workgroupDeploymentProLicenseNumber);

            this.Id = workgroupDeploymentProLicenseNumber.Id;
            this.IsDeleted = workgroupDeploymentProLicenseNumber.IsDeleted;
            this.WorkgroupOrganizationId = workgroupDeploymentProLicenseNumber.WorkgroupOrganizationId;
            this.LicenseQuantity = workgroupDeploymentProLicenseNumber.LicenseQuantity;
            this.AccessLevel = workgroupDeploymentProLicenseNumber.AccessLevel;
            // Called only after every field is set, so AfterCreate sees the finished DTO.
            AfterCreate(workgroupDeploymentProLicenseNumber);
        }

        public override object CreateInternalObject() {
            var workgroupDeploymentProLicenseNumber = new WorkgroupDeploymentProLicenseNumber();
            workgroupDeploymentProLicenseNumber.Id = this.Id;
            workgroupDeploymentProLicenseNumber.IsDeleted = this.IsDeleted;
            workgroupDeploymentProLicenseNumber.WorkgroupOrganizationId = this.WorkgroupOrganizationId;
            workgroupDeploymentProLicenseNumber.LicenseQuantity = this.LicenseQuantity;
            workgroupDeploymentProLicenseNumber.AccessLevel = this.AccessLevel;

            // Callers receive the hook's return value, which need not be the local object.
            return AfterCreateInternalObject(workgroupDeploymentProLicenseNumber);
        }
    }
}
