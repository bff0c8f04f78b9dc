/*
 * Updates customer records from CustomerDTO objects given by argument or pipeline. Only the fields
 * whose parameters the user explicitly bound are overwritten on every DTO. Each DTO is converted
 * to an internal Customer, and all of them go to the service in one UpdateRequest. After the
 * response, extended properties are synchronized for the input DTOs, keyed by entity Id. Each
 * returned entity is then paired with its extended properties to build a result DTO, and the
 * results are written to the pipeline. A returned entity whose Id has no extended-property entry
 * aborts the whole output with an exception.
 */
using WelsaDex.PowerShell.DTOs.BT;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management.Automation;
using System.Management.Automation.Host;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents a partner's customers being sold to in the MSPC platform.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "BT_Customer")]
    [Description("Represents a partner's customers being sold to in the MSPC platform.")]
    public class SetBTCustomer : BTBaseCmdLet
    {
        /// <summary>
        /// The entities to update.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public CustomerDTO[] customer;

        /// <summary>
        /// Each optional parameter below is applied only when it appears in BoundParameters.
        /// Because of that check, a type default such as an empty Guid, false, 0, null or
        /// DateTime.MinValue never overwrites a DTO value unless the user passes it explicitly.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public System.Guid Id;
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public bool IsDeleted;
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public System.DateTime Created;
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public System.DateTime Updated;
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public int Version;
        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        public System.Guid SystemUserId;
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
        public System.Guid OrganizationId;
        [Parameter(Mandatory = false, HelpMessage = "Primary domain.", DontShow = false)]
        public string PrimaryDomain;
        [Parameter(Mandatory = false, HelpMessage = "Company name.", DontShow = false)]
        public string CompanyName;
        [Parameter(Mandatory = false, HelpMessage = "Country name.", DontShow = false)]
        public string CountryName;
        [Parameter(Mandatory = false, HelpMessage = "State province name.", DontShow = false)]
        public string StateProvinceName;
        [Parameter(Mandatory = false, HelpMessage = "City name.", DontShow = false)]
        public string CityName;
        [Parameter(Mandatory = false, HelpMessage = "Industry type.", DontShow = false)]
        public Industries IndustryType;
        [Parameter(Mandatory = false, HelpMessage = "Company size range.", DontShow = false)]
        public CustomerSizeRange CompanySizeBucket;
        [Parameter(Mandatory = false, HelpMessage = "Whether this customer is archived or not.", DontShow = false)]
        public bool IsArchived;
        [Parameter(Mandatory = false, HelpMessage = "Determines the auto renewal policy for the subscriptions under the customer.", DontShow = false)]
        public CustomerSubscriptionRenewalPolicy CustomerSubscriptionRenewalPolicy;
        [Parameter(Mandatory = false, HelpMessage = "Last access date of this customer.", DontShow = false)]
        public System.DateTime LastAccessed;
        [Parameter(Mandatory = false, HelpMessage = "The workgroup associated with this customer.", DontShow = false)]
        public System.Guid WorkgroupId;
        [Parameter(Mandatory = false, HelpMessage = @"The access level of this entity.  This is read-write if the entity can be used during an update,
            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public AccessLevel AccessLevel;

        protected override void InternalProcess()
        {
            // The bound array is replaced by what LinqUtils.CloneObject returns before any field
            // is changed. Both the override loop and the later extended-property sync work on this
            // replaced array.
            customer = LinqUtils.CloneObject(customer);

            // prepare customers
            List<Customer> customers = new List<Customer>();
            // The same overrides apply to every DTO in the batch. For example, passing
            // -CompanyName with three customers gives all three that name.
            foreach (CustomerDTO currentCustomer in customer)
            {
                // Checking BoundParameters distinguishes an explicit value from the field default.
                // For example, -IsArchived:$false is bound and is applied, while omitting the
                // parameter keeps each DTO's own value.
                if (MyInvocation.BoundParameters.ContainsKey("Id"))
                {
                   // With more than one DTO, a bound Id gives every DTO in the batch that same Id.
                   currentCustomer.Id = this.Id;
                }
                
                if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                {
                   currentCustomer.IsDeleted = this.IsDeleted;
                }
                
                if (MyInvocation.BoundParameters.ContainsKey("Created"))
                {
                   currentCustomer.Created = this.Created;
                }
                
                if (MyInvocation.BoundParameters.ContainsKey("Updated"))
                {
                   currentCustomer.Updated = this.Updated;
                }
                
                if (MyInvocation.BoundParameters.ContainsKey("Version"))
                {
                   currentCustomer.Version = this.Version;
                }
                
                if (MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
                {
                   currentCustomer.SystemUserId = this.SystemUserId;
                }
                
                if (MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
                {
                   currentCustomer.OrganizationId = this.OrganizationId;
                }
                
                if (MyInvocation.BoundParameters.ContainsKey("PrimaryDomain"))
                {
                   currentCustomer.PrimaryDomain = this.PrimaryDomain;
                }
                
                if (MyInvocation.BoundParameters.ContainsKey("CompanyName"))
                {
                   currentCustomer.CompanyName = this.CompanyName;
                }
                
                if (MyInvocation.BoundParameters.ContainsKey("CountryName"))
                {
                   currentCustomer.CountryName = this.CountryName;
                }
                
                if (MyInvocation.BoundParameters.ContainsKey("StateProvinceName"))
                {
                   currentCustomer.StateProvinceName = this.StateProvinceName;
                }
                
                if (MyInvocation.BoundParameters.ContainsKey("CityName"))
                {
                   currentCustomer.CityName = this.CityName;
                }
                
                if (MyInvocation.BoundParameters.ContainsKey("IndustryType"))
                {
                   currentCustomer.IndustryType = this.IndustryType;
                }
                
                if (MyInvocation.BoundParameters.ContainsKey("CompanySizeBucket"))
                {
                   currentCustomer.CompanySizeBucket = this.CompanySizeBucket;
                }
                
                if (MyInvocation.BoundParameters.ContainsKey("IsArchived"))
                {
                   currentCustomer.IsArchived = this.IsArchived;
                }
                
                if (MyInvocation.BoundParameters.ContainsKey("CustomerSubscriptionRenewalPolicy"))
                {
                   currentCustomer.CustomerSubscriptionRenewalPolicy = this.CustomerSubscriptionRenewalPolicy;
                }
                
                if (MyInvocation.BoundParameters.ContainsKey("LastAccessed"))
                {
                   currentCustomer.LastAccessed = this.LastAccessed;
                }
                
                if (MyInvocation.BoundParameters.ContainsKey("WorkgroupId"))
                {
                   currentCustomer.WorkgroupId = this.WorkgroupId;
                }
                
                if (MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                   currentCustomer.AccessLevel = this.AccessLevel;
                }
                
                // CreateInternalObject produces the service-side entity, which is cast to Customer
                // so it can be placed in the update request.
                customers.Add((Customer)currentCustomer.CreateInternalObject());
                
            }

            // prepare the message
            UpdateRequest request = new UpdateRequest
            {
                Ticket = Ticket,
                // The retrieved entities to be updated in this request.
                Entities = customers.ToArray()
            };

            // All customers go in one request, and the result is cast to UpdateResponse to read
            // back the updated entities.
            UpdateResponse response = (UpdateResponse)ExecuteRequest(request);

            // Synchronize the extended properties on this set of entities.
            var extendedPropertyDictionary = SyncExtendedProperties<Customer>(customer);

            // create DTO object
            List<CustomerDTO> results = new List<CustomerDTO>();
            // The output is built from the entities the service returns, not from the input DTOs,
            // so the written results reflect the service's stored state.
            foreach (Entity entity in response.Entities)
            {
                ExtendedProperty[] extendedPropertiesForEntity;
                // If any returned entity's Id is missing from the dictionary, the exception is
                // thrown before WriteObject runs. In that case nothing from the batch is written,
                // even though the update request was already executed.
                if (!extendedPropertyDictionary.TryGetValue(entity.Id, out extendedPropertiesForEntity))
                    throw new Exception(String.Format("Cannot find {0} in the Extended Properties dictionary. Please contact WelsaDex support.", entity.Id));
                // Each result DTO combines the returned Customer with its synchronized extended
                // properties.
                results.Add(new CustomerDTO((Customer)entity, extendedPropertiesForEntity));
            }
            // write result object
            WriteObject(results.ToArray(), true);
        }
    }
}
