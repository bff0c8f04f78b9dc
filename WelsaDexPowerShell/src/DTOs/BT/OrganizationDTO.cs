/*
 * Carries an Organization from the management service into PowerShell and back. The constructor
 * that takes an Organization copies fifteen properties and then calls the base AfterCreate hook.
 * CreateInternalObject copies the same fifteen onto a new Organization and returns the result of
 * AfterCreateInternalObject. OrganizationSettings and ZoneCondition are passed along by reference.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class OrganizationDTO : EntityDTO {
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        public int Version { get; set; }

        public string Name { get; set; }

        public OrganizationType Type { get; set; }

        public string Location { get; set; }

        /// <summary>
        /// PurgePeriod and PurgeDate are copied separately. Neither is computed from the other
        /// here, so the DTO keeps whatever pair the source held.
        /// </summary>
        public int PurgePeriod { get; set; }

        public DateTime PurgeDate { get; set; }

        /// <summary>
        /// OrganizationSettings and ZoneCondition are assigned by reference with no copy. Changes
        /// to their members through the DTO are seen through the service object too.
        /// </summary>
        public OrganizationSettings OrganizationSettings { get; set; }

        public Condition ZoneCondition { get; set; }

        public bool IsProvisioned { get; set; }

        public string ShortName { get; set; }

        public AccessLevel AccessLevel { get; set; }

        public OrganizationDTO() {}

        /// <summary>
        /// Errors.AssertNotNull is called before any property of the source is read. AfterCreate
        /// follows the last assignment.
        /// </summary>
        public OrganizationDTO(Organization organization) {
            Errors.AssertNotNull(organization);

            this.Id = organization.Id;
            this.IsDeleted = organization.IsDeleted;
            this.Created = organization.Created;
            this.Updated = organization.Updated;
            this.Version = organization.Version;
            this.Name = organization.Name;
            this.Type = organization.Type;
            this.Location = organization.Location;
            this.PurgePeriod = organization.PurgePeriod;
            this.PurgeDate = organization.PurgeDate;
            this.OrganizationSettings = organization.OrganizationSettings;
            this.ZoneCondition = organization.ZoneCondition;
            this.IsProvisioned = organization.IsProvisioned;
            this.ShortName = organization.ShortName;
            this.AccessLevel = organization.AccessLevel;
            AfterCreate(organization);
        }

        public override object CreateInternalObject() {
            var organization = new Organization();
            organization.Id = this.Id;
            organization.IsDeleted = this.IsDeleted;
            organization.Created = this.Created;
            organization.Updated = this.Updated;
            organization.Version = this.Version;
            organization.Name = this.Name;
            organization.Type = this.Type;
            organization.Location = this.Location;
            organization.PurgePeriod = this.PurgePeriod;
            organization.PurgeDate = this.PurgeDate;
            organization.OrganizationSettings = this.OrganizationSettings;
            organization.ZoneCondition = this.ZoneCondition;
            organization.IsProvisioned = this.IsProvisioned;
            organization.ShortName = this.ShortName;
            organization.AccessLevel = this.AccessLevel;

            // The value returned is whatever AfterCreateInternalObject produces from the filled
            // Organization.
            return AfterCreateInternalObject(organization);
        }
    }
}
