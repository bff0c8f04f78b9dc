/*
 * Converts a Customer proxy entity, with optional extended properties, to a settable DTO and back.
 * The two-argument constructor first passes the extended properties to the ExtensibleEntityDTO
 * base. It then checks the customer, copies twenty-two properties and calls AfterCreate.
 * CreateInternalObject builds a new Customer from the same twenty-two properties and returns the
 * result of AfterCreateInternalObject; it copies no extended properties itself. A new property
 * must be added to both lists.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class CustomerDTO : ExtensibleEntityDTO {
        /// <summary>
        /// Overrides the base Id; it is Guid.Empty until set.
        /// </summary>
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        public int Version { get; set; }

        public Guid SystemUserId { get; set; }

        /// <summary>
        /// Also exposed to the base type through GenericOrganizationId below.
        /// </summary>
        public Guid OrganizationId { get; set; }

        public string PrimaryDomain { get; set; }

        public string CompanyName { get; set; }

        public string CountryName { get; set; }

        public string StateProvinceName { get; set; }

        public string CityName { get; set; }

        public Industries IndustryType { get; set; }

        /// <summary>
        /// Enum values are copied as they are, with no mapping in either direction.
        /// </summary>
        public CustomerSizeRange CompanySizeBucket { get; set; }

        public string ShortId { get; set; }

        public bool IsArchived { get; set; }

        /// <summary>
        /// The property shares its name with its type, so inside this class the bare name refers to
        /// the property.
        /// </summary>
        public CustomerSubscriptionRenewalPolicy CustomerSubscriptionRenewalPolicy { get; set; }

        public DateTime LastAccessed { get; set; }

        public bool IsDefaultCustomer { get; set; }

        public bool IsDemoCustomer { get; set; }

        /// <summary>
        /// Copied like the other Guids; Guid.Empty passes through unchanged.
        /// </summary>
        public Guid WorkgroupId { get; set; }

        public AccessLevel AccessLevel { get; set; }

        /// <summary>
        /// Supplies the customer's OrganizationId wherever the base type reads
        /// GenericOrganizationId.
        /// </summary>
        protected override Guid GenericOrganizationId => this.OrganizationId;

        /// <summary>
        /// Leaves the base type's extended properties to its own parameterless constructor.
        /// </summary>
        public CustomerDTO() {}

        /// <summary>
        /// Passes null as the extended properties to the two-argument constructor.
        /// </summary>
        public CustomerDTO(Customer customer) : this(customer, null) {}

        /// <summary>
        /// The base constructor runs before this body, so the extended properties are handed over
        /// before the customer is checked.
        /// </summary>
        public CustomerDTO(Customer customer, ExtendedProperty[] extendedProperties) : base(extendedProperties) {
            Errors.AssertNotNull(customer);

            this.Id = customer.Id;
            this.IsDeleted = customer.IsDeleted;
            this.Created = customer.Created;
            this.Updated = customer.Updated;
            this.Version = customer.Version;
            this.SystemUserId = customer.SystemUserId;
            this.OrganizationId = customer.OrganizationId;
            this.PrimaryDomain = customer.PrimaryDomain;
            this.CompanyName = customer.CompanyName;
            this.CountryName = customer.CountryName;
            this.StateProvinceName = customer.StateProvinceName;
            this.CityName = customer.CityName;
            this.IndustryType = customer.IndustryType;
            this.CompanySizeBucket = customer.CompanySizeBucket;
            this.ShortId = customer.ShortId;
            this.IsArchived = customer.IsArchived;
            this.CustomerSubscriptionRenewalPolicy = customer.CustomerSubscriptionRenewalPolicy;
            this.LastAccessed = customer.LastAccessed;
            this.IsDefaultCustomer = customer.IsDefaultCustomer;
            this.IsDemoCustomer = customer.IsDemoCustomer;
            this.WorkgroupId = customer.WorkgroupId;
            this.AccessLevel = customer.AccessLevel;
            // Called last, when every property is already filled.
            AfterCreate(customer);
        }

        public override object CreateInternalObject() {
            var customer = new Customer();
            customer.Id = this.Id;
            customer.IsDeleted = this.IsDeleted;
            customer.Created = this.Created;
            customer.Updated = this.Updated;
            customer.Version = this.Version;
            customer.SystemUserId = this.SystemUserId;
            customer.OrganizationId = this.OrganizationId;
            customer.PrimaryDomain = this.PrimaryDomain;
            customer.CompanyName = this.CompanyName;
            customer.CountryName = this.CountryName;
            customer.StateProvinceName = this.StateProvinceName;
            customer.CityName = this.CityName;
            customer.IndustryType = this.IndustryType;
            customer.CompanySizeBucket = this.CompanySizeBucket;
            customer.ShortId = this.ShortId;
            customer.IsArchived = this.IsArchived;
            customer.CustomerSubscriptionRenewalPolicy = this.CustomerSubscriptionRenewalPolicy;
            customer.LastAccessed = this.LastAccessed;
            customer.IsDefaultCustomer = this.IsDefaultCustomer;
            customer.IsDemoCustomer = this.IsDemoCustomer;
            customer.WorkgroupId = this.WorkgroupId;
            customer.AccessLevel = this.AccessLevel;

            // Returns whatever AfterCreateInternalObject gives back; extended properties are not
            // copied here.
            return AfterCreateInternalObject(customer);
        }
    }
}
