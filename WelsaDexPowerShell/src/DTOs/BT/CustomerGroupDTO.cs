/*
 * Mirrors a customer group from the management service as a flat, settable object and converts it
 * back. The two-argument constructor hands any extended properties to the base class, copies every
 * CustomerGroup property onto the DTO and then calls AfterCreate. CreateInternalObject runs the
 * same property list in reverse into a fresh CustomerGroup and returns whatever
 * AfterCreateInternalObject gives back. The two copy lists must stay in step: a property set in
 * one and not the other falls back to its default when a DTO read from the service is sent back.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class CustomerGroupDTO : ExtensibleEntityDTO {
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        public int Version { get; set; }

        public Guid SystemUserId { get; set; }

        public string Name { get; set; }

        public GroupType Type { get; set; }

        public Guid EndpointId { get; set; }

        public string ExternalId { get; set; }

        public bool IsArchived { get; set; }

        public Guid OrganizationId { get; set; }

        public Guid ResourceId { get; set; }

        public CustomerGroupPopulatedState PopulatedState { get; set; }

        public AccessLevel AccessLevel { get; set; }

        /// <summary>
        /// Computed on every read, so it always equals OrganizationId, even after a caller changes
        /// OrganizationId through its setter.
        /// </summary>
        protected override Guid GenericOrganizationId => this.OrganizationId;

        /// <summary>
        /// Leaves every property at its type default until set: Guid.Empty for the ids,
        /// DateTime.MinValue for the dates, 0 for Version and the enums, false for the flags and
        /// null for the strings.
        /// </summary>
        public CustomerGroupDTO() {}

        /// <summary>
        /// Chains with null for the extended properties, so this path and the two-argument one
        /// share a single copy routine.
        /// </summary>
        public CustomerGroupDTO(CustomerGroup customerGroup) : this(customerGroup, null) {}

        public CustomerGroupDTO(CustomerGroup customerGroup, ExtendedProperty[] extendedProperties) : base(extendedProperties) {
            Errors.AssertNotNull(customerGroup);

            this.Id = customerGroup.Id;
            this.IsDeleted = customerGroup.IsDeleted;
            this.Created = customerGroup.Created;
            this.Updated = customerGroup.Updated;
            this.Version = customerGroup.Version;
            this.SystemUserId = customerGroup.SystemUserId;
            this.Name = customerGroup.Name;
            this.Type = customerGroup.Type;
            this.EndpointId = customerGroup.EndpointId;
            this.ExternalId = customerGroup.ExternalId;
            this.IsArchived = customerGroup.IsArchived;
            this.OrganizationId = customerGroup.OrganizationId;
            this.ResourceId = customerGroup.ResourceId;
            this.PopulatedState = customerGroup.PopulatedState;
            this.AccessLevel = customerGroup.AccessLevel;
            // Called last, after all fifteen properties are copied, so it sees the finished DTO.
            AfterCreate(customerGroup);
        }

        public override object CreateInternalObject() {
            var customerGroup = new CustomerGroup();
            customerGroup.Id = this.Id;
            customerGroup.IsDeleted = this.IsDeleted;
            customerGroup.Created = this.Created;
            customerGroup.Updated = this.Updated;
            customerGroup.Version = this.Version;
            customerGroup.SystemUserId = this.SystemUserId;
            customerGroup.Name = this.Name;
            customerGroup.Type = this.Type;
            customerGroup.EndpointId = this.EndpointId;
            customerGroup.ExternalId = this.ExternalId;
            customerGroup.IsArchived = this.IsArchived;
            customerGroup.OrganizationId = this.OrganizationId;
            customerGroup.ResourceId = this.ResourceId;
            customerGroup.PopulatedState = this.PopulatedState;
            customerGroup.AccessLevel = this.AccessLevel;

            return AfterCreateInternalObject(customerGroup);
        }
    }
}
