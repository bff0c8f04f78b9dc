/*
 * Converts between a CustomerGateway service object and a settable DTO, in both directions. The
 * record holds a name, an optional device link, resource and endpoint ids, a heartbeat time,
 * archive state and gateway settings. The constructor copies all sixteen properties and then calls
 * AfterCreate. CreateInternalObject builds a new CustomerGateway, runs it through
 * AfterCreateInternalObject and casts the result to the concrete type it declares.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class CustomerGatewayDTO : EntityDTO {
        /// <summary>
        /// Defaults to Guid.Empty until assigned.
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
        /// Nullable, so a gateway with no device link carries null through both conversions instead
        /// of a Guid value.
        /// </summary>
        public Guid? DeviceId { get; set; }

        public string ShortId { get; set; }

        public Guid ResourceId { get; set; }

        public bool IsArchived { get; set; }

        /// <summary>
        /// Non-nullable, so a hand-built DTO that never sets it sends DateTime.MinValue.
        /// </summary>
        public DateTime LastHeartbeat { get; set; }

        public Guid EndpointId { get; set; }

        /// <summary>
        /// Assigned directly in both directions, with no conversion by this class.
        /// </summary>
        public GatewaySettings GatewaySettings { get; set; }

        public AccessLevel AccessLevel { get; set; }

        public CustomerGatewayDTO() {}

        public CustomerGatewayDTO(CustomerGateway customerGateway) {
            // Checks the argument before any of its properties are read.
            Errors.AssertNotNull(customerGateway);

            this.Id = customerGateway.Id;
            this.IsDeleted = customerGateway.IsDeleted;
            this.Created = customerGateway.Created;
            this.Updated = customerGateway.Updated;
            this.Version = customerGateway.Version;
            this.SystemUserId = customerGateway.SystemUserId;
            this.OrganizationId = customerGateway.OrganizationId;
            this.Name = customerGateway.Name;
            this.DeviceId = customerGateway.DeviceId;
            this.ShortId = customerGateway.ShortId;
            this.ResourceId = customerGateway.ResourceId;
            this.IsArchived = customerGateway.IsArchived;
            this.LastHeartbeat = customerGateway.LastHeartbeat;
            this.EndpointId = customerGateway.EndpointId;
            this.GatewaySettings = customerGateway.GatewaySettings;
            this.AccessLevel = customerGateway.AccessLevel;
            // Called after all sixteen assignments, so the hook sees a complete DTO.
            AfterCreate(customerGateway);
        }

        /// <summary>
        /// Overrides with the concrete return type instead of object, so callers receive a typed
        /// CustomerGateway.
        /// </summary>
        public override CustomerGateway CreateInternalObject() {
            var customerGateway = new CustomerGateway();
            customerGateway.Id = this.Id;
            customerGateway.IsDeleted = this.IsDeleted;
            customerGateway.Created = this.Created;
            customerGateway.Updated = this.Updated;
            customerGateway.Version = this.Version;
            customerGateway.SystemUserId = this.SystemUserId;
            customerGateway.OrganizationId = this.OrganizationId;
            customerGateway.Name = this.Name;
            customerGateway.DeviceId = this.DeviceId;
            customerGateway.ShortId = this.ShortId;
            customerGateway.ResourceId = this.ResourceId;
            customerGateway.IsArchived = this.IsArchived;
            customerGateway.LastHeartbeat = this.LastHeartbeat;
            customerGateway.EndpointId = this.EndpointId;
            customerGateway.GatewaySettings = this.GatewaySettings;
            customerGateway.AccessLevel = this.AccessLevel;

            // The cast turns the hook's object result back into CustomerGateway; a result of
            // another type throws InvalidCastException, and null passes through as null.
            return (CustomerGateway)AfterCreateInternalObject(customerGateway);
        }
    }
}
