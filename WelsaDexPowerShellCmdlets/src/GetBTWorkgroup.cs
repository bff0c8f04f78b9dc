/*
 * Builds one paged retrieve request for Workgroup entities from whichever cmdlet parameters the
 * caller actually bound, then hands it to the inherited RetrieveEntities helper, which turns each
 * Workgroup into a WorkgroupDTO. InternalProcess first walks the bound parameters in a fixed
 * order: direct Workgroup properties become filters or sort orders, and the hidden Customer*
 * parameters go through ProcessFilterParameterForJoin into a dictionary of per-entity join
 * filters. The two dictionary fields supply the key pairs and entity aliases that join building
 * relies on. After the walk, at most one sort order is allowed, and each join-filter entry becomes
 * an inner join on the request. DISTINCT is switched on whenever a join exists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using WelsaDex.PowerShellCore;
using ObteNix;
using Management = ManagementProxy.ManagementService;
using System.Management.Automation; //Needed for Cmdlet Attribute

namespace WelsaDex.Powershell.Cmdlets 
{
    /// <summary>
    /// This cmdlet retrieves a list of WelsaDex Workgroups
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BT_Workgroup"), Description("A workgroup is managing a list of customers.\n            A workgroup may be associated with a payment profile. It also has a Plan Type which defines the level of features enabled in MSPC.\n            Each master system user has access to one workgroup at least. A system user can invite somebody to manage his/her workgroup.")]
    public class GetBTWorkgroup : BTBaseCmdLet
    {
        #region Cmdlet Parameters
        
        /// <summary>
        /// Maximum number of workgroups per request, 100 unless given. The same value goes into the
        /// request's Count and is also passed to RetrieveEntities beside RetrieveAll, so both the
        /// first page and any later paging use it.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.")]
        public int PageSize = 100;

        /// <summary>
        /// Zero-based start position copied into the request's Offset; with the default 0 the first
        /// page starts at the first matching workgroup.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.")]
        public int PageOffset = 0;

        /// <summary>
        /// Passed unchanged to RetrieveEntities together with PageSize; this cmdlet does not read
        /// it for anything else.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.")]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// Plain bool rather than a switch, false unless given; it is forwarded as the last
        /// argument of RetrieveEntities and nothing else in this cmdlet reads it.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.")]
        public bool ShouldUnmaskProperties;

        #region Parameters for selecting filter properties

        /// <summary>
        /// Declared as object[] because PowerShell may bind each element as a PSObject wrapper;
        /// InternalProcess unwraps them before building the filter. The two aliases let the longer
        /// FilterBy_Guid_Id and FilterBy_Guid_Id_IN names bind to this same field.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID."), Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        public object[] Id;

        /// <summary>
        /// A string instead of a bool or switch, so "not given" and "false" stay distinct: an
        /// unbound value adds no filter, while a bound one is passed with the Boolean filter kind
        /// for the base class to interpret.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted."), Alias("FilterBy_Boolean_IsDeleted")]
        public string IsDeleted;

        /// <summary>
        /// Date filters arrive as raw strings and are passed with the String filter kind plus the
        /// "DateTime" type name, so any parsing of the text happens in RetrieveFiltersForParameter,
        /// not here.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Created."), Alias("FilterBy_DateTime_Created")]
        public string[] Created;

        /// <summary>
        /// Sort switches are detected with BoundParameters.ContainsKey, so only their presence
        /// counts: even -SortBy_Created_Ascending:$false adds an ascending Created order.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.")]
        public SwitchParameter SortBy_Created_Ascending;

        /// <summary>
        /// Giving this together with the ascending switch yields two orders, which InternalProcess
        /// rejects with an exception before any request is sent.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.")]
        public SwitchParameter SortBy_Created_Descending;

        /// <summary>
        /// Same handling as Created: raw strings, String filter kind, "DateTime" type name.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Updated."), Alias("FilterBy_DateTime_Updated")]
        public string[] Updated;

        /// <summary>
        /// Adds an ascending order on Updated when bound; it counts toward the one-order limit.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.")]
        public SwitchParameter SortBy_Updated_Ascending;

        /// <summary>
        /// Adds a descending order on Updated when bound; it counts toward the one-order limit.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.")]
        public SwitchParameter SortBy_Updated_Descending;

        /// <summary>
        /// Numeric values are sent with the "Int32" type name after PSObject unwrapping; the _IN
        /// alias binds to the same array.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version."), Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
        public object[] Version;

        /// <summary>
        /// Adds an ascending order on Version; only one SortBy_ switch of any kind may be present.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter SortBy_Version_Ascending;

        /// <summary>
        /// Adds a descending order on Version; only one SortBy_ switch of any kind may be present.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter SortBy_Version_Descending;

        /// <summary>
        /// Guid-typed filter on the workgroup's creator; elements are unwrapped from PSObject
        /// before filtering.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID of the master system user who created this workgroup."), Alias("FilterBy_Guid_CreatedBySystemUserId", "FilterBy_Guid_CreatedBySystemUserId_IN")]
        public object[] CreatedBySystemUserId;

        /// <summary>
        /// Guid-typed filter; this is the Workgroup side of the OrganizationMember-to-Workgroup
        /// pair in the key table below.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The workgroup is associated with an organization. That's how we deal with permissions and user roles."), Alias("FilterBy_Guid_WorkgroupOrganizationId", "FilterBy_Guid_WorkgroupOrganizationId_IN")]
        public object[] WorkgroupOrganizationId;

        /// <summary>
        /// Sent with the BasicType kind and the "String" type name, the same path used for Guid and
        /// Int32 values; only the type name differs.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The workgroup's friendly name."), Alias("FilterBy_String_Name", "FilterBy_String_Name_IN")]
        public object[] Name;

        /// <summary>
        /// Adds an ascending order on Name; only one SortBy_ switch of any kind may be present.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Name.")]
        public SwitchParameter SortBy_Name_Ascending;

        /// <summary>
        /// Adds a descending order on Name; only one SortBy_ switch of any kind may be present.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Name.")]
        public SwitchParameter SortBy_Name_Descending;

        /// <summary>
        /// Guid-typed filter, unwrapped from PSObject first like every other object[] parameter.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The default payment profile."), Alias("FilterBy_Guid_DefaultPaymentProfileId", "FilterBy_Guid_DefaultPaymentProfileId_IN")]
        public object[] DefaultPaymentProfileId;

        /// <summary>
        /// Tri-state string like IsDeleted: unbound means no filter on this property.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Boolean to state whether the workgroup has ever had an associated payment profile, in order to avoid resetting the currency."), Alias("FilterBy_Boolean_HasHadPaymentProfile")]
        public string HasHadPaymentProfile;

        /// <summary>
        /// Guid-typed filter, unwrapped from PSObject first.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The exchange rate associated with the workgroup."), Alias("FilterBy_Guid_ExchangeRateId", "FilterBy_Guid_ExchangeRateId_IN")]
        public object[] ExchangeRateId;

        /// <summary>
        /// Enum filter: the strings are passed with an assembly-qualified enum type name held as a
        /// literal in InternalProcess, so renaming that enum type means editing that literal too.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Filter by CouponReedemingStatus."), Alias("FilterBy_CouponReedemingStatus")]
        public string[] CouponReedemingStatus;

        /// <summary>
        /// Tri-state string like IsDeleted, sent with the Boolean filter kind.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Boolean to state whether the workgroup would like to opt out of the distributor purchase path."), Alias("FilterBy_Boolean_HasOptOutDistributorSuggestion")]
        public string HasOptOutDistributorSuggestion;

        /// <summary>
        /// Int32-typed filter; the _IN alias binds to the same array.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Number of days before payment is considered overdue on net terms orders."), Alias("FilterBy_Int32_NetTermsPaymentDays", "FilterBy_Int32_NetTermsPaymentDays_IN")]
        public object[] NetTermsPaymentDays;

        /// <summary>
        /// Adds an ascending order on NetTermsPaymentDays; it counts toward the one-order limit.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by NetTermsPaymentDays.")]
        public SwitchParameter SortBy_NetTermsPaymentDays_Ascending;

        /// <summary>
        /// Adds a descending order on NetTermsPaymentDays; it counts toward the one-order limit.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by NetTermsPaymentDays.")]
        public SwitchParameter SortBy_NetTermsPaymentDays_Descending;

        /// <summary>
        /// Enum filter on the plan type; TrialPlanType below is filtered against the same enum type
        /// name.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Filter by PlanType."), Alias("FilterBy_PlanType")]
        public string[] PlanType;

        /// <summary>
        /// Date filter handled like Created: raw strings with the "DateTime" type name.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The plan of the workgroup will not cost anything up to this date."), Alias("FilterBy_DateTime_SkipChargesUntil")]
        public string[] SkipChargesUntil;

        /// <summary>
        /// Adds an ascending order on SkipChargesUntil; it counts toward the one-order limit.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by SkipChargesUntil.")]
        public SwitchParameter SortBy_SkipChargesUntil_Ascending;

        /// <summary>
        /// Adds a descending order on SkipChargesUntil; it counts toward the one-order limit.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by SkipChargesUntil.")]
        public SwitchParameter SortBy_SkipChargesUntil_Descending;

        /// <summary>
        /// Enum filter; the strings are resolved against the billing status enum named by an
        /// assembly-qualified string in InternalProcess.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Filter by BillingStatus."), Alias("FilterBy_BillingStatus")]
        public string[] BillingStatus;

        /// <summary>
        /// Uses the same enum type name as PlanType, so any value valid for one is valid for the
        /// other.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Filter by TrialPlanType."), Alias("FilterBy_TrialPlanType")]
        public string[] TrialPlanType;

        /// <summary>
        /// Date filter handled like Created.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "End date of a trial."), Alias("FilterBy_DateTime_TrialPlanEndDate")]
        public string[] TrialPlanEndDate;

        /// <summary>
        /// Adds an ascending order on TrialPlanEndDate; it counts toward the one-order limit.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by TrialPlanEndDate.")]
        public SwitchParameter SortBy_TrialPlanEndDate_Ascending;

        /// <summary>
        /// Adds a descending order on TrialPlanEndDate; it counts toward the one-order limit.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by TrialPlanEndDate.")]
        public SwitchParameter SortBy_TrialPlanEndDate_Descending;

        /// <summary>
        /// Date filter handled like Created.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Billing grace period end date. Grace period is the period allowed between LateOnPayment and FailureToPay billing status."), Alias("FilterBy_DateTime_BillingGracePeriodEndDate")]
        public string[] BillingGracePeriodEndDate;

        /// <summary>
        /// Adds an ascending order on BillingGracePeriodEndDate; it counts toward the one-order
        /// limit.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by BillingGracePeriodEndDate.")]
        public SwitchParameter SortBy_BillingGracePeriodEndDate_Ascending;

        /// <summary>
        /// Adds a descending order on BillingGracePeriodEndDate; it counts toward the one-order
        /// limit.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by BillingGracePeriodEndDate.")]
        public SwitchParameter SortBy_BillingGracePeriodEndDate_Descending;

        /// <summary>
        /// From here down, each parameter name joins a path to a property on a related entity, for
        /// example Customer + Created. None of them adds a direct Workgroup filter; InternalProcess
        /// splits the name into a path list and hands it to ProcessFilterParameterForJoin, which
        /// fills joinFilters.
        /// </summary>
        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "Created.")]
        public string[] CustomerCreated;

        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "Updated.")]
        public string[] CustomerUpdated;

        /// <summary>
        /// Guid values reached through the Customer hop; unwrapped from PSObject before the join
        /// filter is built.
        /// </summary>
        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "System user ID.")]
        public object[] CustomerSystemUserId;

        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.")]
        public object[] CustomerOrganizationId;

        /// <summary>
        /// String-typed join filter on Customer.PrimaryDomain, sent with the "String" type name.
        /// </summary>
        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "Primary domain.")]
        public object[] CustomerPrimaryDomain;

        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "Company name.")]
        public object[] CustomerCompanyName;

        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "Country name.")]
        public object[] CustomerCountryName;

        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "State province name.")]
        public object[] CustomerStateProvinceName;

        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "City name.")]
        public object[] CustomerCityName;

        /// <summary>
        /// Enum-typed join filter; for the enum paths the boolean argument passed to
        /// ProcessFilterParameterForJoin is true, while every non-enum path passes false.
        /// </summary>
        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "Filter by Customer,IndustryType.")]
        public string[] CustomerIndustryType;

        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "Filter by Customer,CompanySizeBucket.")]
        public string[] CustomerCompanySizeBucket;

        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "Company short identifier.")]
        public object[] CustomerShortId;

        /// <summary>
        /// A single string, not an array, so InternalProcess wraps it in a one-element array before
        /// the join call, whose last argument takes an array.
        /// </summary>
        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "Whether this customer is archived or not.")]
        public string CustomerIsArchived;

        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "Filter by Customer,CustomerSubscriptionRenewalPolicy.")]
        public string[] CustomerCustomerSubscriptionRenewalPolicy;

        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "Last access date of this customer.")]
        public string[] CustomerLastAccessed;

        /// <summary>
        /// Single tri-state string, wrapped into a one-element array like CustomerIsArchived.
        /// </summary>
        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "Whether or not the customer is the default one.")]
        public string CustomerIsDefaultCustomer;

        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "Whether or not the customer is a demo one.")]
        public string CustomerIsDemoCustomer;

        /// <summary>
        /// Path Customer then WorkgroupId, the same Customer column the Workgroup-to-Customer key
        /// pair joins on.
        /// </summary>
        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "The workgroup associated with this customer.")]
        public object[] CustomerWorkgroupId;

        /// <summary>
        /// Three-segment paths start here: Customer, then ProjectStats, then the property, so the
        /// join has to cross the Customer-to-ProjectStats pair as well as Workgroup-to-Customer.
        /// </summary>
        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "Created.")]
        public string[] CustomerProjectStatsCreated;

        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "Updated.")]
        public string[] CustomerProjectStatsUpdated;

        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "System user ID.")]
        public object[] CustomerProjectStatsSystemUserId;

        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.")]
        public object[] CustomerProjectStatsOrganizationId;

        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "Project name.")]
        public object[] CustomerProjectStatsName;

        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "Filter by Customer,ProjectStats,Status.")]
        public string[] CustomerProjectStatsStatus;

        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "ID of the service this project belongs to.")]
        public object[] CustomerProjectStatsApplicationServiceId;

        /// <summary>
        /// Single string, wrapped into a one-element array before the join call.
        /// </summary>
        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "Whether the project stats have been hard coded ($HACK WPC 2016).")]
        public string CustomerProjectStatsIsNotGenerated;

        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "Filter by Customer,ProjectStats,ApplicationServiceType.")]
        public string[] CustomerProjectStatsApplicationServiceType;

        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "ID of the external project this one refers to (e.g a SA Campaign, a MW connector).")]
        public object[] CustomerProjectStatsExternalProjectId;

        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "ID of the corresponding offering instance.")]
        public object[] CustomerProjectStatsOfferingInstanceId;

        /// <summary>
        /// Three-segment paths through Customer and ExtendedProperty; the key table links these two
        /// by Customer.Id and ExtendedProperty.ReferenceEntityId.
        /// </summary>
        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "Created.")]
        public string[] CustomerExtendedPropertyCreated;

        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "Updated.")]
        public string[] CustomerExtendedPropertyUpdated;

        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "System user ID.")]
        public object[] CustomerExtendedPropertySystemUserId;

        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "Reference entity type.")]
        public object[] CustomerExtendedPropertyReferenceEntityType;

        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "Reference entity id.")]
        public object[] CustomerExtendedPropertyReferenceEntityId;

        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "Name.")]
        public object[] CustomerExtendedPropertyName;

        /// <summary>
        /// Single string, wrapped into a one-element array before the join call.
        /// </summary>
        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "Is encrypted.")]
        public string CustomerExtendedPropertyIsEncrypted;

        [HideCmdletHelpDoc]
        [Parameter(Mandatory = false, HelpMessage = "Workgroup organization id.")]
        public object[] CustomerExtendedPropertyWorkgroupOrganizationId;

        #endregion

        #endregion

        /// <summary>
        /// Maps an (entity, other entity) pair to the (key on the first, key on the second) used to
        /// link them; Tuple keys compare by value, so a freshly built tuple finds its entry. For
        /// the paths this cmdlet uses, ("Workgroup","Customer") gives Id/WorkgroupId,
        /// ("Customer","ProjectStats") gives OrganizationId/OrganizationId and
        /// ("Customer","ExtendedProperty") gives Id/ReferenceEntityId. The other entries are not
        /// reached by any path built here, and the whole table goes to each join call.
        /// </summary>
        Dictionary<Tuple<String, String>, Tuple<String, String>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<String, String>, Tuple<String, String>>()
        {
            { new Tuple<String, String>("Customer", "ProjectStats"), new Tuple<String, String>("OrganizationId", "OrganizationId") },
            { new Tuple<String, String>("Customer", "ExtendedProperty"), new Tuple<String, String>("Id", "ReferenceEntityId") },
            { new Tuple<String, String>("CustomerDevice", "CustomerDeviceUser"), new Tuple<String, String>("Id", "DeviceId") },
            { new Tuple<String, String>("CustomerDevice", "CustomerDeviceUserModule"), new Tuple<String, String>("Id", "DeviceId") },
            { new Tuple<String, String>("CustomerDevice", "ExtendedProperty"), new Tuple<String, String>("Id", "ReferenceEntityId") },
            { new Tuple<String, String>("CustomerEndUser", "CustomerDeviceUser"), new Tuple<String, String>("Id", "EndUserId") },
            { new Tuple<String, String>("CustomerEndUser", "CustomerDeviceUserModule"), new Tuple<String, String>("Id", "EndUserId") },
            { new Tuple<String, String>("CustomerEndUser", "Customer"), new Tuple<String, String>("OrganizationId", "OrganizationId") },
            { new Tuple<String, String>("CustomerEndUser", "ActiveSubscription"), new Tuple<String, String>("ActiveSubscriptionId", "Id") },
            { new Tuple<String, String>("CustomerEndUser", "ExtendedProperty"), new Tuple<String, String>("Id", "ReferenceEntityId") },
            { new Tuple<String, String>("CustomerEndUser", "Subscription"), new Tuple<String, String>("Id", "ReferenceEntityId") },
            { new Tuple<String, String>("CustomerGroup", "ExtendedProperty"), new Tuple<String, String>("Id", "ReferenceEntityId") },
            { new Tuple<String, String>("CustomerResource", "ExtendedProperty"), new Tuple<String, String>("Id", "ReferenceEntityId") },
            { new Tuple<String, String>("Endpoint", "ExtendedProperty"), new Tuple<String, String>("Id", "ReferenceEntityId") },
            { new Tuple<String, String>("OfferingInstance", "AssignedToUser"), new Tuple<String, String>("AssignedToUserId", "Id") },
            { new Tuple<String, String>("OfferingInstance", "OfferingMetadata"), new Tuple<String, String>("OfferingMetadataId", "Id") },
            { new Tuple<String, String>("OfferingInstance", "Customer"), new Tuple<String, String>("OrganizationId", "OrganizationId") },
            { new Tuple<String, String>("OrganizationMember", "SystemUser"), new Tuple<String, String>("SystemUserId", "Id") },
            { new Tuple<String, String>("OrganizationMember", "Workgroup"), new Tuple<String, String>("OrganizationId", "WorkgroupOrganizationId") },
            { new Tuple<String, String>("TeamMembership", "SystemUser"), new Tuple<String, String>("SystemUserId", "Id") },
            { new Tuple<String, String>("Workgroup", "Customer"), new Tuple<String, String>("Id", "WorkgroupId") }
        };

        /// <summary>
        /// Maps an alias to its real entity name; the join loop uses it so that an alias key such
        /// as "AssignedToUser" joins the SystemUser entity under that alias. None of the paths
        /// built in this cmdlet name either alias.
        /// </summary>
        Dictionary<String, String> entityAliasToEntityNameDictionary = new Dictionary<String, String>()
        {
            { "ActiveSubscription", "Subscription" },
            { "AssignedToUser", "SystemUser" }
        };

        /// <summary>
        /// Internal Process
        /// </summary>
        protected override void InternalProcess()
        {
            // Filters on Workgroup's own properties; all of them go into a single condition on the
            // request.
            List<ManagementProxy.ManagementService.Filter> filters = new List<ManagementProxy.ManagementService.Filter>();
            // Sort orders gathered from the SortBy_ switches; more than one entry ends the call
            // with an exception.
            List<ManagementProxy.ManagementService.Order> orders = new List<ManagementProxy.ManagementService.Order>();
            // Filled only after every parameter is processed, from joinFilters, one join per
            // dictionary entry.
            List<ManagementProxy.ManagementService.Join> joins = new List<ManagementProxy.ManagementService.Join>();
            // Passed by ref to every ProcessFilterParameterForJoin call; entries are keyed by a
            // pair of strings whose second item the join loop reads as the entity or alias to
            // join.
            Dictionary<Tuple<String, String>, List<ManagementProxy.ManagementService.Filter>> joinFilters = new Dictionary<Tuple<String, String>, List<ManagementProxy.ManagementService.Filter>>();

            // -Id
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Replaces any PSObject element with its BaseObject so the filter builder sees the
                // underlying Guid rather than the wrapper. The field itself is reassigned, so
                // later code sees the unwrapped array. A bound parameter whose value is null would
                // make Select throw ArgumentNullException at this point.
                Id = Id.Select((object obj) => { return obj is PSObject ? ((PSObject)obj).BaseObject : obj; })
                    .ToArray();
                // The arguments are the filter kind, the parameter name, the property's type name,
                // the Workgroup property name and the values; the filters returned are appended to
                // those already collected.
                filters
                    .AddRange(
                        RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.BasicType, "Id", "Guid", "Id", Id)
                    );
            }
            // -IsDeleted
            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                // The string value is passed as is, not wrapped in an array as the joined Boolean
                // parameters are, because this overload call takes it directly with the Boolean
                // kind.
                filters
                    .AddRange(
                        this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Boolean, "IsDeleted", "Boolean", "IsDeleted", IsDeleted)
                    );
            }
            // -Created
            if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                // Created strings go through with the String kind and the "DateTime" type name,
                // for example -Created "..." yields the filters RetrieveFiltersForParameter builds
                // for that text.
                filters
                    .AddRange(
                        this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.String, "Created", "DateTime", "Created", Created)
                    );
            }
            // -SortBy_Created_Ascending
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Ascending"))
            {
                // Adds an ascending order on Created; if any other SortBy_ switch is also bound,
                // the count check after the parameter walk throws.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "Created",
                    IsAscending = true,
                });
            }
            // -SortBy_Created_Descending
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Descending"))
            {
                // Same property as the previous order with IsAscending false; binding both Created
                // switches gives orders.Count of 2 and the exception.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "Created",
                    IsAscending = false,
                });
            }
            // -Updated
            if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                // Same String kind and "DateTime" type name as Created.
                filters
                    .AddRange(
                        this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.String, "Updated", "DateTime", "Updated", Updated)
                    );
            }
            // -SortBy_Updated_Ascending
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Ascending"))
            {
                // Adds an ascending order on Updated.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "Updated",
                    IsAscending = true,
                });
            }
            // -SortBy_Updated_Descending
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Descending"))
            {
                // Adds a descending order on Updated.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "Updated",
                    IsAscending = false,
                });
            }
            // -Version
            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                // Unwraps PSObject elements so the Int32 values reach the filter builder directly.
                Version = Version.Select((object obj) => { return obj is PSObject ? ((PSObject)obj).BaseObject : obj; })
                    .ToArray();
                // BasicType kind with the "Int32" type name; the Workgroup property is Version.
                filters
                    .AddRange(
                        RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.BasicType, "Version", "Int32", "Version", Version)
                    );
            }
            // -SortBy_Version_Ascending
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                // Adds an ascending order on Version.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "Version",
                    IsAscending = true,
                });
            }
            // -SortBy_Version_Descending
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                // Adds a descending order on Version.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "Version",
                    IsAscending = false,
                });
            }
            // -CreatedBySystemUserId
            if (this.MyInvocation.BoundParameters.ContainsKey("CreatedBySystemUserId"))
            {
                // Unwrapping step repeated for each object[] parameter; it must happen before the
                // filter call because that call receives the field's current value.
                CreatedBySystemUserId = CreatedBySystemUserId.Select((object obj) => { return obj is PSObject ? ((PSObject)obj).BaseObject : obj; })
                    .ToArray();
                // Guid filter on the creating system user.
                filters
                    .AddRange(
                        RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.BasicType, "CreatedBySystemUserId", "Guid", "CreatedBySystemUserId", CreatedBySystemUserId)
                    );
            }
            // -WorkgroupOrganizationId
            if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId"))
            {
                // Unwrap step, as for Id.
                WorkgroupOrganizationId = WorkgroupOrganizationId.Select((object obj) => { return obj is PSObject ? ((PSObject)obj).BaseObject : obj; })
                    .ToArray();
                // Guid filter on the workgroup's organization.
                filters
                    .AddRange(
                        RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.BasicType, "WorkgroupOrganizationId", "Guid", "WorkgroupOrganizationId", WorkgroupOrganizationId)
                    );
            }
            // -Name
            if (this.MyInvocation.BoundParameters.ContainsKey("Name"))
            {
                // Name values may be PSObject-wrapped strings; unwrapping keeps the "String" type
                // name applicable to the elements.
                Name = Name.Select((object obj) => { return obj is PSObject ? ((PSObject)obj).BaseObject : obj; })
                    .ToArray();
                // String filter; the parameter and property names are both "Name".
                filters
                    .AddRange(
                        RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.BasicType, "Name", "String", "Name", Name)
                    );
            }
            // -SortBy_Name_Ascending
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Ascending"))
            {
                // Adds an ascending order on Name.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "Name",
                    IsAscending = true,
                });
            }
            // -SortBy_Name_Descending
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Descending"))
            {
                // Adds a descending order on Name.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "Name",
                    IsAscending = false,
                });
            }
            // -DefaultPaymentProfileId
            if (this.MyInvocation.BoundParameters.ContainsKey("DefaultPaymentProfileId"))
            {
                // Unwrap step, as for Id.
                DefaultPaymentProfileId = DefaultPaymentProfileId.Select((object obj) => { return obj is PSObject ? ((PSObject)obj).BaseObject : obj; })
                    .ToArray();
                // Guid filter on the default payment profile.
                filters
                    .AddRange(
                        RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.BasicType, "DefaultPaymentProfileId", "Guid", "DefaultPaymentProfileId", DefaultPaymentProfileId)
                    );
            }
            // -HasHadPaymentProfile
            if (this.MyInvocation.BoundParameters.ContainsKey("HasHadPaymentProfile"))
            {
                // Boolean-kind filter fed the raw string, like IsDeleted.
                filters
                    .AddRange(
                        this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Boolean, "HasHadPaymentProfile", "Boolean", "HasHadPaymentProfile", HasHadPaymentProfile)
                    );
            }
            // -ExchangeRateId
            if (this.MyInvocation.BoundParameters.ContainsKey("ExchangeRateId"))
            {
                // Unwrap step, as for Id.
                ExchangeRateId = ExchangeRateId.Select((object obj) => { return obj is PSObject ? ((PSObject)obj).BaseObject : obj; })
                    .ToArray();
                // Guid filter on the exchange rate.
                filters
                    .AddRange(
                        RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.BasicType, "ExchangeRateId", "Guid", "ExchangeRateId", ExchangeRateId)
                    );
            }
            // -CouponReedemingStatus
            if (this.MyInvocation.BoundParameters.ContainsKey("CouponReedemingStatus"))
            {
                // Enum kind: the third argument is an assembly-qualified type name string rather
                // than a short name such as "Guid", and the string[] values are passed unchanged.
                filters
                    .AddRange(
                        this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "CouponReedemingStatus", "ManagementProxy.ManagementService.DistributorCouponReedemingStatus, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "CouponReedemingStatus", CouponReedemingStatus)
                    );
            }
            // -HasOptOutDistributorSuggestion
            if (this.MyInvocation.BoundParameters.ContainsKey("HasOptOutDistributorSuggestion"))
            {
                // Boolean-kind filter fed the raw string, like IsDeleted.
                filters
                    .AddRange(
                        this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Boolean, "HasOptOutDistributorSuggestion", "Boolean", "HasOptOutDistributorSuggestion", HasOptOutDistributorSuggestion)
                    );
            }
            // -NetTermsPaymentDays
            if (this.MyInvocation.BoundParameters.ContainsKey("NetTermsPaymentDays"))
            {
                // Unwrap step so the Int32 values are not PSObject wrappers.
                NetTermsPaymentDays = NetTermsPaymentDays.Select((object obj) => { return obj is PSObject ? ((PSObject)obj).BaseObject : obj; })
                    .ToArray();
                // Int32 filter on NetTermsPaymentDays.
                filters
                    .AddRange(
                        RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.BasicType, "NetTermsPaymentDays", "Int32", "NetTermsPaymentDays", NetTermsPaymentDays)
                    );
            }
            // -SortBy_NetTermsPaymentDays_Ascending
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_NetTermsPaymentDays_Ascending"))
            {
                // Adds an ascending order on NetTermsPaymentDays.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "NetTermsPaymentDays",
                    IsAscending = true,
                });
            }
            // -SortBy_NetTermsPaymentDays_Descending
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_NetTermsPaymentDays_Descending"))
            {
                // Adds a descending order on NetTermsPaymentDays.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "NetTermsPaymentDays",
                    IsAscending = false,
                });
            }
            // -PlanType
            if (this.MyInvocation.BoundParameters.ContainsKey("PlanType"))
            {
                // Enum kind with the plan-type enum named by its assembly-qualified string.
                filters
                    .AddRange(
                        this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "PlanType", "ManagementProxy.ManagementService.WorkgroupPlanType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "PlanType", PlanType)
                    );
            }
            // -SkipChargesUntil
            if (this.MyInvocation.BoundParameters.ContainsKey("SkipChargesUntil"))
            {
                // Date filter with the String kind and the "DateTime" type name.
                filters
                    .AddRange(
                        this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.String, "SkipChargesUntil", "DateTime", "SkipChargesUntil", SkipChargesUntil)
                    );
            }
            // -SortBy_SkipChargesUntil_Ascending
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_SkipChargesUntil_Ascending"))
            {
                // Adds an ascending order on SkipChargesUntil.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "SkipChargesUntil",
                    IsAscending = true,
                });
            }
            // -SortBy_SkipChargesUntil_Descending
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_SkipChargesUntil_Descending"))
            {
                // Adds a descending order on SkipChargesUntil.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "SkipChargesUntil",
                    IsAscending = false,
                });
            }
            // -BillingStatus
            if (this.MyInvocation.BoundParameters.ContainsKey("BillingStatus"))
            {
                // Enum kind with the billing-status enum named by its assembly-qualified string.
                filters
                    .AddRange(
                        this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "BillingStatus", "ManagementProxy.ManagementService.WorkgroupBillingStatus, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "BillingStatus", BillingStatus)
                    );
            }
            // -TrialPlanType
            if (this.MyInvocation.BoundParameters.ContainsKey("TrialPlanType"))
            {
                // Same enum type string as PlanType, applied to the TrialPlanType property.
                filters
                    .AddRange(
                        this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "TrialPlanType", "ManagementProxy.ManagementService.WorkgroupPlanType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "TrialPlanType", TrialPlanType)
                    );
            }
            // -TrialPlanEndDate
            if (this.MyInvocation.BoundParameters.ContainsKey("TrialPlanEndDate"))
            {
                // Date filter with the String kind and the "DateTime" type name.
                filters
                    .AddRange(
                        this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.String, "TrialPlanEndDate", "DateTime", "TrialPlanEndDate", TrialPlanEndDate)
                    );
            }
            // -SortBy_TrialPlanEndDate_Ascending
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_TrialPlanEndDate_Ascending"))
            {
                // Adds an ascending order on TrialPlanEndDate.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "TrialPlanEndDate",
                    IsAscending = true,
                });
            }
            // -SortBy_TrialPlanEndDate_Descending
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_TrialPlanEndDate_Descending"))
            {
                // Adds a descending order on TrialPlanEndDate.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "TrialPlanEndDate",
                    IsAscending = false,
                });
            }
            // -BillingGracePeriodEndDate
            if (this.MyInvocation.BoundParameters.ContainsKey("BillingGracePeriodEndDate"))
            {
                // Date filter with the String kind and the "DateTime" type name.
                filters
                    .AddRange(
                        this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.String, "BillingGracePeriodEndDate", "DateTime", "BillingGracePeriodEndDate", BillingGracePeriodEndDate)
                    );
            }
            // -SortBy_BillingGracePeriodEndDate_Ascending
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_BillingGracePeriodEndDate_Ascending"))
            {
                // Adds an ascending order on BillingGracePeriodEndDate.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "BillingGracePeriodEndDate",
                    IsAscending = true,
                });
            }
            // -SortBy_BillingGracePeriodEndDate_Descending
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_BillingGracePeriodEndDate_Descending"))
            {
                // Adds a descending order on BillingGracePeriodEndDate; this is the last order any
                // switch can add before the count check.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "BillingGracePeriodEndDate",
                    IsAscending = false,
                });
            }
            // -CustomerCreated
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerCreated"))
            {
                // The path list {"Customer","Created"} names the hop and then the property.
                // "DateTime" is the type name and "Workgroup" is the root entity whose key table
                // entries start the path. Results go into joinFilters instead of filters, and the
                // two null arguments and the false flag are the same on every non-enum path.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "Created" }, "DateTime", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, CustomerCreated);
            }
            // -CustomerUpdated
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerUpdated"))
            {
                // Same shape as CustomerCreated, with Updated as the property.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "Updated" }, "DateTime", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, CustomerUpdated);
            }
            // -CustomerSystemUserId
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerSystemUserId"))
            {
                // Unwraps PSObject elements before the join call, mirroring the direct filters.
                CustomerSystemUserId = CustomerSystemUserId.Select((object obj) => { return obj is PSObject ? ((PSObject)obj).BaseObject : obj; })
                    .ToArray();
                // Guid-typed join filter on Customer.SystemUserId.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "SystemUserId" }, "Guid", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, CustomerSystemUserId);
            }
            // -CustomerOrganizationId
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerOrganizationId"))
            {
                // Unwrap step, as for CustomerSystemUserId.
                CustomerOrganizationId = CustomerOrganizationId.Select((object obj) => { return obj is PSObject ? ((PSObject)obj).BaseObject : obj; })
                    .ToArray();
                // Guid-typed join filter on Customer.OrganizationId, the same column that links
                // Customer to ProjectStats in the key table.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "OrganizationId" }, "Guid", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, CustomerOrganizationId);
            }
            // -CustomerPrimaryDomain
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerPrimaryDomain"))
            {
                // Unwrap step so the String type name applies to the raw values.
                CustomerPrimaryDomain = CustomerPrimaryDomain.Select((object obj) => { return obj is PSObject ? ((PSObject)obj).BaseObject : obj; })
                    .ToArray();
                // String-typed join filter on Customer.PrimaryDomain.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "PrimaryDomain" }, "String", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, CustomerPrimaryDomain);
            }
            // -CustomerCompanyName
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerCompanyName"))
            {
                // Unwrap step, as for CustomerPrimaryDomain.
                CustomerCompanyName = CustomerCompanyName.Select((object obj) => { return obj is PSObject ? ((PSObject)obj).BaseObject : obj; })
                    .ToArray();
                // String-typed join filter on Customer.CompanyName.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "CompanyName" }, "String", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, CustomerCompanyName);
            }
            // -CustomerCountryName
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerCountryName"))
            {
                // Unwrap step, as for CustomerPrimaryDomain.
                CustomerCountryName = CustomerCountryName.Select((object obj) => { return obj is PSObject ? ((PSObject)obj).BaseObject : obj; })
                    .ToArray();
                // String-typed join filter on Customer.CountryName.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "CountryName" }, "String", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, CustomerCountryName);
            }
            // -CustomerStateProvinceName
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerStateProvinceName"))
            {
                // Unwrap step, as for CustomerPrimaryDomain.
                CustomerStateProvinceName = CustomerStateProvinceName.Select((object obj) => { return obj is PSObject ? ((PSObject)obj).BaseObject : obj; })
                    .ToArray();
                // String-typed join filter on Customer.StateProvinceName.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "StateProvinceName" }, "String", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, CustomerStateProvinceName);
            }
            // -CustomerCityName
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerCityName"))
            {
                // Unwrap step, as for CustomerPrimaryDomain.
                CustomerCityName = CustomerCityName.Select((object obj) => { return obj is PSObject ? ((PSObject)obj).BaseObject : obj; })
                    .ToArray();
                // String-typed join filter on Customer.CityName.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "CityName" }, "String", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, CustomerCityName);
            }
            // -CustomerIndustryType
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerIndustryType"))
            {


                // Enum path: the type argument is an assembly-qualified enum name and the boolean
                // flag is true. Like the other enum parameters, the string[] values are passed
                // without unwrapping.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "IndustryType" }, "ManagementProxy.ManagementService.Industries, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, true, null, CustomerIndustryType);
            }
            // -CustomerCompanySizeBucket
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerCompanySizeBucket"))
            {


                // Enum path with the flag true, for Customer.CompanySizeBucket.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "CompanySizeBucket" }, "ManagementProxy.ManagementService.CustomerSizeRange, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, true, null, CustomerCompanySizeBucket);
            }
            // -CustomerShortId
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerShortId"))
            {
                // Unwrap step, as for CustomerPrimaryDomain.
                CustomerShortId = CustomerShortId.Select((object obj) => { return obj is PSObject ? ((PSObject)obj).BaseObject : obj; })
                    .ToArray();
                // String-typed join filter on Customer.ShortId.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "ShortId" }, "String", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, CustomerShortId);
            }
            // -CustomerIsArchived
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerIsArchived"))
            {
                // The single string is wrapped as new string[] { CustomerIsArchived } so it fits
                // the array argument; a bound value of null becomes a one-element array holding
                // null.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "IsArchived" }, "Boolean", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, new string[] { CustomerIsArchived });
            }
            // -CustomerCustomerSubscriptionRenewalPolicy
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerCustomerSubscriptionRenewalPolicy"))
            {


                // Enum path with the flag true; the doubled "Customer" in the parameter name comes
                // from joining the entity name with a property that itself starts with Customer.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "CustomerSubscriptionRenewalPolicy" }, "ManagementProxy.ManagementService.CustomerSubscriptionRenewalPolicy, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, true, null, CustomerCustomerSubscriptionRenewalPolicy);
            }
            // -CustomerLastAccessed
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerLastAccessed"))
            {
                // Date-typed join filter on Customer.LastAccessed, passed as raw strings.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "LastAccessed" }, "DateTime", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, CustomerLastAccessed);
            }
            // -CustomerIsDefaultCustomer
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerIsDefaultCustomer"))
            {
                // Single-string Boolean wrapped into a one-element array, as for
                // CustomerIsArchived.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "IsDefaultCustomer" }, "Boolean", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, new string[] { CustomerIsDefaultCustomer });
            }
            // -CustomerIsDemoCustomer
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerIsDemoCustomer"))
            {
                // Single-string Boolean wrapped into a one-element array, as for
                // CustomerIsArchived.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "IsDemoCustomer" }, "Boolean", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, new string[] { CustomerIsDemoCustomer });
            }
            // -CustomerWorkgroupId
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerWorkgroupId"))
            {
                // Unwrap step, as for CustomerSystemUserId.
                CustomerWorkgroupId = CustomerWorkgroupId.Select((object obj) => { return obj is PSObject ? ((PSObject)obj).BaseObject : obj; })
                    .ToArray();
                // Guid-typed join filter on Customer.WorkgroupId, the column on the Customer side
                // of the Workgroup-to-Customer key pair.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "WorkgroupId" }, "Guid", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, CustomerWorkgroupId);
            }
            // -CustomerProjectStatsCreated
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerProjectStatsCreated"))
            {
                // Three-element path: from Workgroup the join needs the (Workgroup, Customer) pair
                // and then the (Customer, ProjectStats) pair, both present in the key table.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "ProjectStats", "Created" }, "DateTime", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, CustomerProjectStatsCreated);
            }
            // -CustomerProjectStatsUpdated
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerProjectStatsUpdated"))
            {
                // Same ProjectStats path shape, with Updated as the property.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "ProjectStats", "Updated" }, "DateTime", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, CustomerProjectStatsUpdated);
            }
            // -CustomerProjectStatsSystemUserId
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerProjectStatsSystemUserId"))
            {
                // Unwrap step before a three-segment join filter.
                CustomerProjectStatsSystemUserId = CustomerProjectStatsSystemUserId.Select((object obj) => { return obj is PSObject ? ((PSObject)obj).BaseObject : obj; })
                    .ToArray();
                // Guid-typed join filter on ProjectStats.SystemUserId via Customer.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "ProjectStats", "SystemUserId" }, "Guid", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, CustomerProjectStatsSystemUserId);
            }
            // -CustomerProjectStatsOrganizationId
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerProjectStatsOrganizationId"))
            {
                // Unwrap step, as for CustomerProjectStatsSystemUserId.
                CustomerProjectStatsOrganizationId = CustomerProjectStatsOrganizationId.Select((object obj) => { return obj is PSObject ? ((PSObject)obj).BaseObject : obj; })
                    .ToArray();
                // Guid-typed join filter on ProjectStats.OrganizationId via Customer.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "ProjectStats", "OrganizationId" }, "Guid", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, CustomerProjectStatsOrganizationId);
            }
            // -CustomerProjectStatsName
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerProjectStatsName"))
            {
                // Unwrap step before a String-typed join filter.
                CustomerProjectStatsName = CustomerProjectStatsName.Select((object obj) => { return obj is PSObject ? ((PSObject)obj).BaseObject : obj; })
                    .ToArray();
                // String-typed join filter on ProjectStats.Name via Customer.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "ProjectStats", "Name" }, "String", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, CustomerProjectStatsName);
            }
            // -CustomerProjectStatsStatus
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerProjectStatsStatus"))
            {


                // Enum path with the flag true for ProjectStats.Status.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "ProjectStats", "Status" }, "ManagementProxy.ManagementService.ProjectStatus, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, true, null, CustomerProjectStatsStatus);
            }
            // -CustomerProjectStatsApplicationServiceId
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerProjectStatsApplicationServiceId"))
            {
                // Unwrap step, as for CustomerProjectStatsSystemUserId.
                CustomerProjectStatsApplicationServiceId = CustomerProjectStatsApplicationServiceId.Select((object obj) => { return obj is PSObject ? ((PSObject)obj).BaseObject : obj; })
                    .ToArray();
                // Guid-typed join filter on ProjectStats.ApplicationServiceId via Customer.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "ProjectStats", "ApplicationServiceId" }, "Guid", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, CustomerProjectStatsApplicationServiceId);
            }
            // -CustomerProjectStatsIsNotGenerated
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerProjectStatsIsNotGenerated"))
            {
                // Single-string Boolean wrapped into a one-element array before the three-segment
                // join.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "ProjectStats", "IsNotGenerated" }, "Boolean", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, new string[] { CustomerProjectStatsIsNotGenerated });
            }
            // -CustomerProjectStatsApplicationServiceType
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerProjectStatsApplicationServiceType"))
            {


                // Enum path with the flag true for ProjectStats.ApplicationServiceType.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "ProjectStats", "ApplicationServiceType" }, "ManagementProxy.ManagementService.ProductType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, true, null, CustomerProjectStatsApplicationServiceType);
            }
            // -CustomerProjectStatsExternalProjectId
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerProjectStatsExternalProjectId"))
            {
                // Unwrap step, as for CustomerProjectStatsSystemUserId.
                CustomerProjectStatsExternalProjectId = CustomerProjectStatsExternalProjectId.Select((object obj) => { return obj is PSObject ? ((PSObject)obj).BaseObject : obj; })
                    .ToArray();
                // Guid-typed join filter on ProjectStats.ExternalProjectId via Customer.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "ProjectStats", "ExternalProjectId" }, "Guid", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, CustomerProjectStatsExternalProjectId);
            }
            // -CustomerProjectStatsOfferingInstanceId
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerProjectStatsOfferingInstanceId"))
            {
                // Unwrap step, as for CustomerProjectStatsSystemUserId.
                CustomerProjectStatsOfferingInstanceId = CustomerProjectStatsOfferingInstanceId.Select((object obj) => { return obj is PSObject ? ((PSObject)obj).BaseObject : obj; })
                    .ToArray();
                // Guid-typed join filter on ProjectStats.OfferingInstanceId via Customer.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "ProjectStats", "OfferingInstanceId" }, "Guid", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, CustomerProjectStatsOfferingInstanceId);
            }
            // -CustomerExtendedPropertyCreated
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerExtendedPropertyCreated"))
            {
                // ExtendedProperty path: Workgroup to Customer, then Customer.Id to
                // ExtendedProperty.ReferenceEntityId, then the Created property.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "ExtendedProperty", "Created" }, "DateTime", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, CustomerExtendedPropertyCreated);
            }
            // -CustomerExtendedPropertyUpdated
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerExtendedPropertyUpdated"))
            {
                // Same ExtendedProperty path shape, with Updated as the property.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "ExtendedProperty", "Updated" }, "DateTime", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, CustomerExtendedPropertyUpdated);
            }
            // -CustomerExtendedPropertySystemUserId
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerExtendedPropertySystemUserId"))
            {
                // Unwrap step before a three-segment Guid join filter.
                CustomerExtendedPropertySystemUserId = CustomerExtendedPropertySystemUserId.Select((object obj) => { return obj is PSObject ? ((PSObject)obj).BaseObject : obj; })
                    .ToArray();
                // Guid-typed join filter on ExtendedProperty.SystemUserId via Customer.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "ExtendedProperty", "SystemUserId" }, "Guid", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, CustomerExtendedPropertySystemUserId);
            }
            // -CustomerExtendedPropertyReferenceEntityType
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerExtendedPropertyReferenceEntityType"))
            {
                // Unwrap step; this parameter is typed "String" even though its name ends in Type.
                CustomerExtendedPropertyReferenceEntityType = CustomerExtendedPropertyReferenceEntityType.Select((object obj) => { return obj is PSObject ? ((PSObject)obj).BaseObject : obj; })
                    .ToArray();
                // String-typed join filter on ExtendedProperty.ReferenceEntityType via Customer.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "ExtendedProperty", "ReferenceEntityType" }, "String", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, CustomerExtendedPropertyReferenceEntityType);
            }
            // -CustomerExtendedPropertyReferenceEntityId
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerExtendedPropertyReferenceEntityId"))
            {
                // Unwrap step, as for CustomerExtendedPropertySystemUserId.
                CustomerExtendedPropertyReferenceEntityId = CustomerExtendedPropertyReferenceEntityId.Select((object obj) => { return obj is PSObject ? ((PSObject)obj).BaseObject : obj; })
                    .ToArray();
                // Guid-typed join filter on ExtendedProperty.ReferenceEntityId, the same column
                // used as the join key from Customer.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "ExtendedProperty", "ReferenceEntityId" }, "Guid", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, CustomerExtendedPropertyReferenceEntityId);
            }
            // -CustomerExtendedPropertyName
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerExtendedPropertyName"))
            {
                // Unwrap step before a String-typed join filter.
                CustomerExtendedPropertyName = CustomerExtendedPropertyName.Select((object obj) => { return obj is PSObject ? ((PSObject)obj).BaseObject : obj; })
                    .ToArray();
                // String-typed join filter on ExtendedProperty.Name via Customer.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "ExtendedProperty", "Name" }, "String", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, CustomerExtendedPropertyName);
            }
            // -CustomerExtendedPropertyIsEncrypted
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerExtendedPropertyIsEncrypted"))
            {
                // Single-string Boolean wrapped into a one-element array, as for
                // CustomerIsArchived.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "ExtendedProperty", "IsEncrypted" }, "Boolean", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, new string[] { CustomerExtendedPropertyIsEncrypted });
            }
            // -CustomerExtendedPropertyWorkgroupOrganizationId
            if (this.MyInvocation.BoundParameters.ContainsKey("CustomerExtendedPropertyWorkgroupOrganizationId"))
            {
                // Unwrap step, as for CustomerExtendedPropertySystemUserId.
                CustomerExtendedPropertyWorkgroupOrganizationId = CustomerExtendedPropertyWorkgroupOrganizationId.Select((object obj) => { return obj is PSObject ? ((PSObject)obj).BaseObject : obj; })
                    .ToArray();
                // Last join parameter; once it runs, joinFilters holds everything the join loop
                // below will turn into joins.
                this.ProcessFilterParameterForJoin(new List<String>() { "Customer", "ExtendedProperty", "WorkgroupOrganizationId" }, "Guid", "Workgroup", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, CustomerExtendedPropertyWorkgroupOrganizationId);
            }

            // Checked only after the whole parameter walk, so any two SortBy_ switches are caught
            // whatever their properties, for example SortBy_Name_Ascending with
            // SortBy_Created_Descending gives a count of 2. With no switch the count is 0 and the
            // request is sent with an empty order array.
            if (orders.Count > 1)
            {
                // Thrown before the request is built, so no retrieve call is made when two or more
                // orders were collected.
                throw new System.Exception("Only one SortBy_ switch should be specified.");
            }

            // typeof(...).Name yields the simple type name "Workgroup" with no namespace. Offset
            // and Count come straight from PageOffset and PageSize. IsOrCondition is false, and
            // all direct filters share this one condition. Joins and Orders are set after the join
            // loop, because joins are not built yet at this point.
            Management.RetrieveRequest request = new Management.RetrieveRequest
            {
                Ticket = this.Ticket,
                EntityName = typeof(Management.Workgroup).Name,
                Offset = this.PageOffset,
                Count = this.PageSize,
                Condition = new Management.Condition
                {
                    IsOrCondition = false,
                    Filters = filters.ToArray(),
                },
                
            };

            // One pass per joinFilters entry, and each entry becomes exactly one join. An empty
            // dictionary, when no Customer* parameter was bound, leaves joins empty.
            foreach (KeyValuePair<Tuple<String, String>, List<ManagementProxy.ManagementService.Filter>> keyValuePair in joinFilters)
            {
                // Only Item2 of the key is read below; it names either a real entity or an alias
                // listed in entityAliasToEntityNameDictionary.
                Tuple<String, String> entityAndEntityAliasTuple = keyValuePair.Key;

                // Determine Entity and Entity Alias
                String entityName;
                // Stays null unless Item2 is a known alias, so plain entity joins carry no alias.
                String entityAlias = null;
                // If Item2 is an alias, TryGetValue puts the real entity into entityName. For
                // example "AssignedToUser" gives entityName "SystemUser" and alias
                // "AssignedToUser".
                if (this.entityAliasToEntityNameDictionary.TryGetValue(entityAndEntityAliasTuple.Item2, out entityName))
                {
                    // The alias is kept so the joined entity can be told apart from its underlying
                    // entity name.
                    entityAlias = entityAndEntityAliasTuple.Item2;
                }
                else
                {
                    // Not an alias, so the key itself is the entity name. For example "Customer"
                    // yields OtherEntityName "Customer" with a null alias.
                    entityName = entityAndEntityAliasTuple.Item2;
                }

                // Add Join
                joins.Add(new Management.Join
                {
                    Type = Management.JoinType.InnerJoin,
                    OtherEntityName = entityName,
                    OtherEntityAlias = entityAlias,
                    Condition = new Management.Condition
                    {
                        Filters = keyValuePair.Value.ToArray(),
                    },
                });
            }

            // Assigned even when empty, so the request carries a zero-length Joins array rather
            // than null when no join parameter was bound.
            request.Joins = joins.ToArray();
            // At most one order can reach this point because of the earlier count check.
            request.Orders = orders.ToArray();

            // ApplyDistinct is set only when at least one join was built. An inner join can match
            // one workgroup to several related rows, such as several customers, and distinct rows
            // keep a workgroup from repeating in the results.
            if ((request.Joins).HasData())
            {
                // Without joins the request keeps ApplyDistinct at its default.
                request.ApplyDistinct = true;
            }

            // Hands the finished request to the inherited helper along with a converter lambda
            // that wraps each Management.Workgroup in a WorkgroupDTO. RetrieveAll, PageSize and
            // ShouldUnmaskProperties are passed through unchanged, and the output this cmdlet
            // produces comes from that helper.
            RetrieveEntities<Management.Workgroup, WelsaDex.PowerShell.DTOs.BT.WorkgroupDTO>(request, (Management.Workgroup entity) => { return new WelsaDex.PowerShell.DTOs.BT.WorkgroupDTO(entity); }, RetrieveAll, PageSize, ShouldUnmaskProperties);
        }
    }
}
