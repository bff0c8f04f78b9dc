/*
 * Converts between a CustomerEndUser service object and a DTO that also carries extended
 * properties through its ExtensibleEntityDTO base. One constructor takes only the service object
 * and forwards null for the extended properties, while the other passes the given array to the
 * base constructor before copying the user's identity, naming, status and link fields.
 * CreateInternalObject copies those same fields onto a new CustomerEndUser and returns the result
 * of AfterCreateInternalObject. GenericOrganizationId exposes OrganizationId to the base class
 * under a shared name.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class CustomerEndUserDTO : ExtensibleEntityDTO {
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

        /// <summary>
        /// The several identity and address strings are stored independently; none is derived from
        /// another here, so FullName is not built from FirstName and LastName.
        /// </summary>
        public string PrimaryIdentity { get; set; }

        public string PrimaryEmailAddress { get; set; }

        public string ExternalId { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string FullName { get; set; }

        public string DisplayName { get; set; }

        public string EmailAddress { get; set; }

        public string UserPrincipalName { get; set; }

        public string GeneratedIdentity { get; set; }

        public string ShortId { get; set; }

        /// <summary>
        /// An enum copied as is in both directions.
        /// </summary>
        public AgentSendStatus AgentSendStatus { get; set; }

        public bool IsArchived { get; set; }

        public Guid ResourceId { get; set; }

        public Guid ActiveSubscriptionId { get; set; }

        public Guid SubscriptionId { get; set; }

        public AccessLevel AccessLevel { get; set; }

        /// <summary>
        /// Reads OrganizationId on every access, so changing OrganizationId after construction
        /// changes what the base class sees here as well.
        /// </summary>
        protected override Guid GenericOrganizationId => this.OrganizationId;

        /// <summary>
        /// Gives a DTO with defaults and no extended properties passed to the base.
        /// </summary>
        public CustomerEndUserDTO() {}

        /// <summary>
        /// Chains to the two-argument constructor with null, so both paths share one copy routine
        /// and the base always receives an explicit extended-property argument.
        /// </summary>
        public CustomerEndUserDTO(CustomerEndUser customerEndUser) : this(customerEndUser, null) {}

        /// <summary>
        /// The base constructor runs before this body, so the extended-property array is handed to
        /// the base before the null check on customerEndUser.
        /// </summary>
        public CustomerEndUserDTO(CustomerEndUser customerEndUser, ExtendedProperty[] extendedProperties) : base(extendedProperties) {
            // Checks the argument before its properties are read.
            Errors.AssertNotNull(customerEndUser);

            this.Id = customerEndUser.Id;
            this.IsDeleted = customerEndUser.IsDeleted;
            this.Created = customerEndUser.Created;
            this.Updated = customerEndUser.Updated;
            this.Version = customerEndUser.Version;
            this.SystemUserId = customerEndUser.SystemUserId;
            this.OrganizationId = customerEndUser.OrganizationId;
            this.PrimaryIdentity = customerEndUser.PrimaryIdentity;
            this.PrimaryEmailAddress = customerEndUser.PrimaryEmailAddress;
            this.ExternalId = customerEndUser.ExternalId;
            this.FirstName = customerEndUser.FirstName;
            this.LastName = customerEndUser.LastName;
            this.FullName = customerEndUser.FullName;
            this.DisplayName = customerEndUser.DisplayName;
            this.EmailAddress = customerEndUser.EmailAddress;
            this.UserPrincipalName = customerEndUser.UserPrincipalName;
            this.GeneratedIdentity = customerEndUser.GeneratedIdentity;
            this.ShortId = customerEndUser.ShortId;
            this.AgentSendStatus = customerEndUser.AgentSendStatus;
            this.IsArchived = customerEndUser.IsArchived;
            this.ResourceId = customerEndUser.ResourceId;
            this.ActiveSubscriptionId = customerEndUser.ActiveSubscriptionId;
            this.AccessLevel = customerEndUser.AccessLevel;
            // Runs after the field copies, so the hook sees the populated DTO along with whatever
            // the base stored from the extended properties.
            AfterCreate(customerEndUser);
        }

        /// <summary>
        /// Creates a new CustomerEndUser on every call, with assignments that mirror the
        /// constructor's list.
        /// </summary>
        public override object CreateInternalObject() {
            var customerEndUser = new CustomerEndUser();
            customerEndUser.Id = this.Id;
            customerEndUser.IsDeleted = this.IsDeleted;
            customerEndUser.Created = this.Created;
            customerEndUser.Updated = this.Updated;
            customerEndUser.Version = this.Version;
            customerEndUser.SystemUserId = this.SystemUserId;
            customerEndUser.OrganizationId = this.OrganizationId;
            customerEndUser.PrimaryIdentity = this.PrimaryIdentity;
            customerEndUser.PrimaryEmailAddress = this.PrimaryEmailAddress;
            customerEndUser.ExternalId = this.ExternalId;
            customerEndUser.FirstName = this.FirstName;
            customerEndUser.LastName = this.LastName;
            customerEndUser.FullName = this.FullName;
            customerEndUser.DisplayName = this.DisplayName;
            customerEndUser.EmailAddress = this.EmailAddress;
            customerEndUser.UserPrincipalName = this.UserPrincipalName;
            customerEndUser.GeneratedIdentity = this.GeneratedIdentity;
            customerEndUser.ShortId = this.ShortId;
            customerEndUser.AgentSendStatus = this.AgentSendStatus;
            customerEndUser.IsArchived = this.IsArchived;
            customerEndUser.ResourceId = this.ResourceId;
            customerEndUser.ActiveSubscriptionId = this.ActiveSubscriptionId;
            customerEndUser.AccessLevel = this.AccessLevel;

            // Returns the hook's result rather than the local object.
            return AfterCreateInternalObject(customerEndUser);
        }
    }
}
