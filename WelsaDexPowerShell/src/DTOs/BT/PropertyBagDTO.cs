/*
 * Wraps a property bag from the management service proxy. The constructor copies eleven properties
 * and then calls AfterCreate. CreateInternalObject writes the same eleven properties into a new
 * PropertyBag and returns the result of AfterCreateInternalObject. The Properties array is passed
 * by reference in both directions, so the DTO and the proxy object share it.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class PropertyBagDTO : EntityDTO {
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        public int Version { get; set; }

        public Guid SystemUserId { get; set; }

        public Guid OrganizationId { get; set; }

        /// <summary>
        /// A free string that is not checked against any list of type names here. Together with
        /// ReferenceEntityId it is copied as given.
        /// </summary>
        public string ReferenceEntityType { get; set; }

        public Guid ReferenceEntityId { get; set; }

        /// <summary>
        /// Only the array reference is assigned, not a copy. Replacing an element through the DTO
        /// is therefore also seen through the proxy object, and a null array stays null.
        /// </summary>
        public PropertyBase[] Properties { get; set; }

        public AccessLevel AccessLevel { get; set; }

        public PropertyBagDTO() {}

        public PropertyBagDTO(PropertyBag propertyBag) {
            // Rejects a missing source up front; a null would otherwise fail on the first member
            // read.
            Errors.AssertNotNull(propertyBag);

            this.Id = propertyBag.Id;
            this.IsDeleted = propertyBag.IsDeleted;
            this.Created = propertyBag.Created;
            this.Updated = propertyBag.Updated;
            this.Version = propertyBag.Version;
            this.SystemUserId = propertyBag.SystemUserId;
            this.OrganizationId = propertyBag.OrganizationId;
            this.ReferenceEntityType = propertyBag.ReferenceEntityType;
            this.ReferenceEntityId = propertyBag.ReferenceEntityId;
            this.Properties = propertyBag.Properties;
            this.AccessLevel = propertyBag.AccessLevel;
            // Runs after all eleven copies have been made.
            AfterCreate(propertyBag);
        }

        public override object CreateInternalObject() {
            var propertyBag = new PropertyBag();
            propertyBag.Id = this.Id;
            propertyBag.IsDeleted = this.IsDeleted;
            propertyBag.Created = this.Created;
            propertyBag.Updated = this.Updated;
            propertyBag.Version = this.Version;
            propertyBag.SystemUserId = this.SystemUserId;
            propertyBag.OrganizationId = this.OrganizationId;
            propertyBag.ReferenceEntityType = this.ReferenceEntityType;
            propertyBag.ReferenceEntityId = this.ReferenceEntityId;
            propertyBag.Properties = this.Properties;
            propertyBag.AccessLevel = this.AccessLevel;

            // The value returned comes from the hook and may differ from the PropertyBag built
            // above.
            return AfterCreateInternalObject(propertyBag);
        }
    }
}
