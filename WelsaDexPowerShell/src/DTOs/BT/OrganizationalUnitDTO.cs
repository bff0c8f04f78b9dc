/*
 * Turns an organizational unit from the management service proxy into an object whose properties
 * can be set, and turns it back again. The constructor copies each of the eight proxy properties
 * and then calls AfterCreate with the source. CreateInternalObject writes the same eight
 * properties into a new OrganizationalUnit and returns whatever AfterCreateInternalObject makes of
 * it.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class OrganizationalUnitDTO : EntityDTO {
        /// <summary>
        /// Starts as Guid.Empty, so a DTO built with the parameterless constructor sends an empty
        /// Id unless one is assigned first.
        /// </summary>
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public Guid ConnectorId { get; set; }

        public string Name { get; set; }

        public DateTime CreateDate { get; set; }

        public DateTime UpdateDate { get; set; }

        public int Version { get; set; }

        public AccessLevel AccessLevel { get; set; }

        public OrganizationalUnitDTO() {}

        public OrganizationalUnitDTO(OrganizationalUnit organizationalUnit) {
            // Checks the argument before its first member access; a null here would otherwise fail
            // on the read of Id just below.
            Errors.AssertNotNull(organizationalUnit);

            this.Id = organizationalUnit.Id;
            this.IsDeleted = organizationalUnit.IsDeleted;
            this.ConnectorId = organizationalUnit.ConnectorId;
            this.Name = organizationalUnit.Name;
            this.CreateDate = organizationalUnit.CreateDate;
            this.UpdateDate = organizationalUnit.UpdateDate;
            this.Version = organizationalUnit.Version;
            this.AccessLevel = organizationalUnit.AccessLevel;
            // Runs only after every property has been copied, so the hook sees a fully filled DTO
            // rather than defaults.
            AfterCreate(organizationalUnit);
        }

        public override object CreateInternalObject() {
            var organizationalUnit = new OrganizationalUnit();
            organizationalUnit.Id = this.Id;
            organizationalUnit.IsDeleted = this.IsDeleted;
            organizationalUnit.ConnectorId = this.ConnectorId;
            organizationalUnit.Name = this.Name;
            organizationalUnit.CreateDate = this.CreateDate;
            organizationalUnit.UpdateDate = this.UpdateDate;
            organizationalUnit.Version = this.Version;
            organizationalUnit.AccessLevel = this.AccessLevel;

            // The value returned is whatever the hook gives back, typed as object.
            return AfterCreateInternalObject(organizationalUnit);
        }
    }
}
