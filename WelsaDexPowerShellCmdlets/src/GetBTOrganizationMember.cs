/*
 * Implements the Get-BT_OrganizationMember PowerShell cmdlet, which turns the caller's parameters
 * into one RetrieveRequest for OrganizationMember entities and passes it to RetrieveEntities,
 * which wraps each entity in an OrganizationMemberDTO. InternalProcess checks each filter and sort
 * parameter by name in MyInvocation.BoundParameters, so only parameters the caller supplied add
 * filters or orders, while paging and unmasking settings always apply with their defaults.
 * Parameters on the member's own properties become filters on the request's top-level condition,
 * and SortBy_ switches become orders. Workgroup-prefixed parameters name a path through related
 * entities. They are gathered into joinFilters with the help of the key pairs in
 * entityToOtherEntityKeyDictionary. Each gathered group then becomes one inner join,
 * entityAliasToEntityNameDictionary resolves aliased entity names, and any join switches the
 * request to distinct results.
 */
using System.Management.Automation;
using System;
using System.ComponentModel;

using WelsaDex.PowerShell.DTOs;
using WelsaDex.PowerShell.DTOs.BT;
using WelsaDex.PowerShellCore;
using ObteNix;
using ManagementProxy.ManagementService;
using System.Collections.Generic;
using System.Linq;

namespace WelsaDex.Powershell.Cmdlets
{
	/// <summary>
	/// Every public field below is a PowerShell parameter, none mandatory and none taking pipeline
	/// input. A call with no arguments therefore builds a request with offset 0, count 100, no
	/// filters, no joins and no orders. The class declares only InternalProcess; the two private
	/// dictionaries are fixed lookup tables read while building joins.
	/// </summary>
	[Cmdlet(VerbsCommon.Get, "BT_OrganizationMember")]
	[Description("Represents an organization member.")]
	public class GetBTOrganizationMember : BTBaseCmdLet
	{
		/// <summary>
		/// Copied into request.Offset unchanged and defaults to 0; no range check happens here, so
		/// any int the caller gives reaches the request as is.
		/// </summary>
		[Parameter(HelpMessage="Page offset value.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public int PageOffset;

		/// <summary>
		/// Used twice, as request.Count and as the pageSize argument to RetrieveEntities, so both
		/// always carry the same value. The default is 100, and like PageOffset it is not validated
		/// in this class.
		/// </summary>
		[Parameter(HelpMessage="Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public int PageSize = 100;

		/// <summary>
		/// Forwarded as retrieveAll to RetrieveEntities; the SwitchParameter converts implicitly to
		/// bool, so leaving it out means false. PageOffset and PageSize still go into the request
		/// either way.
		/// </summary>
		[Parameter(HelpMessage="Retrieve all results.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public SwitchParameter RetrieveAll;

		/// <summary>
		/// A plain bool rather than a switch, so callers write -ShouldUnmaskProperties $true. It
		/// plays no part in filtering and is only forwarded to RetrieveEntities as
		/// shouldUnmaskProperties.
		/// </summary>
		[Parameter(HelpMessage="Whether passwords are unmasked.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public bool ShouldUnmaskProperties;

		/// <summary>
		/// Typed object[] so it can hold Guids, strings or PowerShell-wrapped values, which
		/// InternalProcess unwraps before use. Both aliases bind to this same field, and one or
		/// several values are accepted because the filter is built in SingleAndMultiple mode.
		/// </summary>
		[Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
		[Parameter(HelpMessage="ID.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public object[] Id;

		/// <summary>
		/// Held as a string, not a bool, and always sent as a single value. InternalProcess wraps
		/// it in a one-element array with the type name "Boolean" and the SingleOnly mode; the text
		/// itself is not parsed in this class.
		/// </summary>
		[Alias("FilterBy_Boolean_IsDeleted")]
		[Parameter(HelpMessage="Is deleted.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public string IsDeleted;

		/// <summary>
		/// Kept as strings so the values reach RetrieveFiltersForParameter exactly as typed, tagged
		/// "DateTime" and built in All mode, the mode this class uses for its own date filters.
		/// </summary>
		[Alias("FilterBy_DateTime_Created")]
		[Parameter(HelpMessage="Created.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public string[] Created;

		/// <summary>
		/// Each sort column has an ascending and a descending switch, six in all. Only bound
		/// presence is checked, so -SortBy_Created_Ascending:$false still adds an ascending order.
		/// Two or more orders of any kind make InternalProcess throw before a request is built.
		/// </summary>
		[Parameter(HelpMessage="Sort by Created.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public SwitchParameter SortBy_Created_Ascending;

		[Parameter(HelpMessage="Sort by Created.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public SwitchParameter SortBy_Created_Descending;

		/// <summary>
		/// Handled like Created: a DateTime-tagged filter in All mode on the member's Updated
		/// property.
		/// </summary>
		[Alias("FilterBy_DateTime_Updated")]
		[Parameter(HelpMessage="Updated.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public string[] Updated;

		[Parameter(HelpMessage="Sort by Updated.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public SwitchParameter SortBy_Updated_Ascending;

		[Parameter(HelpMessage="Sort by Updated.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public SwitchParameter SortBy_Updated_Descending;

		/// <summary>
		/// Unwrapped from PSObject and filtered as Int32 in SingleAndMultiple mode, like Id; the
		/// _IN alias is another spelling of this same parameter.
		/// </summary>
		[Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
		[Parameter(HelpMessage="Version.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public object[] Version;

		[Parameter(HelpMessage="Sort by Version.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public SwitchParameter SortBy_Version_Ascending;

		[Parameter(HelpMessage="Sort by Version.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public SwitchParameter SortBy_Version_Descending;

		/// <summary>
		/// Filters the member's own OrganizationId in the top-level condition. The same property is
		/// the member-side key of the Workgroup pair in entityToOtherEntityKeyDictionary, but this
		/// filter is independent of any join.
		/// </summary>
		[Alias("FilterBy_Guid_OrganizationId", "FilterBy_Guid_OrganizationId_IN")]
		[Parameter(HelpMessage="Organization ID.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public object[] OrganizationId;


		/// <summary>
		/// Guid filter on the member's SystemUserId, unwrapped and passed in SingleAndMultiple mode
		/// like the other ID parameters.
		/// </summary>
		[Alias("FilterBy_Guid_SystemUserId", "FilterBy_Guid_SystemUserId_IN")]
		[Parameter(HelpMessage="System user ID.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public object[] SystemUserId;


		/// <summary>
		/// Guid filter on InvitingSystemUserId, handled exactly like SystemUserId.
		/// </summary>
		[Alias("FilterBy_Guid_InvitingSystemUserId", "FilterBy_Guid_InvitingSystemUserId_IN")]
		[Parameter(HelpMessage="Inviting system user ID.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public object[] InvitingSystemUserId;

		/// <summary>
		/// Enum filter whose values stay strings. They are sent with the assembly-qualified name of
		/// ManagementProxy's SystemUserRoles type and the Complex mode, the only use of that mode
		/// in this class.
		/// </summary>
		[Alias("FilterBy_UserRoles")]
		[Parameter(HelpMessage="Filter by UserRoles.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public string[] UserRoles;

		/// <summary>
		/// Each parameter from here on whose name starts with Workgroup filters a related entity
		/// rather than the member. The name spells the path: Workgroup, optionally Customer,
		/// optionally ProjectStats or ExtendedProperty, then the property. All carry
		/// HideCmdletHelpDoc(false) and go through ProcessFilterParameterForJoin instead of
		/// RetrieveFiltersForParameter.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Created.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public string [] WorkgroupCreated;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Updated.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public string [] WorkgroupUpdated;

		/// <summary>
		/// Object[] join parameters such as this one are unwrapped from PSObject in InternalProcess
		/// before being handed on, tagged "Guid" here.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="ID of the master system user who created this workgroup.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public object [] WorkgroupCreatedBySystemUserId;

		/// <summary>
		/// The doubled word comes from joining the entity segment Workgroup with the property
		/// WorkgroupOrganizationId. That property is the one the member's OrganizationId is paired
		/// with in entityToOtherEntityKeyDictionary.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="The workgroup is associated with an organization. That's how we deal with permissions and user roles.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public object [] WorkgroupWorkgroupOrganizationId;

		/// <summary>
		/// Typed object[] but tagged "String" in InternalProcess, so after unwrapping the elements
		/// are passed on without any conversion here.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="The workgroup's friendly name.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public object [] WorkgroupName;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="The default payment profile.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public object [] WorkgroupDefaultPaymentProfileId;

		/// <summary>
		/// Single-string flags on joined entities are wrapped into a one-element string array in
		/// InternalProcess, so each takes one value. The same holds for the other single-string
		/// Workgroup* parameters, such as WorkgroupCustomerIsArchived.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Boolean to state whether the workgroup has ever had an associated payment profile, in order to avoid resetting the currency.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public string WorkgroupHasHadPaymentProfile;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="The exchange rate associated with the workgroup.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public object [] WorkgroupExchangeRateId;

		/// <summary>
		/// Enum values for joined filters stay strings. InternalProcess passes them with isEnum:
		/// true and the assembly-qualified name of the enum type.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Filter by Workgroup,CouponReedemingStatus.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public string [] WorkgroupCouponReedemingStatus;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Boolean to state whether the workgroup would like to opt out of the distributor purchase path.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public string WorkgroupHasOptOutDistributorSuggestion;

		/// <summary>
		/// Unwrapped from PSObject and tagged "Int32" for the join filter.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Number of days before payment is considered overdue on net terms orders.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public object [] WorkgroupNetTermsPaymentDays;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Filter by Workgroup,PlanType.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public string [] WorkgroupPlanType;

		/// <summary>
		/// Date strings for joined filters are passed tagged "DateTime", unparsed, just like the
		/// member's own Created and Updated.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="The plan of the workgroup will not cost anything up to this date.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public string [] WorkgroupSkipChargesUntil;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Filter by Workgroup,BillingStatus.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public string [] WorkgroupBillingStatus;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Filter by Workgroup,TrialPlanType.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public string [] WorkgroupTrialPlanType;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="End date of a trial.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public string [] WorkgroupTrialPlanEndDate;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Billing grace period end date. Grace period is the period allowed between LateOnPayment and FailureToPay billing status.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public string [] WorkgroupBillingGracePeriodEndDate;

		/// <summary>
		/// WorkgroupCustomer* parameters reach two hops: OrganizationMember to Workgroup, then
		/// Workgroup to Customer. The second hop uses the ('Workgroup','Customer') entry, which
		/// pairs Workgroup.Id with Customer.WorkgroupId.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Created.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public string [] WorkgroupCustomerCreated;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Updated.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public string [] WorkgroupCustomerUpdated;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="System user ID.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public object [] WorkgroupCustomerSystemUserId;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Organization ID.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public object [] WorkgroupCustomerOrganizationId;

		/// <summary>
		/// Customer text fields such as PrimaryDomain, CompanyName and the place names are object[]
		/// tagged "String", unwrapped before the call.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Primary domain.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public object [] WorkgroupCustomerPrimaryDomain;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Company name.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public object [] WorkgroupCustomerCompanyName;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Country name.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public object [] WorkgroupCustomerCountryName;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="State province name.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public object [] WorkgroupCustomerStateProvinceName;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="City name.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public object [] WorkgroupCustomerCityName;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Filter by Workgroup,Customer,IndustryType.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public string [] WorkgroupCustomerIndustryType;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Filter by Workgroup,Customer,CompanySizeBucket.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public string [] WorkgroupCustomerCompanySizeBucket;

		/// <summary>
		/// ShortId is handled like the other text fields: unwrapped, then tagged "String".
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Company short identifier.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public object [] WorkgroupCustomerShortId;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Whether this customer is archived or not.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public string WorkgroupCustomerIsArchived;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Filter by Workgroup,Customer,CustomerSubscriptionRenewalPolicy.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public string [] WorkgroupCustomerCustomerSubscriptionRenewalPolicy;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Last access date of this customer.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public string [] WorkgroupCustomerLastAccessed;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Whether or not the customer is the default one.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public string WorkgroupCustomerIsDefaultCustomer;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Whether or not the customer is a demo one.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public string WorkgroupCustomerIsDemoCustomer;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="The workgroup associated with this customer.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public object [] WorkgroupCustomerWorkgroupId;

		/// <summary>
		/// WorkgroupCustomerProjectStats* parameters add a third hop, Customer to ProjectStats,
		/// whose entry pairs the two entities on OrganizationId.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Created.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public string [] WorkgroupCustomerProjectStatsCreated;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Updated.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public string [] WorkgroupCustomerProjectStatsUpdated;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="System user ID.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public object [] WorkgroupCustomerProjectStatsSystemUserId;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Organization ID.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public object [] WorkgroupCustomerProjectStatsOrganizationId;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Project name.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public object [] WorkgroupCustomerProjectStatsName;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Filter by Workgroup,Customer,ProjectStats,Status.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public string [] WorkgroupCustomerProjectStatsStatus;

		/// <summary>
		/// Guid-typed ProjectStats IDs are unwrapped from PSObject and tagged "Guid", like every
		/// object[] ID parameter here.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="ID of the service this project belongs to.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public object [] WorkgroupCustomerProjectStatsApplicationServiceId;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Whether the project stats have been hard coded ($HACK WPC 2016).", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public string WorkgroupCustomerProjectStatsIsNotGenerated;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Filter by Workgroup,Customer,ProjectStats,ApplicationServiceType.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public string [] WorkgroupCustomerProjectStatsApplicationServiceType;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="ID of the external project this one refers to (e.g a SA Campaign, a MW connector).", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public object [] WorkgroupCustomerProjectStatsExternalProjectId;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="ID of the corresponding offering instance.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public object [] WorkgroupCustomerProjectStatsOfferingInstanceId;

		/// <summary>
		/// WorkgroupCustomerExtendedProperty* parameters take the third hop to ExtendedProperty
		/// instead, pairing Customer.Id with ExtendedProperty.ReferenceEntityId.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Created.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public string [] WorkgroupCustomerExtendedPropertyCreated;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Updated.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public string [] WorkgroupCustomerExtendedPropertyUpdated;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="System user ID.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public object [] WorkgroupCustomerExtendedPropertySystemUserId;

		/// <summary>
		/// Object[] tagged "String" for the join filter, so the reference entity type is matched as
		/// text.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Reference entity type.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public object [] WorkgroupCustomerExtendedPropertyReferenceEntityType;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Reference entity id.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public object [] WorkgroupCustomerExtendedPropertyReferenceEntityId;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Name.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public object [] WorkgroupCustomerExtendedPropertyName;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Is encrypted.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public string WorkgroupCustomerExtendedPropertyIsEncrypted;

		[HideCmdletHelpDoc(false)]
		[Parameter(HelpMessage="Workgroup organization id.", DontShow = false, Mandatory = false, ValueFromPipeline = false)]
		public object [] WorkgroupCustomerExtendedPropertyWorkgroupOrganizationId;


		/// <summary>
		/// Join-key table: each key is an (entity, related entity) pair, and each value names a
		/// property on the first and a property on the second. For example,
		/// ('OrganizationMember','Workgroup') maps to ('OrganizationId','WorkgroupOrganizationId').
		/// It is passed unchanged to every ProcessFilterParameterForJoin call. Each adjacent pair
		/// on the paths this cmdlet uses has an entry: OrganizationMember-Workgroup,
		/// Workgroup-Customer, Customer-ProjectStats and Customer-ExtendedProperty. Check that a
		/// new path's pairs are listed.
		/// </summary>
		private Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>>()
		{
			{Tuple.Create("Customer", "ProjectStats"), Tuple.Create("OrganizationId", "OrganizationId")},
			{Tuple.Create("Customer", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
			{Tuple.Create("CustomerDevice", "CustomerDeviceUser"), Tuple.Create("Id", "DeviceId")},
			{Tuple.Create("CustomerDevice", "CustomerDeviceUserModule"), Tuple.Create("Id", "DeviceId")},
			{Tuple.Create("CustomerDevice", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
			{Tuple.Create("CustomerEndUser", "CustomerDeviceUser"), Tuple.Create("Id", "EndUserId")},
			{Tuple.Create("CustomerEndUser", "CustomerDeviceUserModule"), Tuple.Create("Id", "EndUserId")},
			{Tuple.Create("CustomerEndUser", "Customer"), Tuple.Create("OrganizationId", "OrganizationId")},
			{Tuple.Create("CustomerEndUser", "ActiveSubscription"), Tuple.Create("ActiveSubscriptionId", "Id")},
			{Tuple.Create("CustomerEndUser", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
			{Tuple.Create("CustomerEndUser", "Subscription"), Tuple.Create("Id", "ReferenceEntityId")},
			{Tuple.Create("CustomerGroup", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
			{Tuple.Create("CustomerResource", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
			{Tuple.Create("Endpoint", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
			{Tuple.Create("OfferingInstance", "AssignedToUser"), Tuple.Create("AssignedToUserId", "Id")},
			{Tuple.Create("OfferingInstance", "OfferingMetadata"), Tuple.Create("OfferingMetadataId", "Id")},
			{Tuple.Create("OfferingInstance", "Customer"), Tuple.Create("OrganizationId", "OrganizationId")},
			{Tuple.Create("OrganizationMember", "SystemUser"), Tuple.Create("SystemUserId", "Id")},
			{Tuple.Create("OrganizationMember", "Workgroup"), Tuple.Create("OrganizationId", "WorkgroupOrganizationId")},
			{Tuple.Create("TeamMembership", "SystemUser"), Tuple.Create("SystemUserId", "Id")},
			{Tuple.Create("Workgroup", "Customer"), Tuple.Create("Id", "WorkgroupId")}
		};

		/// <summary>
		/// Maps an alias used as a joined-entity name to the real entity name. In the join loop,
		/// AssignedToUser gives OtherEntityName SystemUser with OtherEntityAlias AssignedToUser. A
		/// name not listed here, such as Workgroup, is used directly with a null alias.
		/// </summary>
		private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>()
		{
			{"ActiveSubscription", "Subscription"},
			{"AssignedToUser", "SystemUser"}
		};

		/// <summary>
		/// Works in three stages. First it collects filters, orders and join filters from the bound
		/// parameters. Then it assembles the RetrieveRequest, including joins. Finally it hands the
		/// request to RetrieveEntities. The sort-count check runs only after every filter helper
		/// call has finished, so those calls happen even for a call that then throws.
		/// </summary>
		protected override void InternalProcess()
		{
			// Filters on OrganizationMember's own properties; they become
			// request.Condition.Filters.
			var filters = new List<Filter>();
			// Holds at most one element once the sort-count check has passed.
			var orders = new List<Order>();
			// Filled only after all parameters are processed, with one Join per joinFilters entry.
			var joins = new List<Join>();
			// Passed by ref to every ProcessFilterParameterForJoin call, so all join parameters
			// share this one dictionary. The build loop later reads each key's second item as the
			// joined entity's name, and each list as that join's filters.
			var joinFilters = new Dictionary<Tuple<string, string>, List<Filter>>();

			// process filter parameters
			if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
			{
				// PowerShell can hand array elements over wrapped in PSObject. Replacing each with
				// its BaseObject, and storing the result back in the field, lets the filter helper
				// see plain values such as Guid or string. Null elements and values that are not
				// PSObject pass through unchanged.
				this.Id = Id.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				// Both name arguments are "Id" here, as for every direct parameter in this method.
				// Every returned filter is appended, so repeated calls build one flat list.
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SingleAndMultiple, "Id", "Guid", "Id", Id));
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
			{
				// IsDeleted is a single string, so it is wrapped in a one-element object array to
				// fit the values argument. An empty string supplied by the caller is still wrapped
				// and passed on.
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SingleOnly, "IsDeleted", "Boolean", "IsDeleted", new object[] { IsDeleted }));
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
			{
				// Date filters pass the caller's strings as given; nothing in this method parses
				// dates.
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.All, "Created", "DateTime", "Created", Created));
			}
			// Switches are checked in a fixed order: Created, Updated, Version, with ascending
			// before descending. The list never reaches the request with two entries, because two
			// entries throw further down.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Ascending"))
			{
				orders.Add(new Order { PropertyName = "Created", IsAscending = true });
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Descending"))
			{
				orders.Add(new Order { PropertyName = "Created", IsAscending = false });
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
			{
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.All, "Updated", "DateTime", "Updated", Updated));
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Ascending"))
			{
				orders.Add(new Order { PropertyName = "Updated", IsAscending = true });
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Descending"))
			{
				orders.Add(new Order { PropertyName = "Updated", IsAscending = false });
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
			{
				// Same PSObject unwrapping as Id, needed because Version is object[]; the values
				// are then tagged "Int32".
				this.Version = Version.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SingleAndMultiple, "Version", "Int32", "Version", Version));
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
			{
				orders.Add(new Order { PropertyName = "Version", IsAscending = true });
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
			{
				orders.Add(new Order { PropertyName = "Version", IsAscending = false });
			}

			// Filters the member row directly; Workgroup* parameters reach related rows through
			// joins instead.
			if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
			{
				this.OrganizationId = OrganizationId.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SingleAndMultiple, "OrganizationId", "Guid", "OrganizationId", OrganizationId));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
			{
				this.SystemUserId = SystemUserId.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SingleAndMultiple, "SystemUserId", "Guid", "SystemUserId", SystemUserId));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("InvitingSystemUserId"))
			{
				this.InvitingSystemUserId = InvitingSystemUserId.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SingleAndMultiple, "InvitingSystemUserId", "Guid", "InvitingSystemUserId", InvitingSystemUserId));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("UserRoles"))
			{
				// The type argument here is an assembly-qualified name rather than a short name
				// like "Guid", identifying the SystemUserRoles enum, and the mode is Complex.
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Complex, "UserRoles", "ManagementProxy.ManagementService.SystemUserRoles, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "UserRoles", UserRoles));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCreated"))
			{
				// The call passes the path list (related entities, then the property), the
				// property's type name and the root entity name. It also passes the key table and
				// the shared joinFilters by ref. The named arguments give no association
				// dictionary, isEnum false for non-enum types and no dependent property name.
				// "OrganizationMember" matches typeof(OrganizationMember).Name, used later for
				// request.EntityName.
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Created" }, "DateTime", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupCreated);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupUpdated"))
			{
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Updated" }, "DateTime", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupUpdated);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCreatedBySystemUserId"))
			{
				// Object[] join parameters are unwrapped before the call, as for direct ID
				// filters; string[] ones such as WorkgroupCreated are passed untouched.
				WorkgroupCreatedBySystemUserId = WorkgroupCreatedBySystemUserId.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "CreatedBySystemUserId" }, "Guid", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupCreatedBySystemUserId);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupWorkgroupOrganizationId"))
			{
				WorkgroupWorkgroupOrganizationId = WorkgroupWorkgroupOrganizationId.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "WorkgroupOrganizationId" }, "Guid", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupWorkgroupOrganizationId);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupName"))
			{
				WorkgroupName = WorkgroupName.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				// Object[] tagged "String": after unwrapping, names are passed without conversion.
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Name" }, "String", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupName);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupDefaultPaymentProfileId"))
			{
				WorkgroupDefaultPaymentProfileId = WorkgroupDefaultPaymentProfileId.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "DefaultPaymentProfileId" }, "Guid", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupDefaultPaymentProfileId);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupHasHadPaymentProfile"))
			{
				// The single string is wrapped in a one-element string array; the type is
				// "Boolean" and isEnum stays false.
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "HasHadPaymentProfile" }, "Boolean", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, new string[] { WorkgroupHasHadPaymentProfile });
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupExchangeRateId"))
			{
				WorkgroupExchangeRateId = WorkgroupExchangeRateId.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "ExchangeRateId" }, "Guid", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupExchangeRateId);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCouponReedemingStatus"))
			{
				// Enum join filter: isEnum is true and the type argument is the enum's
				// assembly-qualified name; the strings are not converted here.
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "CouponReedemingStatus" }, "ManagementProxy.ManagementService.DistributorCouponReedemingStatus, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: true, dependentEntityPropertyName: null, WorkgroupCouponReedemingStatus);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupHasOptOutDistributorSuggestion"))
			{
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "HasOptOutDistributorSuggestion" }, "Boolean", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, new string[] { WorkgroupHasOptOutDistributorSuggestion });
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupNetTermsPaymentDays"))
			{
				WorkgroupNetTermsPaymentDays = WorkgroupNetTermsPaymentDays.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "NetTermsPaymentDays" }, "Int32", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupNetTermsPaymentDays);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupPlanType"))
			{
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "PlanType" }, "ManagementProxy.ManagementService.WorkgroupPlanType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: true, dependentEntityPropertyName: null, WorkgroupPlanType);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupSkipChargesUntil"))
			{
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "SkipChargesUntil" }, "DateTime", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupSkipChargesUntil);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupBillingStatus"))
			{
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "BillingStatus" }, "ManagementProxy.ManagementService.WorkgroupBillingStatus, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: true, dependentEntityPropertyName: null, WorkgroupBillingStatus);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupTrialPlanType"))
			{
				// TrialPlanType uses the same WorkgroupPlanType enum type as PlanType above; only
				// the property in the path differs.
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "TrialPlanType" }, "ManagementProxy.ManagementService.WorkgroupPlanType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: true, dependentEntityPropertyName: null, WorkgroupTrialPlanType);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupTrialPlanEndDate"))
			{
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "TrialPlanEndDate" }, "DateTime", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupTrialPlanEndDate);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupBillingGracePeriodEndDate"))
			{
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "BillingGracePeriodEndDate" }, "DateTime", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupBillingGracePeriodEndDate);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerCreated"))
			{
				// Three-item path: Workgroup and Customer are entities and Created is the Customer
				// property, so this filter relies on both the OrganizationMember-Workgroup and the
				// Workgroup-Customer key entries.
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "Created" }, "DateTime", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupCustomerCreated);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerUpdated"))
			{
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "Updated" }, "DateTime", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupCustomerUpdated);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerSystemUserId"))
			{
				WorkgroupCustomerSystemUserId = WorkgroupCustomerSystemUserId.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "SystemUserId" }, "Guid", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupCustomerSystemUserId);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerOrganizationId"))
			{
				WorkgroupCustomerOrganizationId = WorkgroupCustomerOrganizationId.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "OrganizationId" }, "Guid", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupCustomerOrganizationId);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerPrimaryDomain"))
			{
				WorkgroupCustomerPrimaryDomain = WorkgroupCustomerPrimaryDomain.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "PrimaryDomain" }, "String", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupCustomerPrimaryDomain);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerCompanyName"))
			{
				WorkgroupCustomerCompanyName = WorkgroupCustomerCompanyName.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "CompanyName" }, "String", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupCustomerCompanyName);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerCountryName"))
			{
				WorkgroupCustomerCountryName = WorkgroupCustomerCountryName.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "CountryName" }, "String", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupCustomerCountryName);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerStateProvinceName"))
			{
				WorkgroupCustomerStateProvinceName = WorkgroupCustomerStateProvinceName.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "StateProvinceName" }, "String", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupCustomerStateProvinceName);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerCityName"))
			{
				WorkgroupCustomerCityName = WorkgroupCustomerCityName.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "CityName" }, "String", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupCustomerCityName);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerIndustryType"))
			{
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "IndustryType" }, "ManagementProxy.ManagementService.Industries, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: true, dependentEntityPropertyName: null, WorkgroupCustomerIndustryType);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerCompanySizeBucket"))
			{
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "CompanySizeBucket" }, "ManagementProxy.ManagementService.CustomerSizeRange, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: true, dependentEntityPropertyName: null, WorkgroupCustomerCompanySizeBucket);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerShortId"))
			{
				WorkgroupCustomerShortId = WorkgroupCustomerShortId.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "ShortId" }, "String", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupCustomerShortId);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerIsArchived"))
			{
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "IsArchived" }, "Boolean", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, new string[] { WorkgroupCustomerIsArchived });
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerCustomerSubscriptionRenewalPolicy"))
			{
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "CustomerSubscriptionRenewalPolicy" }, "ManagementProxy.ManagementService.CustomerSubscriptionRenewalPolicy, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: true, dependentEntityPropertyName: null, WorkgroupCustomerCustomerSubscriptionRenewalPolicy);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerLastAccessed"))
			{
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "LastAccessed" }, "DateTime", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupCustomerLastAccessed);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerIsDefaultCustomer"))
			{
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "IsDefaultCustomer" }, "Boolean", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, new string[] { WorkgroupCustomerIsDefaultCustomer });
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerIsDemoCustomer"))
			{
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "IsDemoCustomer" }, "Boolean", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, new string[] { WorkgroupCustomerIsDemoCustomer });
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerWorkgroupId"))
			{
				WorkgroupCustomerWorkgroupId = WorkgroupCustomerWorkgroupId.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "WorkgroupId" }, "Guid", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupCustomerWorkgroupId);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerProjectStatsCreated"))
			{
				// Four-item path ending in a ProjectStats property; the chain passes through
				// Customer, whose ProjectStats entry pairs the two on OrganizationId.
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "ProjectStats", "Created" }, "DateTime", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupCustomerProjectStatsCreated);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerProjectStatsUpdated"))
			{
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "ProjectStats", "Updated" }, "DateTime", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupCustomerProjectStatsUpdated);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerProjectStatsSystemUserId"))
			{
				WorkgroupCustomerProjectStatsSystemUserId = WorkgroupCustomerProjectStatsSystemUserId.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "ProjectStats", "SystemUserId" }, "Guid", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupCustomerProjectStatsSystemUserId);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerProjectStatsOrganizationId"))
			{
				WorkgroupCustomerProjectStatsOrganizationId = WorkgroupCustomerProjectStatsOrganizationId.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "ProjectStats", "OrganizationId" }, "Guid", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupCustomerProjectStatsOrganizationId);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerProjectStatsName"))
			{
				WorkgroupCustomerProjectStatsName = WorkgroupCustomerProjectStatsName.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "ProjectStats", "Name" }, "String", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupCustomerProjectStatsName);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerProjectStatsStatus"))
			{
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "ProjectStats", "Status" }, "ManagementProxy.ManagementService.ProjectStatus, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: true, dependentEntityPropertyName: null, WorkgroupCustomerProjectStatsStatus);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerProjectStatsApplicationServiceId"))
			{
				WorkgroupCustomerProjectStatsApplicationServiceId = WorkgroupCustomerProjectStatsApplicationServiceId.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "ProjectStats", "ApplicationServiceId" }, "Guid", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupCustomerProjectStatsApplicationServiceId);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerProjectStatsIsNotGenerated"))
			{
				// Single-string flag, wrapped and tagged "Boolean" like the other one-value join
				// parameters.
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "ProjectStats", "IsNotGenerated" }, "Boolean", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, new string[] { WorkgroupCustomerProjectStatsIsNotGenerated });
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerProjectStatsApplicationServiceType"))
			{
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "ProjectStats", "ApplicationServiceType" }, "ManagementProxy.ManagementService.ProductType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: true, dependentEntityPropertyName: null, WorkgroupCustomerProjectStatsApplicationServiceType);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerProjectStatsExternalProjectId"))
			{
				WorkgroupCustomerProjectStatsExternalProjectId = WorkgroupCustomerProjectStatsExternalProjectId.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "ProjectStats", "ExternalProjectId" }, "Guid", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupCustomerProjectStatsExternalProjectId);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerProjectStatsOfferingInstanceId"))
			{
				WorkgroupCustomerProjectStatsOfferingInstanceId = WorkgroupCustomerProjectStatsOfferingInstanceId.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "ProjectStats", "OfferingInstanceId" }, "Guid", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupCustomerProjectStatsOfferingInstanceId);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerExtendedPropertyCreated"))
			{
				// ExtendedProperty paths branch from Customer as ProjectStats does, but their key
				// pair is Customer.Id to ExtendedProperty.ReferenceEntityId.
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "ExtendedProperty", "Created" }, "DateTime", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupCustomerExtendedPropertyCreated);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerExtendedPropertyUpdated"))
			{
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "ExtendedProperty", "Updated" }, "DateTime", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupCustomerExtendedPropertyUpdated);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerExtendedPropertySystemUserId"))
			{
				WorkgroupCustomerExtendedPropertySystemUserId = WorkgroupCustomerExtendedPropertySystemUserId.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "ExtendedProperty", "SystemUserId" }, "Guid", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupCustomerExtendedPropertySystemUserId);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerExtendedPropertyReferenceEntityType"))
			{
				WorkgroupCustomerExtendedPropertyReferenceEntityType = WorkgroupCustomerExtendedPropertyReferenceEntityType.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "ExtendedProperty", "ReferenceEntityType" }, "String", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupCustomerExtendedPropertyReferenceEntityType);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerExtendedPropertyReferenceEntityId"))
			{
				WorkgroupCustomerExtendedPropertyReferenceEntityId = WorkgroupCustomerExtendedPropertyReferenceEntityId.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "ExtendedProperty", "ReferenceEntityId" }, "Guid", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupCustomerExtendedPropertyReferenceEntityId);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerExtendedPropertyName"))
			{
				WorkgroupCustomerExtendedPropertyName = WorkgroupCustomerExtendedPropertyName.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "ExtendedProperty", "Name" }, "String", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupCustomerExtendedPropertyName);
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerExtendedPropertyIsEncrypted"))
			{
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "ExtendedProperty", "IsEncrypted" }, "Boolean", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, new string[] { WorkgroupCustomerExtendedPropertyIsEncrypted });
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupCustomerExtendedPropertyWorkgroupOrganizationId"))
			{
				WorkgroupCustomerExtendedPropertyWorkgroupOrganizationId = WorkgroupCustomerExtendedPropertyWorkgroupOrganizationId.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				this.ProcessFilterParameterForJoin(new List<string>() { "Workgroup", "Customer", "ExtendedProperty", "WorkgroupOrganizationId" }, "Guid", "OrganizationMember", this.entityToOtherEntityKeyDictionary, ref joinFilters, entityAssociationObjectDictionary: null, isEnum: false, dependentEntityPropertyName: null, WorkgroupCustomerExtendedPropertyWorkgroupOrganizationId);
			}
			// All sort switches share one list. Two of any kind, e.g. -SortBy_Created_Ascending
			// with -SortBy_Version_Descending, give a count of 2 and abort with a plain Exception
			// before a request is sent. Zero orders is allowed and gives an empty Orders array.
			if (orders.Count > 1)
			{
				throw new Exception("Only one SortBy_ switch should be specified.");
			}

			// build request
			RetrieveRequest request = new RetrieveRequest();
			// Ticket is read from this cmdlet and copied onto the request as is.
			request.Ticket = this.Ticket;
			// Evaluates to "OrganizationMember", the same root name given to every join call, so
			// the request entity and the join paths agree.
			request.EntityName = typeof(OrganizationMember).Name;
			// Offset and Count are set from the parameters whether or not RetrieveAll is given;
			// RetrieveEntities also receives PageSize and the RetrieveAll flag.
			request.Offset = this.PageOffset;
			request.Count = this.PageSize;

			// Holds only the member's own filters; join filters go on each Join's own condition.
			Condition condition = new Condition();
			// With IsOrCondition false, the filters from all bound direct parameters form one
			// combined condition rather than alternatives.
			condition.IsOrCondition = false;
			// An empty list gives an empty array, so a call with no direct filters still sends a
			// Condition object.
			condition.Filters = filters.ToArray();

			request.Condition = condition;

			// Each joinFilters entry yields one join, visited in the dictionary's enumeration
			// order, which sets the order of request.Joins.
			foreach (var pair in joinFilters)
			{
				var keyPair = pair.Key;
				String entityName;
				String entityAlias = null;
				// The key's second item is the joined entity's name or an alias for it. When it is
				// an alias, TryGetValue sets entityName to the real name.
				if (entityAliasToEntityNameDictionary.TryGetValue(keyPair.Item2, out entityName))
				{
					entityAlias = keyPair.Item2;
				}
				else
				{
					// Not an alias: the name, e.g. "Workgroup" or "Customer", is used directly and
					// entityAlias stays null.
					entityName = keyPair.Item2;
				}

				// Every join is an InnerJoin, so a member with no matching related row drops out
				// whenever a Workgroup* filter is given. The join's Condition sets only Filters,
				// leaving IsOrCondition at the bool default of false.
				joins.Add(
					new Join()
					{
						Type = JoinType.InnerJoin,
						OtherEntityName = entityName,
						OtherEntityAlias = entityAlias,
						Condition = new Condition()
						{
							Filters = pair.Value.ToArray()
						}
					}
				);
			}

			// Both arrays are always set, possibly empty; Orders holds at most one element after
			// the check above.
			request.Joins = joins.ToArray();
			request.Orders = orders.ToArray();

			// Utils.HasData decides on the join array. With any join present, the request asks for
			// distinct results, because one member can match several joined rows (for example
			// several customers in one workgroup) and could otherwise appear more than once.
			if (Utils.HasData(request.Joins))
			{
				request.ApplyDistinct = true;
			}

			// RetrieveEntities takes over with the finished request. generateDTO wraps each
			// returned OrganizationMember in an OrganizationMemberDTO, while retrieveAll, pageSize
			// and shouldUnmaskProperties come straight from the parameters. InternalProcess itself
			// returns nothing.
			this.RetrieveEntities<OrganizationMember, OrganizationMemberDTO>(
				retrieveRequest: request,
				generateDTO: (entity) => { return new OrganizationMemberDTO(entity); },
				retrieveAll: this.RetrieveAll,
				pageSize: this.PageSize,
				shouldUnmaskProperties: ShouldUnmaskProperties
			);
		}
	}
}
