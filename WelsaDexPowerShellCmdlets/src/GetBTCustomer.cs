/*
 * Implements the Get-BT_Customer PowerShell cmdlet, which turns the parameters the caller actually
 * bound into one RetrieveRequest for Customer entities and passes it to a base-class retrieval
 * that yields CustomerDTO objects. InternalProcess reads the parameters in a fixed order. Direct
 * filters and sort switches become Filter and Order entries on Customer itself. ProjectStats* and
 * ExtendedProperty* parameters go through ProcessFilterParameterForJoin, which collects their
 * filters per related entity in joinFilters using entityToOtherEntityKeyDictionary. After
 * rejecting more than one sort switch, it adds an organization filter from the ticket, turns each
 * joinFilters entry into an inner Join (resolving aliases through
 * entityAliasToEntityNameDictionary), and starts retrieval with the paging and unmasking options.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using ObteNix;
using WelsaDex.PowerShellCore;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShell.DTOs.BT;
using System.Management.Automation.Runspaces;
using System.Security;
using ManagementProxy;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// <para type="synopsis">Represents a partner's customers being sold to in the MSPC platform.</para>
    /// </summary>
    [Cmdlet(VerbsCommon.Get, @"BT_Customer")]
    [Description(@"Represents a partner's customers being sold to in the MSPC platform.")]
    public class GetBTCustomer : BTBaseCmdLet
    {
        #region Parameters

        /// <summary>
        /// Copied into request.Offset before retrieval. An int field defaults to 0, so leaving it
        /// out asks for the window that starts at the first entity.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.")]
        public int PageOffset;

        /// <summary>
        /// Cast to bool when retrieval starts, which yields its IsPresent value. It is passed to
        /// RetrieveEntitiesWithExtendedProperties as the all-results flag, next to PageSize.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.")]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// Forwarded unchanged as the last argument of the retrieval call, which decides what
        /// unmasking does with it. Defaults to false.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.")]
        public bool ShouldUnmaskProperties = false;

        /// <summary>
        /// Used twice: as request.Count for the first request and as the page-size argument of the
        /// retrieval call, so both agree. Defaults to 100.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.")]
        public int PageSize = 100;
    
        /// <summary>
        /// Pattern shared by the object[] filter parameters. Values are unwrapped from PSObject in
        /// InternalProcess and then sent as Complex filters, typed by the name given there (Guid
        /// here). The _IN alias binds to this same field, so either spelling produces the same
        /// filters.
        /// </summary>
        [Alias(@"FilterBy_Guid_Id", @"FilterBy_Guid_Id_IN")]
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public object[] @Id;

        /// <summary>
        /// Boolean filters are declared as string, not bool, so leaving the parameter out adds no
        /// condition at all. When it is bound, the single string is boxed into a one-element array
        /// and sent as a Simple filter typed Boolean; converting the text is left to
        /// RetrieveFiltersForParameter.
        /// </summary>
        [Alias("FilterBy_Boolean_IsDeleted")]
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        public string @IsDeleted;

        /// <summary>
        /// Date filters take string arrays and go through the DateTime filter kind. The strings are
        /// passed as given, without the PSObject unwrapping the object[] parameters receive.
        /// </summary>
        [Alias("FilterBy_DateTime_Created")]
        [Parameter(Mandatory = false, HelpMessage = "Created.")]
        public string[] @Created;

        /// <summary>
        /// Each SortBy_ switch adds one Order when it appears in BoundParameters, whatever its
        /// value, so -SortBy_Created_Ascending:$false still counts. Only one such switch may be
        /// bound per call.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.")]
        public SwitchParameter @SortBy_Created_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.")]
        public SwitchParameter @SortBy_Created_Descending;

        /// <summary>
        /// Same DateTime path as Created, applied to the Updated property.
        /// </summary>
        [Alias("FilterBy_DateTime_Updated")]
        [Parameter(Mandatory = false, HelpMessage = "Updated.")]
        public string[] @Updated;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.")]
        public SwitchParameter @SortBy_Updated_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.")]
        public SwitchParameter @SortBy_Updated_Descending;
        
        /// <summary>
        /// Int32 values use the same unwrap-then-Complex path as the Guid and String filters, with
        /// Int32 as the conversion type name.
        /// </summary>
        [Alias(@"FilterBy_Int32_Version", @"FilterBy_Int32_Version_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        public Object[] @Version;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter @SortBy_Version_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter @SortBy_Version_Descending;
        
        [Alias(@"FilterBy_Guid_SystemUserId", @"FilterBy_Guid_SystemUserId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "System user ID.")]
        public object[] @SystemUserId;
        
        /// <summary>
        /// Combined with AND with the organization filter taken from the ticket, when that filter
        /// is added.
        /// </summary>
        [Alias(@"FilterBy_Guid_OrganizationId", @"FilterBy_Guid_OrganizationId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.")]
        public object[] @OrganizationId;
        
        /// <summary>
        /// String-typed Complex filter. Like the other object[] parameters, it accepts several
        /// values in one call.
        /// </summary>
        [Alias(@"FilterBy_String_PrimaryDomain", @"FilterBy_String_PrimaryDomain_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Primary domain.")]
        public Object[] @PrimaryDomain;

        [Parameter(Mandatory = false, HelpMessage = "Sort by PrimaryDomain.")]
        public SwitchParameter @SortBy_PrimaryDomain_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by PrimaryDomain.")]
        public SwitchParameter @SortBy_PrimaryDomain_Descending;
        
        [Alias(@"FilterBy_String_CompanyName", @"FilterBy_String_CompanyName_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Company name.")]
        public Object[] @CompanyName;

        [Parameter(Mandatory = false, HelpMessage = "Sort by CompanyName.")]
        public SwitchParameter @SortBy_CompanyName_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by CompanyName.")]
        public SwitchParameter @SortBy_CompanyName_Descending;
        
        [Alias(@"FilterBy_String_CountryName", @"FilterBy_String_CountryName_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Country name.")]
        public Object[] @CountryName;

        [Parameter(Mandatory = false, HelpMessage = "Sort by CountryName.")]
        public SwitchParameter @SortBy_CountryName_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by CountryName.")]
        public SwitchParameter @SortBy_CountryName_Descending;
        
        [Alias(@"FilterBy_String_StateProvinceName", @"FilterBy_String_StateProvinceName_IN")]
        [Parameter(Mandatory = false, HelpMessage = "State province name.")]
        public Object[] @StateProvinceName;

        [Parameter(Mandatory = false, HelpMessage = "Sort by StateProvinceName.")]
        public SwitchParameter @SortBy_StateProvinceName_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by StateProvinceName.")]
        public SwitchParameter @SortBy_StateProvinceName_Descending;
        
        [Alias(@"FilterBy_String_CityName", @"FilterBy_String_CityName_IN")]
        [Parameter(Mandatory = false, HelpMessage = "City name.")]
        public Object[] @CityName;

        [Parameter(Mandatory = false, HelpMessage = "Sort by CityName.")]
        public SwitchParameter @SortBy_CityName_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by CityName.")]
        public SwitchParameter @SortBy_CityName_Descending;

        /// <summary>
        /// Enum filter: the string values are sent with the assembly-qualified name of the
        /// ManagementProxy Industries enum as their type, instead of a primitive name.
        /// </summary>
        [Alias("FilterBy_IndustryType")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by IndustryType.")]
        public string[] @IndustryType;
        

        /// <summary>
        /// Enum filter against the ManagementProxy CustomerSizeRange type, although the parameter
        /// is named CompanySizeBucket.
        /// </summary>
        [Alias("FilterBy_CompanySizeBucket")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CompanySizeBucket.")]
        public string[] @CompanySizeBucket;
        
        
        [Alias(@"FilterBy_String_ShortId", @"FilterBy_String_ShortId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Company short identifier.")]
        public Object[] @ShortId;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ShortId.")]
        public SwitchParameter @SortBy_ShortId_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ShortId.")]
        public SwitchParameter @SortBy_ShortId_Descending;

        /// <summary>
        /// Same Simple Boolean path as IsDeleted: a string that adds a condition only when bound.
        /// </summary>
        [Alias("FilterBy_Boolean_IsArchived")]
        [Parameter(Mandatory = false, HelpMessage = "Whether this customer is archived or not.")]
        public string @IsArchived;

        /// <summary>
        /// Enum filter whose type is the ManagementProxy enum of the same name.
        /// </summary>
        [Alias("FilterBy_CustomerSubscriptionRenewalPolicy")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CustomerSubscriptionRenewalPolicy.")]
        public string[] @CustomerSubscriptionRenewalPolicy;

        /// <summary>
        /// Date filter on the customer's LastAccessed property, with its own pair of sort switches.
        /// </summary>
        [Alias("FilterBy_DateTime_LastAccessed")]
        [Parameter(Mandatory = false, HelpMessage = "Last access date of this customer.")]
        public string[] @LastAccessed;

        [Parameter(Mandatory = false, HelpMessage = "Sort by LastAccessed.")]
        public SwitchParameter @SortBy_LastAccessed_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by LastAccessed.")]
        public SwitchParameter @SortBy_LastAccessed_Descending;

        [Alias("FilterBy_Boolean_IsDefaultCustomer")]
        [Parameter(Mandatory = false, HelpMessage = "Whether or not the customer is the default one.")]
        public string @IsDefaultCustomer;

        [Alias("FilterBy_Boolean_IsDemoCustomer")]
        [Parameter(Mandatory = false, HelpMessage = "Whether or not the customer is a demo one.")]
        public string @IsDemoCustomer;

        /// <summary>
        /// Filters the customer's own WorkgroupId column directly. No join is involved, even though
        /// the key table also has a Workgroup-to-Customer entry.
        /// </summary>
        [Alias(@"FilterBy_Guid_WorkgroupId", @"FilterBy_Guid_WorkgroupId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "The workgroup associated with this customer.")]
        public object[] @WorkgroupId;
        
        /// <summary>
        /// From here on, parameters filter on entities related to the customer instead of the
        /// customer itself. Each name is the related entity (ProjectStats or ExtendedProperty)
        /// followed by its property. They feed joinFilters, not the main filter list.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Created.")]
        public string[] @ProjectStatsCreated;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Updated.")]
        public string[] @ProjectStatsUpdated;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "System user ID.")]
        public object[] @ProjectStatsSystemUserId;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.")]
        public object[] @ProjectStatsOrganizationId;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Project name.")]
        public object[] @ProjectStatsName;

        /// <summary>
        /// The null initializer is never read when the parameter is unbound, because processing is
        /// gated on BoundParameters.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by ProjectStats,Status.")]
        public string[] @ProjectStatsStatus = null;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "ID of the service this project belongs to.")]
        public object[] @ProjectStatsApplicationServiceId;

        /// <summary>
        /// Boolean join filter held as a string, so it stays out of the query unless bound.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Whether the project stats have been hard coded ($HACK WPC 2016).")]
        public string @ProjectStatsIsNotGenerated;

        /// <summary>
        /// Enum join filter whose values are typed with the ManagementProxy ProductType enum.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by ProjectStats,ApplicationServiceType.")]
        public string[] @ProjectStatsApplicationServiceType = null;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "ID of the external project this one refers to (e.g a SA Campaign, a MW connector).")]
        public object[] @ProjectStatsExternalProjectId;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "ID of the corresponding offering instance.")]
        public object[] @ProjectStatsOfferingInstanceId;

        /// <summary>
        /// ExtendedProperty parameters are linked through the (Customer, ExtendedProperty) entry of
        /// the key table. That entry pairs Customer.Id with ExtendedProperty.ReferenceEntityId.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Created.")]
        public string[] @ExtendedPropertyCreated;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Updated.")]
        public string[] @ExtendedPropertyUpdated;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "System user ID.")]
        public object[] @ExtendedPropertySystemUserId;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Reference entity type.")]
        public object[] @ExtendedPropertyReferenceEntityType;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Reference entity id.")]
        public object[] @ExtendedPropertyReferenceEntityId;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Name.")]
        public object[] @ExtendedPropertyName;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Is encrypted.")]
        public string @ExtendedPropertyIsEncrypted;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Workgroup organization id.")]
        public object[] @ExtendedPropertyWorkgroupOrganizationId;

        #endregion

        #region Property to other Entities key Dictionary

        /// <summary>
        /// Join-key table. Each key is (entity, related entity) and each value is (property on the
        /// entity, matching property on the related entity). For example, (Customer, ProjectStats)
        /// maps to (OrganizationId, OrganizationId), relating a customer to project stats with the
        /// same OrganizationId. (Workgroup, Customer) maps to (Id, WorkgroupId), relating a
        /// workgroup's Id to Customer.WorkgroupId. The whole table, including entries rooted at
        /// other entities, is passed to every ProcessFilterParameterForJoin call, with Customer as
        /// the root entity.
        /// </summary>
        private Dictionary<Tuple<String, String>, Tuple<String, String>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<String, String>, Tuple<String, String>>()
        {
            // ManagementProxy.ManagementService.Customer
            { new Tuple<String,String>(@"Customer", @"ProjectStats"), new Tuple<String,String>(@"OrganizationId", @"OrganizationId") },
            { new Tuple<String,String>(@"Customer", @"ExtendedProperty"), new Tuple<String,String>(@"Id", @"ReferenceEntityId") },
            // ManagementProxy.ManagementService.CustomerDevice
            { new Tuple<String,String>(@"CustomerDevice", @"CustomerDeviceUser"), new Tuple<String,String>(@"Id", @"DeviceId") },
            { new Tuple<String,String>(@"CustomerDevice", @"CustomerDeviceUserModule"), new Tuple<String,String>(@"Id", @"DeviceId") },
            { new Tuple<String,String>(@"CustomerDevice", @"ExtendedProperty"), new Tuple<String,String>(@"Id", @"ReferenceEntityId") },
            // ManagementProxy.ManagementService.CustomerEndUser
            { new Tuple<String,String>(@"CustomerEndUser", @"CustomerDeviceUser"), new Tuple<String,String>(@"Id", @"EndUserId") },
            { new Tuple<String,String>(@"CustomerEndUser", @"CustomerDeviceUserModule"), new Tuple<String,String>(@"Id", @"EndUserId") },
            { new Tuple<String,String>(@"CustomerEndUser", @"Customer"), new Tuple<String,String>(@"OrganizationId", @"OrganizationId") },
            { new Tuple<String,String>(@"CustomerEndUser", @"ActiveSubscription"), new Tuple<String,String>(@"ActiveSubscriptionId", @"Id") },
            { new Tuple<String,String>(@"CustomerEndUser", @"ExtendedProperty"), new Tuple<String,String>(@"Id", @"ReferenceEntityId") },
            { new Tuple<String,String>(@"CustomerEndUser", @"Subscription"), new Tuple<String,String>(@"Id", @"ReferenceEntityId") },
            // ManagementProxy.ManagementService.CustomerGroup
            { new Tuple<String,String>(@"CustomerGroup", @"ExtendedProperty"), new Tuple<String,String>(@"Id", @"ReferenceEntityId") },
            // ManagementProxy.ManagementService.CustomerResource
            { new Tuple<String,String>(@"CustomerResource", @"ExtendedProperty"), new Tuple<String,String>(@"Id", @"ReferenceEntityId") },
            // ManagementProxy.ManagementService.Endpoint
            { new Tuple<String,String>(@"Endpoint", @"ExtendedProperty"), new Tuple<String,String>(@"Id", @"ReferenceEntityId") },
            // ManagementProxy.ManagementService.OfferingInstance
            { new Tuple<String,String>(@"OfferingInstance", @"AssignedToUser"), new Tuple<String,String>(@"AssignedToUserId", @"Id") },
            { new Tuple<String,String>(@"OfferingInstance", @"OfferingMetadata"), new Tuple<String,String>(@"OfferingMetadataId", @"Id") },
            { new Tuple<String,String>(@"OfferingInstance", @"Customer"), new Tuple<String,String>(@"OrganizationId", @"OrganizationId") },
            // ManagementProxy.ManagementService.OrganizationMember
            { new Tuple<String,String>(@"OrganizationMember", @"SystemUser"), new Tuple<String,String>(@"SystemUserId", @"Id") },
            { new Tuple<String,String>(@"OrganizationMember", @"Workgroup"), new Tuple<String,String>(@"OrganizationId", @"WorkgroupOrganizationId") },
            // ManagementProxy.ManagementService.TeamMembership
            { new Tuple<String,String>(@"TeamMembership", @"SystemUser"), new Tuple<String,String>(@"SystemUserId", @"Id") },
            // ManagementProxy.ManagementService.Workgroup
            { new Tuple<String,String>(@"Workgroup", @"Customer"), new Tuple<String,String>(@"Id", @"WorkgroupId") }
        };

        /// <summary>
        /// Maps related-entity names that are aliases to the real entity names. In the join loop, a
        /// name found here supplies OtherEntityName from the value and is kept as OtherEntityAlias.
        /// A name not found is used directly, with no alias.
        /// </summary>
        private Dictionary<String, String> entityAliasToEntityNameDictionary = new Dictionary<String, String>()
        {
            { @"ActiveSubscription", @"Subscription" },
            { @"AssignedToUser", @"SystemUser" }
        };
        #endregion

        public GetBTCustomer()
        {
        }

        /// <summary>
        /// Builds the whole query from the bound parameters and then runs it. Every parameter is
        /// processed and the sort check passes before any ticket or request is created, so a
        /// rejected combination fails before anything is sent.
        /// </summary>
        protected override void InternalProcess()
        {
            // Conditions on Customer's own properties. They are ANDed together further down.
            List<Filter> filters = new List<Filter>();
            // Sort orders. The check after filter processing lets at most one through.
            List<Order> orders = new List<Order>();
            List<Join> joins = new List<Join>();
            // Related-entity filters, grouped under tuple keys whose Item2 is the related entity's
            // name. It is filled only through the ref argument of ProcessFilterParameterForJoin,
            // and each entry later becomes one inner Join.
            Dictionary<Tuple<String, String>, List<Filter>> joinFilters = new Dictionary<Tuple<String, String>, List<Filter>>();

            #region Process Filters

            // Every condition is gated on BoundParameters rather than on the field value, so only
            // parameters the caller actually supplied contribute.
            if (MyInvocation.BoundParameters.ContainsKey(@"Id"))
            {
                // Values bound from PowerShell may arrive wrapped in PSObject. Each one is
                // replaced by its BaseObject, and the result is written back to the field, so the
                // filter builder sees the plain value.
                Id = Id.Select( obj => obj is PSObject ? ( (PSObject)obj ).BaseObject : obj ).ToArray();
                // The arguments are: the value kind, the parameter name, the type name used for
                // conversion, the target Customer property, and the values. Every filter it
                // returns is appended to the same list.
                filters.AddRange( RetrieveFiltersForParameter( GetCmdletFilterParameterValueType.Complex, @"Id", @"Guid", @"Id", Id ) );
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"IsDeleted"))
            {
                // The string is boxed into a one-element object array because the filter builder
                // receives values as an array.
                filters.AddRange(RetrieveFiltersForParameter( GetCmdletFilterParameterValueType.Simple, @"IsDeleted", @"Boolean", @"IsDeleted", new object[] { IsDeleted } ));
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"Created"))
            {
                // DateTime kind: the raw strings are handed over, and parsing them is left to the
                // filter builder.
                filters.AddRange(RetrieveFiltersForParameter( GetCmdletFilterParameterValueType.DateTime, @"Created", @"DateTime", @"Created", Created ));
            }

            // The ascending and descending variants each add their own Order. Binding both, even
            // for the same property, adds two and is rejected by the single-sort check.
            if (MyInvocation.BoundParameters.ContainsKey(@"SortBy_Created_Ascending"))
            {
                orders.Add(new Order { PropertyName = @"Created", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"SortBy_Created_Descending"))
            {
                orders.Add(new Order { PropertyName = @"Created", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"Updated"))
            {
                filters.AddRange(RetrieveFiltersForParameter( GetCmdletFilterParameterValueType.DateTime, @"Updated", @"DateTime", @"Updated", Updated ));
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"SortBy_Updated_Ascending"))
            {
                orders.Add(new Order { PropertyName = @"Updated", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"SortBy_Updated_Descending"))
            {
                orders.Add(new Order { PropertyName = @"Updated", IsAscending = false });
            }
            
            if (MyInvocation.BoundParameters.ContainsKey(@"Version"))
            {
                // Version is reassigned with unwrapped values before use, as the other object[]
                // parameters are.
                Version = Version.Select( obj => obj is PSObject ? ( (PSObject)obj ).BaseObject : obj ).ToArray();
                filters.AddRange( RetrieveFiltersForParameter( GetCmdletFilterParameterValueType.Complex, @"Version", @"Int32", @"Version", Version ) );
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"SortBy_Version_Ascending"))
            {
                orders.Add(new Order { PropertyName = @"Version", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"SortBy_Version_Descending"))
            {
                orders.Add(new Order { PropertyName = @"Version", IsAscending = false });
            }
            
            if (MyInvocation.BoundParameters.ContainsKey(@"SystemUserId"))
            {
                SystemUserId = SystemUserId.Select( obj => obj is PSObject ? ( (PSObject)obj ).BaseObject : obj ).ToArray();
                filters.AddRange( RetrieveFiltersForParameter( GetCmdletFilterParameterValueType.Complex, @"SystemUserId", @"Guid", @"SystemUserId", SystemUserId ) );
            }
            
            if (MyInvocation.BoundParameters.ContainsKey(@"OrganizationId"))
            {
                OrganizationId = OrganizationId.Select( obj => obj is PSObject ? ( (PSObject)obj ).BaseObject : obj ).ToArray();
                filters.AddRange( RetrieveFiltersForParameter( GetCmdletFilterParameterValueType.Complex, @"OrganizationId", @"Guid", @"OrganizationId", OrganizationId ) );
            }
            
            if (MyInvocation.BoundParameters.ContainsKey(@"PrimaryDomain"))
            {
                PrimaryDomain = PrimaryDomain.Select( obj => obj is PSObject ? ( (PSObject)obj ).BaseObject : obj ).ToArray();
                filters.AddRange( RetrieveFiltersForParameter( GetCmdletFilterParameterValueType.Complex, @"PrimaryDomain", @"String", @"PrimaryDomain", PrimaryDomain ) );
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"SortBy_PrimaryDomain_Ascending"))
            {
                orders.Add(new Order { PropertyName = @"PrimaryDomain", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"SortBy_PrimaryDomain_Descending"))
            {
                orders.Add(new Order { PropertyName = @"PrimaryDomain", IsAscending = false });
            }
            
            if (MyInvocation.BoundParameters.ContainsKey(@"CompanyName"))
            {
                CompanyName = CompanyName.Select( obj => obj is PSObject ? ( (PSObject)obj ).BaseObject : obj ).ToArray();
                filters.AddRange( RetrieveFiltersForParameter( GetCmdletFilterParameterValueType.Complex, @"CompanyName", @"String", @"CompanyName", CompanyName ) );
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"SortBy_CompanyName_Ascending"))
            {
                orders.Add(new Order { PropertyName = @"CompanyName", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"SortBy_CompanyName_Descending"))
            {
                orders.Add(new Order { PropertyName = @"CompanyName", IsAscending = false });
            }
            
            if (MyInvocation.BoundParameters.ContainsKey(@"CountryName"))
            {
                CountryName = CountryName.Select( obj => obj is PSObject ? ( (PSObject)obj ).BaseObject : obj ).ToArray();
                filters.AddRange( RetrieveFiltersForParameter( GetCmdletFilterParameterValueType.Complex, @"CountryName", @"String", @"CountryName", CountryName ) );
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"SortBy_CountryName_Ascending"))
            {
                orders.Add(new Order { PropertyName = @"CountryName", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"SortBy_CountryName_Descending"))
            {
                orders.Add(new Order { PropertyName = @"CountryName", IsAscending = false });
            }
            
            if (MyInvocation.BoundParameters.ContainsKey(@"StateProvinceName"))
            {
                StateProvinceName = StateProvinceName.Select( obj => obj is PSObject ? ( (PSObject)obj ).BaseObject : obj ).ToArray();
                filters.AddRange( RetrieveFiltersForParameter( GetCmdletFilterParameterValueType.Complex, @"StateProvinceName", @"String", @"StateProvinceName", StateProvinceName ) );
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"SortBy_StateProvinceName_Ascending"))
            {
                orders.Add(new Order { PropertyName = @"StateProvinceName", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"SortBy_StateProvinceName_Descending"))
            {
                orders.Add(new Order { PropertyName = @"StateProvinceName", IsAscending = false });
            }
            
            if (MyInvocation.BoundParameters.ContainsKey(@"CityName"))
            {
                CityName = CityName.Select( obj => obj is PSObject ? ( (PSObject)obj ).BaseObject : obj ).ToArray();
                filters.AddRange( RetrieveFiltersForParameter( GetCmdletFilterParameterValueType.Complex, @"CityName", @"String", @"CityName", CityName ) );
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"SortBy_CityName_Ascending"))
            {
                orders.Add(new Order { PropertyName = @"CityName", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"SortBy_CityName_Descending"))
            {
                orders.Add(new Order { PropertyName = @"CityName", IsAscending = false });
            }
            
            if (MyInvocation.BoundParameters.ContainsKey(@"IndustryType"))
            {
                // For the Enum kind, the type argument is an assembly-qualified enum name; Simple
                // and Complex filters use names like Guid or String instead.
                filters.AddRange(RetrieveFiltersForParameter( GetCmdletFilterParameterValueType.Enum, @"IndustryType", @"ManagementProxy.ManagementService.Industries, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", @"IndustryType", IndustryType ));
            }
            
            if (MyInvocation.BoundParameters.ContainsKey(@"CompanySizeBucket"))
            {
                filters.AddRange(RetrieveFiltersForParameter( GetCmdletFilterParameterValueType.Enum, @"CompanySizeBucket", @"ManagementProxy.ManagementService.CustomerSizeRange, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", @"CompanySizeBucket", CompanySizeBucket ));
            }
            
            if (MyInvocation.BoundParameters.ContainsKey(@"ShortId"))
            {
                ShortId = ShortId.Select( obj => obj is PSObject ? ( (PSObject)obj ).BaseObject : obj ).ToArray();
                filters.AddRange( RetrieveFiltersForParameter( GetCmdletFilterParameterValueType.Complex, @"ShortId", @"String", @"ShortId", ShortId ) );
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"SortBy_ShortId_Ascending"))
            {
                orders.Add(new Order { PropertyName = @"ShortId", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"SortBy_ShortId_Descending"))
            {
                orders.Add(new Order { PropertyName = @"ShortId", IsAscending = false });
            }
            
            if (MyInvocation.BoundParameters.ContainsKey(@"IsArchived"))
            {
                filters.AddRange(RetrieveFiltersForParameter( GetCmdletFilterParameterValueType.Simple, @"IsArchived", @"Boolean", @"IsArchived", new object[] { IsArchived } ));
            }
            
            if (MyInvocation.BoundParameters.ContainsKey(@"CustomerSubscriptionRenewalPolicy"))
            {
                filters.AddRange(RetrieveFiltersForParameter( GetCmdletFilterParameterValueType.Enum, @"CustomerSubscriptionRenewalPolicy", @"ManagementProxy.ManagementService.CustomerSubscriptionRenewalPolicy, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", @"CustomerSubscriptionRenewalPolicy", CustomerSubscriptionRenewalPolicy ));
            }
            
            if (MyInvocation.BoundParameters.ContainsKey(@"LastAccessed"))
            {
                // Date filter on LastAccessed, passed through without unwrapping like Created and
                // Updated.
                filters.AddRange(RetrieveFiltersForParameter( GetCmdletFilterParameterValueType.DateTime, @"LastAccessed", @"DateTime", @"LastAccessed", LastAccessed ));
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"SortBy_LastAccessed_Ascending"))
            {
                orders.Add(new Order { PropertyName = @"LastAccessed", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"SortBy_LastAccessed_Descending"))
            {
                orders.Add(new Order { PropertyName = @"LastAccessed", IsAscending = false });
            }
            
            if (MyInvocation.BoundParameters.ContainsKey(@"IsDefaultCustomer"))
            {
                // Default-customer flag, sent through the one-element-array Simple Boolean path.
                filters.AddRange(RetrieveFiltersForParameter( GetCmdletFilterParameterValueType.Simple, @"IsDefaultCustomer", @"Boolean", @"IsDefaultCustomer", new object[] { IsDefaultCustomer } ));
            }
            
            if (MyInvocation.BoundParameters.ContainsKey(@"IsDemoCustomer"))
            {
                filters.AddRange(RetrieveFiltersForParameter( GetCmdletFilterParameterValueType.Simple, @"IsDemoCustomer", @"Boolean", @"IsDemoCustomer", new object[] { IsDemoCustomer } ));
            }
            
            if (MyInvocation.BoundParameters.ContainsKey(@"WorkgroupId"))
            {
                WorkgroupId = WorkgroupId.Select( obj => obj is PSObject ? ( (PSObject)obj ).BaseObject : obj ).ToArray();
                filters.AddRange( RetrieveFiltersForParameter( GetCmdletFilterParameterValueType.Complex, @"WorkgroupId", @"Guid", @"WorkgroupId", WorkgroupId ) );
            }

            #region Property to other Entities Hard Coded Filters

            // Join filters. The list names the related entity and its property, the next argument
            // is the value type, Customer is the root entity, and the key table tells the helper
            // how the two entities link. Results go into joinFilters through the ref argument.
            if (MyInvocation.BoundParameters.ContainsKey(@"ProjectStatsCreated"))
            {
                ProcessFilterParameterForJoin(new List<string> { @"ProjectStats", @"Created" }, @"DateTime", @"Customer", entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, ProjectStatsCreated);
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"ProjectStatsUpdated"))
            {
                ProcessFilterParameterForJoin(new List<string> { @"ProjectStats", @"Updated" }, @"DateTime", @"Customer", entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, ProjectStatsUpdated);
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"ProjectStatsSystemUserId"))
            {
                // Object[] join values are unwrapped from PSObject exactly like the direct filters
                // before they are handed on.
                ProjectStatsSystemUserId = ProjectStatsSystemUserId.Select( obj => obj is PSObject ? ( (PSObject)obj ).BaseObject : obj ).ToArray();
                ProcessFilterParameterForJoin(new List<string> { @"ProjectStats", @"SystemUserId" }, @"Guid", @"Customer", entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, ProjectStatsSystemUserId);
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"ProjectStatsOrganizationId"))
            {
                ProjectStatsOrganizationId = ProjectStatsOrganizationId.Select( obj => obj is PSObject ? ( (PSObject)obj ).BaseObject : obj ).ToArray();
                ProcessFilterParameterForJoin(new List<string> { @"ProjectStats", @"OrganizationId" }, @"Guid", @"Customer", entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, ProjectStatsOrganizationId);
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"ProjectStatsName"))
            {
                ProjectStatsName = ProjectStatsName.Select( obj => obj is PSObject ? ( (PSObject)obj ).BaseObject : obj ).ToArray();
                ProcessFilterParameterForJoin(new List<string> { @"ProjectStats", @"Name" }, @"String", @"Customer", entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, ProjectStatsName);
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"ProjectStatsStatus"))
            {
                // Only the two enum-typed join calls, this one and
                // ProjectStatsApplicationServiceType, pass true as the sixth argument together
                // with an assembly-qualified enum name. Every other join call passes false and a
                // primitive type name.
                ProcessFilterParameterForJoin(new List<string> { @"ProjectStats", @"Status" }, "ManagementProxy.ManagementService.ProjectStatus, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", @"Customer", entityToOtherEntityKeyDictionary, ref joinFilters, null, true, null, ProjectStatsStatus);
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"ProjectStatsApplicationServiceId"))
            {
                ProjectStatsApplicationServiceId = ProjectStatsApplicationServiceId.Select( obj => obj is PSObject ? ( (PSObject)obj ).BaseObject : obj ).ToArray();
                ProcessFilterParameterForJoin(new List<string> { @"ProjectStats", @"ApplicationServiceId" }, @"Guid", @"Customer", entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, ProjectStatsApplicationServiceId);
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"ProjectStatsIsNotGenerated"))
            {
                // The single boolean string is wrapped in a one-element string array, matching how
                // the array-valued join parameters are passed.
                ProcessFilterParameterForJoin(new List<string> { @"ProjectStats", @"IsNotGenerated" }, @"Boolean", @"Customer", entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, new string[] { ProjectStatsIsNotGenerated });
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"ProjectStatsApplicationServiceType"))
            {
                ProcessFilterParameterForJoin(new List<string> { @"ProjectStats", @"ApplicationServiceType" }, "ManagementProxy.ManagementService.ProductType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", @"Customer", entityToOtherEntityKeyDictionary, ref joinFilters, null, true, null, ProjectStatsApplicationServiceType);
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"ProjectStatsExternalProjectId"))
            {
                ProjectStatsExternalProjectId = ProjectStatsExternalProjectId.Select( obj => obj is PSObject ? ( (PSObject)obj ).BaseObject : obj ).ToArray();
                ProcessFilterParameterForJoin(new List<string> { @"ProjectStats", @"ExternalProjectId" }, @"Guid", @"Customer", entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, ProjectStatsExternalProjectId);
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"ProjectStatsOfferingInstanceId"))
            {
                ProjectStatsOfferingInstanceId = ProjectStatsOfferingInstanceId.Select( obj => obj is PSObject ? ( (PSObject)obj ).BaseObject : obj ).ToArray();
                ProcessFilterParameterForJoin(new List<string> { @"ProjectStats", @"OfferingInstanceId" }, @"Guid", @"Customer", entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, ProjectStatsOfferingInstanceId);
            }

            // All ExtendedProperty filters go into the same joinFilters dictionary as any
            // ProjectStats filters. Using both groups can therefore produce joins to both related
            // entities in one request.
            if (MyInvocation.BoundParameters.ContainsKey(@"ExtendedPropertyCreated"))
            {
                ProcessFilterParameterForJoin(new List<string> { @"ExtendedProperty", @"Created" }, @"DateTime", @"Customer", entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, ExtendedPropertyCreated);
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"ExtendedPropertyUpdated"))
            {
                ProcessFilterParameterForJoin(new List<string> { @"ExtendedProperty", @"Updated" }, @"DateTime", @"Customer", entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, ExtendedPropertyUpdated);
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"ExtendedPropertySystemUserId"))
            {
                ExtendedPropertySystemUserId = ExtendedPropertySystemUserId.Select( obj => obj is PSObject ? ( (PSObject)obj ).BaseObject : obj ).ToArray();
                ProcessFilterParameterForJoin(new List<string> { @"ExtendedProperty", @"SystemUserId" }, @"Guid", @"Customer", entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, ExtendedPropertySystemUserId);
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"ExtendedPropertyReferenceEntityType"))
            {
                ExtendedPropertyReferenceEntityType = ExtendedPropertyReferenceEntityType.Select( obj => obj is PSObject ? ( (PSObject)obj ).BaseObject : obj ).ToArray();
                ProcessFilterParameterForJoin(new List<string> { @"ExtendedProperty", @"ReferenceEntityType" }, @"String", @"Customer", entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, ExtendedPropertyReferenceEntityType);
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"ExtendedPropertyReferenceEntityId"))
            {
                ExtendedPropertyReferenceEntityId = ExtendedPropertyReferenceEntityId.Select( obj => obj is PSObject ? ( (PSObject)obj ).BaseObject : obj ).ToArray();
                ProcessFilterParameterForJoin(new List<string> { @"ExtendedProperty", @"ReferenceEntityId" }, @"Guid", @"Customer", entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, ExtendedPropertyReferenceEntityId);
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"ExtendedPropertyName"))
            {
                ExtendedPropertyName = ExtendedPropertyName.Select( obj => obj is PSObject ? ( (PSObject)obj ).BaseObject : obj ).ToArray();
                ProcessFilterParameterForJoin(new List<string> { @"ExtendedProperty", @"Name" }, @"String", @"Customer", entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, ExtendedPropertyName);
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"ExtendedPropertyIsEncrypted"))
            {
                ProcessFilterParameterForJoin(new List<string> { @"ExtendedProperty", @"IsEncrypted" }, @"Boolean", @"Customer", entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, new string[] { ExtendedPropertyIsEncrypted });
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"ExtendedPropertyWorkgroupOrganizationId"))
            {
                ExtendedPropertyWorkgroupOrganizationId = ExtendedPropertyWorkgroupOrganizationId.Select( obj => obj is PSObject ? ( (PSObject)obj ).BaseObject : obj ).ToArray();
                ProcessFilterParameterForJoin(new List<string> { @"ExtendedProperty", @"WorkgroupOrganizationId" }, @"Guid", @"Customer", entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, ExtendedPropertyWorkgroupOrganizationId);
            }
            #endregion
            #endregion

            #region Only one SortBy_ parameter can be specified

            // Checked only after all filters are built. Two sort switches give Count 2, for
            // example Created ascending plus CompanyName descending, or ascending and descending
            // on the same property. The cmdlet is then aborted with a general Exception.
            if (orders.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            #endregion

            #region Add query conditions for the filters

            // The request ticket comes from GetNonScopedTicket, while the organization check below
            // reads the cmdlet's Ticket member.
            RetrieveRequest request = new RetrieveRequest
            {
                Ticket = GetNonScopedTicket(),
            };

            // When Ticket.OrganizationId is anything other than Guid.Empty, an Equal filter on
            // OrganizationId is added. It sits beside any OrganizationId filter the caller
            // supplied, and both must hold.
            if( Guid.Empty != Ticket.OrganizationId )
            {
                filters.Add( new Filter() { PropertyName = @"OrganizationId", ComparisonOperator = ComparisonOperator.Equal, Value = Ticket.OrganizationId } );
            }
            
            // The entity name is taken from the proxy type's Name, so it matches the Customer type
            // later given to the retrieval helper.
            request.EntityName = typeof(ManagementProxy.ManagementService.Customer).Name;
            // First request window: with the defaults, Offset is 0 and Count is 100.
            request.Offset = PageOffset;
            request.Count = PageSize;
            var condition = new Condition();
            // AND semantics: every filter must match. For example, -CompanyName together with
            // -CountryName narrows the result rather than widening it.
            condition.IsOrCondition = false;
            condition.Filters = filters.ToArray();
            request.Condition = condition;
            // One inner Join per joinFilters entry. Because the join is inner, customers with no
            // matching related row are left out.
            foreach( var kvp in joinFilters )
            {
                Tuple<String, String> joinEntityNameTuple = kvp.Key;
                String otherEntityName;
                String otherEntityAlias = null;

                // Resolves the related-entity name. ActiveSubscription is found in the alias
                // table, giving OtherEntityName Subscription and OtherEntityAlias
                // ActiveSubscription. ProjectStats is not found, giving OtherEntityName
                // ProjectStats and a null alias.
                if (entityAliasToEntityNameDictionary.TryGetValue(joinEntityNameTuple.Item2, out otherEntityName))
                {
                    otherEntityAlias = joinEntityNameTuple.Item2;
                }
                else
                {
                    otherEntityName = joinEntityNameTuple.Item2;
                }

                // The join carries only the filters collected for that entity. No key columns are
                // set on the Join here.
                joins.Add(new Join()
                {
                    Type = JoinType.Inner,
                    OtherEntityName = otherEntityName,
                    OtherEntityAlias = otherEntityAlias,
                    Condition = new Condition()
                    {
                        Filters = kvp.Value.ToArray()
                    }
                });
            }
            // The arrays are assigned even when empty, so a call without join or sort parameters
            // sends empty Joins and Orders arrays.
            request.Joins = joins.ToArray();
            request.Orders = orders.ToArray();

            // With any join present, the results are made distinct. An inner join to ProjectStats
            // or ExtendedProperty can match one customer through several related rows.
            if( Utils.HasData( request.Joins ) )
            {
                request.ApplyDistinct = true;
            }

            #endregion

            #region Retrieve entities

            // The retrieval helper receives the request, a factory that builds a CustomerDTO from
            // each Customer and its extended properties, the all-results flag, the page size and
            // the unmask flag. Writing output and any requests beyond the first window happen
            // inside it, since nothing after this call emits results.
            RetrieveEntitiesWithExtendedProperties<ManagementProxy.ManagementService.Customer, WelsaDex.PowerShell.DTOs.BT.CustomerDTO>(request, (entity, extendedProperties) => new WelsaDex.PowerShell.DTOs.BT.CustomerDTO(entity, extendedProperties), (bool)RetrieveAll, PageSize, ShouldUnmaskProperties);
            #endregion
        }
    }
}
