/*
 * Turns the parameters a caller binds on a PowerShell command line into one paged retrieve request
 * for CustomerDeviceUser records. It hands that request to the inherited RetrieveEntities along
 * with a lambda that wraps each returned entity in a CustomerDeviceUserDTO. InternalProcess checks
 * MyInvocation.BoundParameters for each filter parameter in a fixed order, appending the Filter
 * objects that RetrieveFiltersForParameter returns, and each bound SortBy_ switch appends one
 * Order. More than one Order stops the run with an exception before any request is built. The
 * filters, a join list built from the joinFilters map and the alias dictionary, the single Order
 * and the paging values are then placed on the RetrieveRequest, with per-call state kept in locals
 * and the two dictionaries held as instance fields.
 */
using ObteNix;
using ManagementProxy.ManagementService;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Registers the cmdlet as Get-BT_CustomerDeviceUser, since PowerShell joins the verb
    /// VerbsCommon.Get to the noun with a hyphen. Every public field below is an optional
    /// parameter, so a call with none of them bound still runs. It sends a request with no filters
    /// and no order, at offset PageOffset and count PageSize, which are 0 and 100 with the
    /// defaults.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BT_CustomerDeviceUser")]
    [Description(@"Represents an association between a CustomerEndUser and a CustomerDevice in MSPC.
            A CustomerEndUser can use multiple CustomerDevices
            and a CustomerDevice can be used by multiple CustomerEndUsers.")]
    public class GetBTCustomerDeviceUser : BTBaseCmdLet
    {
        /// <summary>
        /// Page size value, indicates the max amount of entities retrieved in one request.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
        public int PageSize = 100;

        /// <summary>
        /// Page offset value.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
        public int PageOffset = 0;

        /// <summary>
        /// Retrieve all results.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
        public SwitchParameter RetrieveAll = false;

        /// <summary>
        /// Whether passwords are unmasked.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
        public bool ShouldUnmaskProperties = false;
    
/// <summary>
/// Either alias binds to this field, and PowerShell records the value in BoundParameters under the
/// parameter name Id, not under the alias, so the ContainsKey check in InternalProcess finds it
/// whichever name the caller typed. The type is object[] so a single value or a list binds.
/// InternalProcess then replaces any PSObject wrapper with its BaseObject and passes the array on
/// with value kind SimpleValueOrArray and type name Guid.
/// </summary>
[Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
    [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
    public object[] Id;

    /// <summary>
    /// Typed as string rather than bool, so the text the caller gives is not parsed in this class.
    /// InternalProcess wraps it in a one-element array and passes it with value kind SimpleValue
    /// and type name Boolean. The other boolean-style filters below follow the same pattern.
    /// </summary>
    [Alias("FilterBy_Boolean_IsDeleted")]
    [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
    public string IsDeleted;

    /// <summary>
    /// Each string is passed unparsed with value kind RangeArray and type name DateTime. This class
    /// does not check how many entries are given or whether they are valid dates.
    /// </summary>
    [Alias("FilterBy_DateTime_Created")]
    [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
    public string[] Created;
    
    /// <summary>
    /// Only presence in BoundParameters is tested, so the switch's own value is never read: passing
    /// -SortBy_Created_Ascending:$false still adds an ascending Order on Created.
    /// </summary>
    [Parameter(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
    public SwitchParameter SortBy_Created_Ascending;

    /// <summary>
    /// Binding this together with SortBy_Created_Ascending, or with any other SortBy_ switch,
    /// yields two Orders, and InternalProcess throws before any request is sent.
    /// </summary>
    [Parameter(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
    public SwitchParameter SortBy_Created_Descending;
    
    /// <summary>
    /// Same handling as Created: passed as a RangeArray of unparsed strings with type name DateTime
    /// against the Updated property.
    /// </summary>
    [Alias("FilterBy_DateTime_Updated")]
    [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
    public string[] Updated;
    
    [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
    public SwitchParameter SortBy_Updated_Ascending;

    [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
    public SwitchParameter SortBy_Updated_Descending;
    
/// <summary>
/// Passed with type name Int32 after PSObject unwrapping, but the elements themselves are not
/// converted in this class. A string such as "3" therefore reaches RetrieveFiltersForParameter
/// still as a string.
/// </summary>
[Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
    [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
    public object[] Version;
    
    [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
    public SwitchParameter SortBy_Version_Ascending;

    [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
    public SwitchParameter SortBy_Version_Descending;
    
/// <summary>
/// SystemUserId, OrganizationId, EndUserId and DeviceId all take the same route as Id. Each is
/// unwrapped and then sent as SimpleValueOrArray with type name Guid against a property of the same
/// name.
/// </summary>
[Alias("FilterBy_Guid_SystemUserId", "FilterBy_Guid_SystemUserId_IN")]
    [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
    public object[] SystemUserId;
    
[Alias("FilterBy_Guid_OrganizationId", "FilterBy_Guid_OrganizationId_IN")]
    [Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
    public object[] OrganizationId;
    
[Alias("FilterBy_Guid_EndUserId", "FilterBy_Guid_EndUserId_IN")]
    [Parameter(Mandatory = false, HelpMessage = @"ID of the user using this device.
            Can be empty if this user data is common to all Users using this Device.", DontShow = false)]
    public object[] EndUserId;
    
[Alias("FilterBy_Guid_DeviceId", "FilterBy_Guid_DeviceId_IN")]
    [Parameter(Mandatory = false, HelpMessage = "ID of the device used by the user above.", DontShow = false)]
    public object[] DeviceId;
    
[Alias("FilterBy_Boolean_IsPrimaryUser")]
    [Parameter(Mandatory = false, HelpMessage = "Is primary user.", DontShow = false)]
    public string IsPrimaryUser;
    
[Alias("FilterBy_Boolean_IsOfficeReadyForWebApps")]
    [Parameter(Mandatory = false, HelpMessage = "Is office ready for web apps.", DontShow = false)]
    public string IsOfficeReadyForWebApps;
    
[Alias("FilterBy_Boolean_IsOfficeReadyForClients")]
    [Parameter(Mandatory = false, HelpMessage = "Is office ready for clients.", DontShow = false)]
    public string IsOfficeReadyForClients;
    
[Alias("FilterBy_Boolean_IsOfficeCompatible")]
    [Parameter(Mandatory = false, HelpMessage = "Is office compatible.", DontShow = false)]
    public string IsOfficeCompatible;
    
[Alias("FilterBy_Boolean_IsOfficeProPlusReady")]
    [Parameter(Mandatory = false, HelpMessage = "Is office pro plus ready.", DontShow = false)]
    public string IsOfficeProPlusReady;
    
/// <summary>
/// The four compatibility-level fields are string arrays passed with value kind PlainArray. Their
/// type name is the assembly-qualified name of ManagementProxy.ManagementService.Compatibility.
/// This cmdlet offers no SortBy_ switches for them, so results cannot be ordered by these
/// properties here.
/// </summary>
[Alias("FilterBy_OfficeForWebAppsCompatibilityLevel")]
    [Parameter(Mandatory = false, HelpMessage = "Filter by OfficeForWebAppsCompatibilityLevel.", DontShow = false)]
    public string[] OfficeForWebAppsCompatibilityLevel;
    
[Alias("FilterBy_OfficeForClientsCompatibilityLevel")]
    [Parameter(Mandatory = false, HelpMessage = "Filter by OfficeForClientsCompatibilityLevel.", DontShow = false)]
    public string[] OfficeForClientsCompatibilityLevel;
    
[Alias("FilterBy_OfficeCompatibilityLevel")]
    [Parameter(Mandatory = false, HelpMessage = "Filter by OfficeCompatibilityLevel.", DontShow = false)]
    public string[] OfficeCompatibilityLevel;
    
[Alias("FilterBy_OfficeProPlusCompatibilityLevel")]
    [Parameter(Mandatory = false, HelpMessage = "Filter by OfficeProPlusCompatibilityLevel.", DontShow = false)]
    public string[] OfficeProPlusCompatibilityLevel;
    
/// <summary>
/// The Office, browser, time zone and agent text fields are object arrays sent with type name
/// String and value kind SimpleValueOrArray. Each is paired with an ascending and a descending sort
/// switch.
/// </summary>
[Alias("FilterBy_String_OfficeVersions", "FilterBy_String_OfficeVersions_IN")]
    [Parameter(Mandatory = false, HelpMessage = "Office versions.", DontShow = false)]
    public object[] OfficeVersions;
    
    [Parameter(Mandatory = false, HelpMessage = "Sort by OfficeVersions.", DontShow = false)]
    public SwitchParameter SortBy_OfficeVersions_Ascending;

    /// <summary>
    /// Like every descending switch, this adds an Order with IsAscending false for the same
    /// property name its ascending twin uses.
    /// </summary>
    [Parameter(Mandatory = false, HelpMessage = "Sort by OfficeVersions.", DontShow = false)]
    public SwitchParameter SortBy_OfficeVersions_Descending;
    
[Alias("FilterBy_String_InternetExplorerVersion", "FilterBy_String_InternetExplorerVersion_IN")]
    [Parameter(Mandatory = false, HelpMessage = "Microsoft Internet Explorer version.", DontShow = false)]
    public object[] InternetExplorerVersion;
    
    [Parameter(Mandatory = false, HelpMessage = "Sort by InternetExplorerVersion.", DontShow = false)]
    public SwitchParameter SortBy_InternetExplorerVersion_Ascending;

    [Parameter(Mandatory = false, HelpMessage = "Sort by InternetExplorerVersion.", DontShow = false)]
    public SwitchParameter SortBy_InternetExplorerVersion_Descending;
    
[Alias("FilterBy_String_EdgeVersion", "FilterBy_String_EdgeVersion_IN")]
    [Parameter(Mandatory = false, HelpMessage = "Microsoft Edge version.", DontShow = false)]
    public object[] EdgeVersion;
    
    [Parameter(Mandatory = false, HelpMessage = "Sort by EdgeVersion.", DontShow = false)]
    public SwitchParameter SortBy_EdgeVersion_Ascending;

    [Parameter(Mandatory = false, HelpMessage = "Sort by EdgeVersion.", DontShow = false)]
    public SwitchParameter SortBy_EdgeVersion_Descending;
    
[Alias("FilterBy_String_ChromeVersion", "FilterBy_String_ChromeVersion_IN")]
    [Parameter(Mandatory = false, HelpMessage = "Google Chrome version.", DontShow = false)]
    public object[] ChromeVersion;
    
    [Parameter(Mandatory = false, HelpMessage = "Sort by ChromeVersion.", DontShow = false)]
    public SwitchParameter SortBy_ChromeVersion_Ascending;

    [Parameter(Mandatory = false, HelpMessage = "Sort by ChromeVersion.", DontShow = false)]
    public SwitchParameter SortBy_ChromeVersion_Descending;
    
[Alias("FilterBy_String_FirefoxVersion", "FilterBy_String_FirefoxVersion_IN")]
    [Parameter(Mandatory = false, HelpMessage = "Mozilla Firefox version.", DontShow = false)]
    public object[] FirefoxVersion;
    
    [Parameter(Mandatory = false, HelpMessage = "Sort by FirefoxVersion.", DontShow = false)]
    public SwitchParameter SortBy_FirefoxVersion_Ascending;

    [Parameter(Mandatory = false, HelpMessage = "Sort by FirefoxVersion.", DontShow = false)]
    public SwitchParameter SortBy_FirefoxVersion_Descending;
    
    /// <summary>
    /// Date filters like this one are string arrays, so they need no PSObject unwrap step. They are
    /// passed as RangeArray with type name DateTime.
    /// </summary>
    [Alias("FilterBy_DateTime_LastLogonDate")]
    [Parameter(Mandatory = false, HelpMessage = "Last logon date.", DontShow = false)]
    public string[] LastLogonDate;
    
    [Parameter(Mandatory = false, HelpMessage = "Sort by LastLogonDate.", DontShow = false)]
    public SwitchParameter SortBy_LastLogonDate_Ascending;

    [Parameter(Mandatory = false, HelpMessage = "Sort by LastLogonDate.", DontShow = false)]
    public SwitchParameter SortBy_LastLogonDate_Descending;
    
[Alias("FilterBy_String_TimeZone", "FilterBy_String_TimeZone_IN")]
    [Parameter(Mandatory = false, HelpMessage = "Time zone.", DontShow = false)]
    public object[] TimeZone;
    
    [Parameter(Mandatory = false, HelpMessage = "Sort by TimeZone.", DontShow = false)]
    public SwitchParameter SortBy_TimeZone_Ascending;

    [Parameter(Mandatory = false, HelpMessage = "Sort by TimeZone.", DontShow = false)]
    public SwitchParameter SortBy_TimeZone_Descending;
    
/// <summary>
/// Passed as PlainArray with the assembly-qualified name of
/// ManagementProxy.ManagementService.AgentStatus as type name. The strings are not validated
/// against that type in this class, and no sort switch exists for this field.
/// </summary>
[Alias("FilterBy_AgentStatus")]
    [Parameter(Mandatory = false, HelpMessage = "Filter by AgentStatus.", DontShow = false)]
    public string[] AgentStatus;

    /// <summary>
    /// Unlike AgentStatus, this is an object array handled as String with SimpleValueOrArray, and
    /// it has its own pair of sort switches.
    /// </summary>
    [Alias("FilterBy_String_AgentStatusMessage", "FilterBy_String_AgentStatusMessage_IN")]
    [Parameter(Mandatory = false, HelpMessage = "Detailed information about the current agent status.", DontShow = false)]
    public object[] AgentStatusMessage;
    
    [Parameter(Mandatory = false, HelpMessage = "Sort by AgentStatusMessage.", DontShow = false)]
    public SwitchParameter SortBy_AgentStatusMessage_Ascending;

    [Parameter(Mandatory = false, HelpMessage = "Sort by AgentStatusMessage.", DontShow = false)]
    public SwitchParameter SortBy_AgentStatusMessage_Descending;
    
[Alias("FilterBy_String_AgentVersion", "FilterBy_String_AgentVersion_IN")]
    [Parameter(Mandatory = false, HelpMessage = "Agent version.", DontShow = false)]
    public object[] AgentVersion;
    
    [Parameter(Mandatory = false, HelpMessage = "Sort by AgentVersion.", DontShow = false)]
    public SwitchParameter SortBy_AgentVersion_Ascending;

    [Parameter(Mandatory = false, HelpMessage = "Sort by AgentVersion.", DontShow = false)]
    public SwitchParameter SortBy_AgentVersion_Descending;
    
    [Alias("FilterBy_DateTime_LastAgentHeartbeatDate")]
    [Parameter(Mandatory = false, HelpMessage = "Last heartbeat date of the agent.", DontShow = false)]
    public string[] LastAgentHeartbeatDate;
    
    [Parameter(Mandatory = false, HelpMessage = "Sort by LastAgentHeartbeatDate.", DontShow = false)]
    public SwitchParameter SortBy_LastAgentHeartbeatDate_Ascending;

    [Parameter(Mandatory = false, HelpMessage = "Sort by LastAgentHeartbeatDate.", DontShow = false)]
    public SwitchParameter SortBy_LastAgentHeartbeatDate_Descending;
    
    [Alias("FilterBy_DateTime_LastInventoryDate")]
    [Parameter(Mandatory = false, HelpMessage = "Date of the last inventory ran on this device for this user.", DontShow = false)]
    public string[] LastInventoryDate;
    
    [Parameter(Mandatory = false, HelpMessage = "Sort by LastInventoryDate.", DontShow = false)]
    public SwitchParameter SortBy_LastInventoryDate_Ascending;

    [Parameter(Mandatory = false, HelpMessage = "Sort by LastInventoryDate.", DontShow = false)]
    public SwitchParameter SortBy_LastInventoryDate_Descending;
    
/// <summary>
/// The last filter field, handled like AgentStatus but with the assembly-qualified name of
/// ManagementProxy.ManagementService.AgentRunningMode as its type name.
/// </summary>
[Alias("FilterBy_RunningMode")]
    [Parameter(Mandatory = false, HelpMessage = "Filter by RunningMode.", DontShow = false)]
    public string[] RunningMode;

		/// <summary>
		/// Lookup table of entity pairs. Each key holds two entity names and each value holds two
		/// property names in the same order. For example, (CustomerEndUser, CustomerDeviceUser)
		/// maps to (Id, EndUserId), and (OrganizationMember, Workgroup) maps to (OrganizationId,
		/// WorkgroupOrganizationId). Some second names in the keys, such as ActiveSubscription and
		/// AssignedToUser, appear in entityAliasToEntityNameDictionary as aliases.
		/// </summary>
		private Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>>()
        {
	{ new Tuple<string, string>("Customer", "ProjectStats"), new Tuple<string, string>("OrganizationId", "OrganizationId")},	{ new Tuple<string, string>("Customer", "ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId")},	{ new Tuple<string, string>("CustomerDevice", "CustomerDeviceUser"), new Tuple<string, string>("Id", "DeviceId")},	{ new Tuple<string, string>("CustomerDevice", "CustomerDeviceUserModule"), new Tuple<string, string>("Id", "DeviceId")},	{ new Tuple<string, string>("CustomerDevice", "ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId")},	{ new Tuple<string, string>("CustomerEndUser", "CustomerDeviceUser"), new Tuple<string, string>("Id", "EndUserId")},	{ new Tuple<string, string>("CustomerEndUser", "CustomerDeviceUserModule"), new Tuple<string, string>("Id", "EndUserId")},	{ new Tuple<string, string>("CustomerEndUser", "Customer"), new Tuple<string, string>("OrganizationId", "OrganizationId")},	{ new Tuple<string, string>("CustomerEndUser", "ActiveSubscription"), new Tuple<string, string>("ActiveSubscriptionId", "Id")},	{ new Tuple<string, string>("CustomerEndUser", "ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId")},	{ new Tuple<string, string>("CustomerEndUser", "Subscription"), new Tuple<string, string>("Id", "ReferenceEntityId")},	{ new Tuple<string, string>("CustomerGroup", "ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId")},	{ new Tuple<string, string>("CustomerResource", "ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId")},	{ new Tuple<string, string>("Endpoint", "ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId")},	{ new Tuple<string, string>("OfferingInstance", "AssignedToUser"), new Tuple<string, string>("AssignedToUserId", "Id")},	{ new Tuple<string, string>("OfferingInstance", "OfferingMetadata"), new Tuple<string, string>("OfferingMetadataId", "Id")},	{ new Tuple<string, string>("OfferingInstance", "Customer"), new Tuple<string, string>("OrganizationId", "OrganizationId")},	{ new Tuple<string, string>("OrganizationMember", "SystemUser"), new Tuple<string, string>("SystemUserId", "Id")},	{ new Tuple<string, string>("OrganizationMember", "Workgroup"), new Tuple<string, string>("OrganizationId", "WorkgroupOrganizationId")},	{ new Tuple<string, string>("TeamMembership", "SystemUser"), new Tuple<string, string>("SystemUserId", "Id")},	{ new Tuple<string, string>("Workgroup", "Customer"), new Tuple<string, string>("Id", "WorkgroupId")},};
        /// <summary>
        /// Maps an alias used as the second name of a join key to a real entity name:
        /// ActiveSubscription resolves to Subscription, and AssignedToUser resolves to SystemUser.
        /// The join loop in InternalProcess uses it to decide whether a join gets an
        /// OtherEntityAlias; a name absent from this map is used directly as the entity name with
        /// no alias.
        /// </summary>
        private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>()
        {
                {"ActiveSubscription", "Subscription"},
                {"AssignedToUser", "SystemUser"},
        };

        /// <summary>
        /// Builds and sends one retrieve request, in this order: collect filters and orders, reject
        /// more than one order, fill in paging and the filter condition, add joins, set orders and
        /// distinct, then call RetrieveEntities. Checking BoundParameters rather than field values
        /// means unbound parameters never become filters. For example, an unbound IsDeleted adds
        /// nothing, rather than adding a filter on null.
        /// </summary>
        protected override void InternalProcess()
        {
			// Filters accumulate in the order the checks below appear, not the order the caller
			// typed the parameters, and all of them end up in one Condition.
			var filters = new List<Filter>();
            // Receives one Order per bound SortBy_ switch; at most one survives the count check
            // further down.
            var orders = new List<Order>();
            var joins = new List<Join>();
            // Keyed by a pair of entity names, with the filters for that join as the value; each
            // entry becomes one inner Join in the loop near the end.
            var joinFilters = new Dictionary<Tuple<string, string>, List<Filter>>();

			// ContainsKey is true only when the caller bound the parameter, by name or by alias,
			// so the field's default of null is never turned into a filter.
			if (MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Values bound from PowerShell can arrive wrapped in PSObject, and replacing each
                // wrapper with its BaseObject passes the raw value on. Elements that are not
                // wrapped, null included, pass through unchanged, and the field itself is
                // overwritten with the unwrapped array.
                Id = Id.Select(obj => (obj is PSObject ? ((PSObject)obj).BaseObject : obj)).ToArray();
				// The arguments are value kind, parameter name, type name, entity property name
				// and the values. Here the parameter and property names coincide, as they do for
				// every filter in this method.
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SimpleValueOrArray, "Id", "Guid", "Id", Id));
            }
			
			if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
				// The string is wrapped in a one-element array because the call takes an array. It
				// is paired with kind SimpleValue, unlike the SimpleValueOrArray used for the
				// object[] fields.
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SimpleValue, "IsDeleted", "Boolean", "IsDeleted", new[] { IsDeleted }));
			}
			
			if (MyInvocation.BoundParameters.ContainsKey("Created"))
            {
				// Created is handed over exactly as the caller typed it, with kind RangeArray and
				// type name DateTime; no date parsing or count check happens in this method.
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.RangeArray, "Created", "DateTime", "Created", Created));
			}
			
            // Each sort switch adds its own Order, and the ascending and descending checks are
            // independent. Binding both for Created therefore adds two Orders and triggers the
            // exception below.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Ascending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = "Created",
                    IsAscending = true
                });
            }
            
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = "Created",
                    IsAscending = false
                });
            }
        
			if (MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.RangeArray, "Updated", "DateTime", "Updated", Updated));
			}
			
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Ascending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = "Updated",
                    IsAscending = true
                });
            }
            
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = "Updated",
                    IsAscending = false
                });
            }
        
			if (MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                // Version uses the Int32 type name, but unwrapping only strips PSObject wrappers
                // and does no numeric conversion, so elements keep whatever type they were bound
                // with.
                Version = Version.Select(obj => (obj is PSObject ? ((PSObject)obj).BaseObject : obj)).ToArray();
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SimpleValueOrArray, "Version", "Int32", "Version", Version));
            }
			
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = "Version",
                    IsAscending = true
                });
            }
            
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = "Version",
                    IsAscending = false
                });
            }
        
			// The four Guid ID filters from here repeat the Id pattern: unwrap, then
			// SimpleValueOrArray with type name Guid.
			if (MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
            {
                SystemUserId = SystemUserId.Select(obj => (obj is PSObject ? ((PSObject)obj).BaseObject : obj)).ToArray();
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SimpleValueOrArray, "SystemUserId", "Guid", "SystemUserId", SystemUserId));
            }
			
			if (MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
            {
                OrganizationId = OrganizationId.Select(obj => (obj is PSObject ? ((PSObject)obj).BaseObject : obj)).ToArray();
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SimpleValueOrArray, "OrganizationId", "Guid", "OrganizationId", OrganizationId));
            }
			
			if (MyInvocation.BoundParameters.ContainsKey("EndUserId"))
            {
                EndUserId = EndUserId.Select(obj => (obj is PSObject ? ((PSObject)obj).BaseObject : obj)).ToArray();
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SimpleValueOrArray, "EndUserId", "Guid", "EndUserId", EndUserId));
            }
			
			if (MyInvocation.BoundParameters.ContainsKey("DeviceId"))
            {
                DeviceId = DeviceId.Select(obj => (obj is PSObject ? ((PSObject)obj).BaseObject : obj)).ToArray();
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SimpleValueOrArray, "DeviceId", "Guid", "DeviceId", DeviceId));
            }
			
			// IsPrimaryUser and the four Office readiness flags after it follow the IsDeleted
			// pattern. Each bound string becomes a one-element SimpleValue array with type name
			// Boolean.
			if (MyInvocation.BoundParameters.ContainsKey("IsPrimaryUser"))
            {
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SimpleValue, "IsPrimaryUser", "Boolean", "IsPrimaryUser", new[] { IsPrimaryUser }));
			}
			
			if (MyInvocation.BoundParameters.ContainsKey("IsOfficeReadyForWebApps"))
            {
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SimpleValue, "IsOfficeReadyForWebApps", "Boolean", "IsOfficeReadyForWebApps", new[] { IsOfficeReadyForWebApps }));
			}
			
			if (MyInvocation.BoundParameters.ContainsKey("IsOfficeReadyForClients"))
            {
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SimpleValue, "IsOfficeReadyForClients", "Boolean", "IsOfficeReadyForClients", new[] { IsOfficeReadyForClients }));
			}
			
			if (MyInvocation.BoundParameters.ContainsKey("IsOfficeCompatible"))
            {
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SimpleValue, "IsOfficeCompatible", "Boolean", "IsOfficeCompatible", new[] { IsOfficeCompatible }));
			}
			
			if (MyInvocation.BoundParameters.ContainsKey("IsOfficeProPlusReady"))
            {
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SimpleValue, "IsOfficeProPlusReady", "Boolean", "IsOfficeProPlusReady", new[] { IsOfficeProPlusReady }));
			}
			
			if (MyInvocation.BoundParameters.ContainsKey("OfficeForWebAppsCompatibilityLevel"))
            {
				// The type name here is an assembly-qualified name rather than a short name such
				// as Guid. The string array is passed as PlainArray with no unwrap step, since a
				// string[] field holds only strings.
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.PlainArray, "OfficeForWebAppsCompatibilityLevel", "ManagementProxy.ManagementService.Compatibility, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "OfficeForWebAppsCompatibilityLevel", OfficeForWebAppsCompatibilityLevel));
			}
			
			if (MyInvocation.BoundParameters.ContainsKey("OfficeForClientsCompatibilityLevel"))
            {
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.PlainArray, "OfficeForClientsCompatibilityLevel", "ManagementProxy.ManagementService.Compatibility, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "OfficeForClientsCompatibilityLevel", OfficeForClientsCompatibilityLevel));
			}
			
			if (MyInvocation.BoundParameters.ContainsKey("OfficeCompatibilityLevel"))
            {
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.PlainArray, "OfficeCompatibilityLevel", "ManagementProxy.ManagementService.Compatibility, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "OfficeCompatibilityLevel", OfficeCompatibilityLevel));
			}
			
			if (MyInvocation.BoundParameters.ContainsKey("OfficeProPlusCompatibilityLevel"))
            {
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.PlainArray, "OfficeProPlusCompatibilityLevel", "ManagementProxy.ManagementService.Compatibility, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "OfficeProPlusCompatibilityLevel", OfficeProPlusCompatibilityLevel));
			}
			
			// The text filters from here on use type name String with the same unwrap step as the
			// ID fields, and each is followed by its pair of sort switches.
			if (MyInvocation.BoundParameters.ContainsKey("OfficeVersions"))
            {
                OfficeVersions = OfficeVersions.Select(obj => (obj is PSObject ? ((PSObject)obj).BaseObject : obj)).ToArray();
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SimpleValueOrArray, "OfficeVersions", "String", "OfficeVersions", OfficeVersions));
            }
			
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_OfficeVersions_Ascending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = "OfficeVersions",
                    IsAscending = true
                });
            }
            
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_OfficeVersions_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = "OfficeVersions",
                    IsAscending = false
                });
            }
        
			if (MyInvocation.BoundParameters.ContainsKey("InternetExplorerVersion"))
            {
                InternetExplorerVersion = InternetExplorerVersion.Select(obj => (obj is PSObject ? ((PSObject)obj).BaseObject : obj)).ToArray();
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SimpleValueOrArray, "InternetExplorerVersion", "String", "InternetExplorerVersion", InternetExplorerVersion));
            }
			
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_InternetExplorerVersion_Ascending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = "InternetExplorerVersion",
                    IsAscending = true
                });
            }
            
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_InternetExplorerVersion_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = "InternetExplorerVersion",
                    IsAscending = false
                });
            }
        
			if (MyInvocation.BoundParameters.ContainsKey("EdgeVersion"))
            {
                EdgeVersion = EdgeVersion.Select(obj => (obj is PSObject ? ((PSObject)obj).BaseObject : obj)).ToArray();
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SimpleValueOrArray, "EdgeVersion", "String", "EdgeVersion", EdgeVersion));
            }
			
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_EdgeVersion_Ascending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = "EdgeVersion",
                    IsAscending = true
                });
            }
            
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_EdgeVersion_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = "EdgeVersion",
                    IsAscending = false
                });
            }
        
			// Same as the other browser version filters: unwrapped object array, kind
			// SimpleValueOrArray, type name String, property ChromeVersion.
			if (MyInvocation.BoundParameters.ContainsKey("ChromeVersion"))
            {
                ChromeVersion = ChromeVersion.Select(obj => (obj is PSObject ? ((PSObject)obj).BaseObject : obj)).ToArray();
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SimpleValueOrArray, "ChromeVersion", "String", "ChromeVersion", ChromeVersion));
            }
			
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ChromeVersion_Ascending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = "ChromeVersion",
                    IsAscending = true
                });
            }
            
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ChromeVersion_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = "ChromeVersion",
                    IsAscending = false
                });
            }
        
			if (MyInvocation.BoundParameters.ContainsKey("FirefoxVersion"))
            {
                FirefoxVersion = FirefoxVersion.Select(obj => (obj is PSObject ? ((PSObject)obj).BaseObject : obj)).ToArray();
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SimpleValueOrArray, "FirefoxVersion", "String", "FirefoxVersion", FirefoxVersion));
            }
			
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_FirefoxVersion_Ascending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = "FirefoxVersion",
                    IsAscending = true
                });
            }
            
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_FirefoxVersion_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = "FirefoxVersion",
                    IsAscending = false
                });
            }
        
			// LastLogonDate, LastAgentHeartbeatDate and LastInventoryDate follow the Created
			// route: string arrays passed as RangeArray with type name DateTime.
			if (MyInvocation.BoundParameters.ContainsKey("LastLogonDate"))
            {
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.RangeArray, "LastLogonDate", "DateTime", "LastLogonDate", LastLogonDate));
			}
			
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_LastLogonDate_Ascending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = "LastLogonDate",
                    IsAscending = true
                });
            }
            
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_LastLogonDate_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = "LastLogonDate",
                    IsAscending = false
                });
            }
        
			// TimeZone is a plain text filter sent with type name String; the values are not
			// checked against any list of zones here.
			if (MyInvocation.BoundParameters.ContainsKey("TimeZone"))
            {
                TimeZone = TimeZone.Select(obj => (obj is PSObject ? ((PSObject)obj).BaseObject : obj)).ToArray();
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SimpleValueOrArray, "TimeZone", "String", "TimeZone", TimeZone));
            }
			
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_TimeZone_Ascending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = "TimeZone",
                    IsAscending = true
                });
            }
            
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_TimeZone_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = "TimeZone",
                    IsAscending = false
                });
            }
        
			if (MyInvocation.BoundParameters.ContainsKey("AgentStatus"))
            {
				// Uses the AgentStatus assembly-qualified type name and PlainArray kind; the
				// strings are passed as bound.
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.PlainArray, "AgentStatus", "ManagementProxy.ManagementService.AgentStatus, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "AgentStatus", AgentStatus));
			}
			
			if (MyInvocation.BoundParameters.ContainsKey("AgentStatusMessage"))
            {
                AgentStatusMessage = AgentStatusMessage.Select(obj => (obj is PSObject ? ((PSObject)obj).BaseObject : obj)).ToArray();
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SimpleValueOrArray, "AgentStatusMessage", "String", "AgentStatusMessage", AgentStatusMessage));
            }
			
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_AgentStatusMessage_Ascending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = "AgentStatusMessage",
                    IsAscending = true
                });
            }
            
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_AgentStatusMessage_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = "AgentStatusMessage",
                    IsAscending = false
                });
            }
        
			if (MyInvocation.BoundParameters.ContainsKey("AgentVersion"))
            {
                AgentVersion = AgentVersion.Select(obj => (obj is PSObject ? ((PSObject)obj).BaseObject : obj)).ToArray();
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SimpleValueOrArray, "AgentVersion", "String", "AgentVersion", AgentVersion));
            }
			
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_AgentVersion_Ascending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = "AgentVersion",
                    IsAscending = true
                });
            }
            
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_AgentVersion_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = "AgentVersion",
                    IsAscending = false
                });
            }
        
			if (MyInvocation.BoundParameters.ContainsKey("LastAgentHeartbeatDate"))
            {
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.RangeArray, "LastAgentHeartbeatDate", "DateTime", "LastAgentHeartbeatDate", LastAgentHeartbeatDate));
			}
			
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_LastAgentHeartbeatDate_Ascending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = "LastAgentHeartbeatDate",
                    IsAscending = true
                });
            }
            
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_LastAgentHeartbeatDate_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = "LastAgentHeartbeatDate",
                    IsAscending = false
                });
            }
        
			if (MyInvocation.BoundParameters.ContainsKey("LastInventoryDate"))
            {
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.RangeArray, "LastInventoryDate", "DateTime", "LastInventoryDate", LastInventoryDate));
			}
			
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_LastInventoryDate_Ascending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = "LastInventoryDate",
                    IsAscending = true
                });
            }
            
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_LastInventoryDate_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = "LastInventoryDate",
                    IsAscending = false
                });
            }
        
			if (MyInvocation.BoundParameters.ContainsKey("RunningMode"))
            {
				// RunningMode is the last filter collected before the sort check.
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.PlainArray, "RunningMode", "ManagementProxy.ManagementService.AgentRunningMode, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "RunningMode", RunningMode));
			}
			
            // Checked only after all parameters are read, so any two SortBy_ switches fail here,
            // even the ascending and descending switches of the same property. For example,
            // -SortBy_Created_Ascending with -SortBy_Version_Descending gives orders.Count 2 and
            // throws a plain Exception before a request is built. With zero or one switch the run
            // goes on.
            if (orders.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            // The request carries the inherited Ticket, the entity name and the page window.
            // Offset and Count come straight from PageOffset and PageSize, so with the defaults it
            // asks for Count 100 at Offset 0.
            RetrieveRequest request = new RetrieveRequest();
            request.Ticket = Ticket;
            // Type.Name yields the simple class name without its namespace, so the entity name
            // sent is CustomerDeviceUser.
            request.EntityName = typeof(CustomerDeviceUser).Name;
            request.Offset = PageOffset;
            request.Count = PageSize;
            
            // All filters go into a single Condition with IsOrCondition false. When no filter
            // parameter was bound, Filters is an empty array rather than null.
            var condition = new Condition()
            {
                IsOrCondition = false,
                Filters = filters.ToArray()
            };

            request.Condition = condition;
            
            
            // Each joinFilters entry becomes one Join. The key's second item names the entity to
            // join, and the entry's filter list becomes that Join's condition.
            foreach (var keyValue in joinFilters)
            {
                var key = keyValue.Key;
                // entityAlias starts as null and is set only when the name is a known alias, so a
                // join without an alias carries a null OtherEntityAlias.
                string entityName, entityAlias = null;
                // For example, a key ending in ActiveSubscription yields OtherEntityName
                // Subscription and OtherEntityAlias ActiveSubscription. A key ending in
                // CustomerDeviceUser yields that name as OtherEntityName with no alias.
                if (entityAliasToEntityNameDictionary.TryGetValue(key.Item2, out entityName)) {
                    entityAlias = key.Item2;
                } else {
                    entityName = key.Item2;
                }
                
                // Every join is built with JoinType.Inner. Its Condition holds only the filters
                // collected for that key, with IsOrCondition left unset, unlike the main
                // condition.
                joins.Add(new Join()
                {
                    Type = JoinType.Inner,
                    OtherEntityName = entityName,
                    OtherEntityAlias = entityAlias,
                    Condition = new Condition()
                    {
                        Filters = keyValue.Value.ToArray()
                    }
                });
            }
            
            // ToArray on an empty list gives an empty array, so Joins is never null when sent.
            request.Joins = joins.ToArray();


            // Holds zero or one Order at this point because of the earlier count check.
            request.Orders = orders.ToArray();

            // ApplyDistinct is set only when Utils.HasData reports that joins are present;
            // otherwise the request keeps the value it was created with.
            if (Utils.HasData(request.Joins))
            {
                request.ApplyDistinct = true;
            }

            // The inherited RetrieveEntities receives the request and a converter that builds a
            // CustomerDeviceUserDTO from each CustomerDeviceUser. It also gets RetrieveAll,
            // PageSize and ShouldUnmaskProperties exactly as bound or defaulted; any further
            // paging and output writing happen inside it.
            RetrieveEntities<CustomerDeviceUser, WelsaDex.PowerShell.DTOs.BT.CustomerDeviceUserDTO>(request, (entity) => new WelsaDex.PowerShell.DTOs.BT.CustomerDeviceUserDTO(entity), RetrieveAll, PageSize, ShouldUnmaskProperties);
        }
    }
}
