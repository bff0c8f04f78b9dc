/*
 * Represents a management-service Endpoint as a settable object that can be turned back into an
 * Endpoint. It carries the endpoint's connector type, tenant, client, sync mode, group and
 * configuration. The two-argument constructor passes extended properties to ExtensibleEntityDTO,
 * copies all twenty properties and calls AfterCreate. CreateInternalObject writes the same twenty
 * onto a new Endpoint and returns the result of AfterCreateInternalObject. GenericOrganizationId
 * gives the base class the endpoint's OrganizationId.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class EndpointDTO : ExtensibleEntityDTO {
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        public int Version { get; set; }

        public Guid SystemUserId { get; set; }

        public Guid OrganizationId { get; set; }

        public string Name { get; set; }

        public string ExternalId { get; set; }

        public MailboxConnectorTypes Type { get; set; }

        /// <summary>
        /// The service's Configuration type, named with its full namespace; it is assigned directly
        /// in both directions, not rebuilt.
        /// </summary>
        public ManagementProxy.ManagementService.Configuration Configuration { get; set; }

        /// <summary>
        /// Carried as read. Nothing in this class computes it from Configuration, so editing one
        /// does not update the other.
        /// </summary>
        public long ConfigurationChecksum { get; set; }

        public string TenantId { get; set; }

        public string TenantName { get; set; }

        /// <summary>
        /// A Guid, unlike TenantId, which is a string; both are copied without format checks.
        /// </summary>
        public Guid ClientId { get; set; }

        public EndpointSyncMode SyncMode { get; set; }

        public Guid GroupId { get; set; }

        public bool IsArchived { get; set; }

        public Guid ResourceId { get; set; }

        public AccessLevel AccessLevel { get; set; }

        /// <summary>
        /// Evaluated on each read, so it always matches OrganizationId.
        /// </summary>
        protected override Guid GenericOrganizationId => this.OrganizationId;

        public EndpointDTO() {}

        /// <summary>
        /// Forwards null as the extended properties to the two-argument constructor.
        /// </summary>
        public EndpointDTO(Endpoint endpoint) : this(endpoint, null) {}

        public EndpointDTO(Endpoint endpoint, ExtendedProperty[] extendedProperties) : base(extendedProperties) {
            Errors.AssertNotNull(endpoint);

            this.Id = endpoint.Id;
            this.IsDeleted = endpoint.IsDeleted;
            this.Created = endpoint.Created;
            this.Updated = endpoint.Updated;
            this.Version = endpoint.Version;
            this.SystemUserId = endpoint.SystemUserId;
            this.OrganizationId = endpoint.OrganizationId;
            this.Name = endpoint.Name;
            this.ExternalId = endpoint.ExternalId;
            this.Type = endpoint.Type;
            this.Configuration = endpoint.Configuration;
            this.ConfigurationChecksum = endpoint.ConfigurationChecksum;
            this.TenantId = endpoint.TenantId;
            this.TenantName = endpoint.TenantName;
            this.ClientId = endpoint.ClientId;
            this.SyncMode = endpoint.SyncMode;
            this.GroupId = endpoint.GroupId;
            this.IsArchived = endpoint.IsArchived;
            this.ResourceId = endpoint.ResourceId;
            this.AccessLevel = endpoint.AccessLevel;
            // Called only after all twenty properties are set.
            AfterCreate(endpoint);
        }

        public override object CreateInternalObject() {
            var endpoint = new Endpoint();
            endpoint.Id = this.Id;
            endpoint.IsDeleted = this.IsDeleted;
            endpoint.Created = this.Created;
            endpoint.Updated = this.Updated;
            endpoint.Version = this.Version;
            endpoint.SystemUserId = this.SystemUserId;
            endpoint.OrganizationId = this.OrganizationId;
            endpoint.Name = this.Name;
            endpoint.ExternalId = this.ExternalId;
            endpoint.Type = this.Type;
            endpoint.Configuration = this.Configuration;
            endpoint.ConfigurationChecksum = this.ConfigurationChecksum;
            endpoint.TenantId = this.TenantId;
            endpoint.TenantName = this.TenantName;
            endpoint.ClientId = this.ClientId;
            endpoint.SyncMode = this.SyncMode;
            endpoint.GroupId = this.GroupId;
            endpoint.IsArchived = this.IsArchived;
            endpoint.ResourceId = this.ResourceId;
            endpoint.AccessLevel = this.AccessLevel;

            return AfterCreateInternalObject(endpoint);
        }
    }
}
