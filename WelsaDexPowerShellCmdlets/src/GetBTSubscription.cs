/*
 * Implements the Get-BT_Subscription cmdlet, which turns its bound parameters into one
 * RetrieveRequest for Subscription entities and hands it to the base class's RetrieveEntities,
 * which produces SubscriptionDTO objects. InternalProcess walks the parameters in a fixed order.
 * Each supplied filter parameter is turned into Filter objects by RetrieveFiltersForParameter, and
 * each supplied SortBy_ switch becomes an Order. All filters are ANDed together, at most one sort
 * is accepted, and PageOffset and PageSize set the request window. PowerShell binding fills the
 * parameter fields before InternalProcess reads them, and the ticket comes from the BTBaseCmdLet
 * base.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using ManagementProxy.ManagementService;
using ObteNix;
using WelsaDex.PowerShellCore;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Registers the command as Get-BT_Subscription, and the Description text is the entity summary
    /// attached to it. BTBaseCmdLet supplies Ticket, RetrieveFiltersForParameter and
    /// RetrieveEntities, and InternalProcess below overrides its hook where all the work of this
    /// command happens.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BT_Subscription")]
    [Description("Subscription entity class for storing a single subscription.\n            Used for reoccurring billing.")]
    public class GetBTSubscription : BTBaseCmdLet
    {
        /// <summary>
        /// Left at the int default of 0 when not supplied, and copied straight into the request's
        /// Offset without any range check.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.")]
        public int PageOffset;

        /// <summary>
        /// Used here only as an argument passed to RetrieveEntities, and whether more than one page
        /// is fetched is decided there.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.")]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// A plain bool rather than a SwitchParameter, so callers write -ShouldUnmaskProperties
        /// $true. It is only forwarded to RetrieveEntities and has no effect on the filters.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.")]
        public bool ShouldUnmaskProperties = false;

        /// <summary>
        /// Defaults to 100 when not bound and is used twice: as the request's Count and as a
        /// separate argument to RetrieveEntities.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.")]
        public int PageSize = 100;

        /// <summary>
        /// Both aliases bind to this one field, so -FilterBy_Guid_Id and -FilterBy_Guid_Id_IN
        /// behave identically here. It is typed object[] so values may arrive as Guid, string or
        /// PSObject-wrapped, and InternalProcess unwraps them before building filters.
        /// </summary>
        [Alias(new string[] { "FilterBy_Guid_Id", "FilterBy_Guid_Id_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public object[] Id;

        /// <summary>
        /// A single string rather than a bool. InternalProcess wraps it in a one-element array and
        /// sends it with the Single value type, so RetrieveFiltersForParameter interprets its text.
        /// </summary>
        [Alias(new string[] { "FilterBy_Boolean_IsDeleted" })]
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        public string IsDeleted;

        /// <summary>
        /// Date filters stay raw strings and are passed as an array with the DateTime type name, so
        /// parsing them is left to RetrieveFiltersForParameter. Updated and the four subscription
        /// and billing date parameters follow the same pattern.
        /// </summary>
        [Alias(new string[] { "FilterBy_DateTime_Created" })]
        [Parameter(Mandatory = false, HelpMessage = "Gets or sets the create date.")]
        public string[] Created;

        /// <summary>
        /// Every sortable property has an Ascending and a Descending switch. Supplying both of a
        /// pair, or any two SortBy_ switches at all, makes InternalProcess throw, because it
        /// permits a single Order.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.")]
        public SwitchParameter SortBy_Created_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.")]
        public SwitchParameter SortBy_Created_Descending;

        [Alias(new string[] { "FilterBy_DateTime_Updated" })]
        [Parameter(Mandatory = false, HelpMessage = "The update date.")]
        public string[] Updated;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.")]
        public SwitchParameter SortBy_Updated_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.")]
        public SwitchParameter SortBy_Updated_Descending;

        /// <summary>
        /// Holds Int32 values but is typed object[] and unwrapped the same way as the Guid list
        /// parameters.
        /// </summary>
        [Alias(new string[] { "FilterBy_Int32_Version", "FilterBy_Int32_Version_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "The version.")]
        public object[] Version;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter SortBy_Version_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter SortBy_Version_Descending;

        [Alias(new string[] { "FilterBy_Guid_SystemUserId", "FilterBy_Guid_SystemUserId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "System user ID of the original creator.")]
        public object[] SystemUserId;

        /// <summary>
        /// Handled like Id: the elements are unwrapped, then sent as Guid filters on the
        /// WorkgroupOrganizationId property.
        /// </summary>
        [Alias(new string[] { "FilterBy_Guid_WorkgroupOrganizationId", "FilterBy_Guid_WorkgroupOrganizationId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "The organization ID associated with the subscription.")]
        public object[] WorkgroupOrganizationId;

        [Alias(new string[] { "FilterBy_DateTime_SubscriptionStartDate" })]
        [Parameter(Mandatory = false, HelpMessage = "The date when the subscription will start and all the benefits apply.")]
        public string[] SubscriptionStartDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by SubscriptionStartDate.")]
        public SwitchParameter SortBy_SubscriptionStartDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by SubscriptionStartDate.")]
        public SwitchParameter SortBy_SubscriptionStartDate_Descending;

        [Alias(new string[] { "FilterBy_DateTime_SubscriptionEndDate" })]
        [Parameter(Mandatory = false, HelpMessage = "The date when the subscription will end and all the benefits stop.")]
        public string[] SubscriptionEndDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by SubscriptionEndDate.")]
        public SwitchParameter SortBy_SubscriptionEndDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by SubscriptionEndDate.")]
        public SwitchParameter SortBy_SubscriptionEndDate_Descending;

        [Alias(new string[] { "FilterBy_DateTime_BillingStartDate" })]
        [Parameter(Mandatory = false, HelpMessage = "The date when the charge will start.")]
        public string[] BillingStartDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by BillingStartDate.")]
        public SwitchParameter SortBy_BillingStartDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by BillingStartDate.")]
        public SwitchParameter SortBy_BillingStartDate_Descending;

        [Alias(new string[] { "FilterBy_DateTime_BillingEndDate" })]
        [Parameter(Mandatory = false, HelpMessage = "The date when the charge will end.")]
        public string[] BillingEndDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by BillingEndDate.")]
        public SwitchParameter SortBy_BillingEndDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by BillingEndDate.")]
        public SwitchParameter SortBy_BillingEndDate_Descending;

        [Alias(new string[] { "FilterBy_Guid_ProductSkuId", "FilterBy_Guid_ProductSkuId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "The product sku ID.")]
        public object[] ProductSkuId;

        /// <summary>
        /// Int32 list filter with sort switches. Its values go through the same unwrap-then-filter
        /// path as Version.
        /// </summary>
        [Alias(new string[] { "FilterBy_Int32_AgreementMonths", "FilterBy_Int32_AgreementMonths_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "The number of months a customer agreed to continue their subscription.")]
        public object[] AgreementMonths;

        [Parameter(Mandatory = false, HelpMessage = "Sort by AgreementMonths.")]
        public SwitchParameter SortBy_AgreementMonths_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by AgreementMonths.")]
        public SwitchParameter SortBy_AgreementMonths_Descending;

        /// <summary>
        /// Enum filters take their values as strings. InternalProcess pairs each one with the
        /// assembly-qualified name of a ManagementProxy enum type.
        /// </summary>
        [Alias(new string[] { "FilterBy_SubscriptionProrationType" })]
        [Parameter(Mandatory = false, HelpMessage = "Filter by SubscriptionProrationType.")]
        public string[] SubscriptionProrationType;

        /// <summary>
        /// Per the help text, 1, 3 and 12 stand for monthly, quarterly and annual billing. The code
        /// does not restrict the values, so any Int32 is passed on as a filter value.
        /// </summary>
        [Alias(new string[] { "FilterBy_Int32_BillingFrequencyMonths", "FilterBy_Int32_BillingFrequencyMonths_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "The billing frequency months.\n            Monthly = 1, Quarterly = 3, Annual = 12")]
        public object[] BillingFrequencyMonths;

        [Parameter(Mandatory = false, HelpMessage = "Sort by BillingFrequencyMonths.")]
        public SwitchParameter SortBy_BillingFrequencyMonths_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by BillingFrequencyMonths.")]
        public SwitchParameter SortBy_BillingFrequencyMonths_Descending;

        /// <summary>
        /// String-valued enum filter, checked against the SubscriptionProcessState enum type named
        /// in InternalProcess.
        /// </summary>
        [Alias(new string[] { "FilterBy_SubscriptionProcessState" })]
        [Parameter(Mandatory = false, HelpMessage = "Filter by SubscriptionProcessState.")]
        public string[] SubscriptionProcessState;

        [Alias(new string[] { "FilterBy_ErrorCode" })]
        [Parameter(Mandatory = false, HelpMessage = "Filter by ErrorCode.")]
        public string[] ErrorCode;

        [Alias(new string[] { "FilterBy_SubscriptionRenewalPolicy" })]
        [Parameter(Mandatory = false, HelpMessage = "Filter by SubscriptionRenewalPolicy.")]
        public string[] SubscriptionRenewalPolicy;

        /// <summary>
        /// Filters the ReferenceEntityId property. The hidden EntityReferenceId parameter below
        /// targets the same property.
        /// </summary>
        [Alias(new string[] { "FilterBy_Guid_ReferenceEntityId", "FilterBy_Guid_ReferenceEntityId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Reference entity id.")]
        public object[] ReferenceEntityId;

        /// <summary>
        /// Hidden from tab completion by DontShow and marked with HideCmdletHelpDoc. When bound, it
        /// adds filters on ReferenceEntityId just as ReferenceEntityId does, so supplying both adds
        /// two filter sets that are ANDed.
        /// </summary>
        [HideCmdletHelpDoc(true)]
        [Alias(new string[] { "FilterBy_Guid_EntityReferenceId", "FilterBy_Guid_EntityReferenceId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Entity reference id.", DontShow = true)]
        public object[] EntityReferenceId;

        /// <summary>
        /// Its values are paired with the SubscriptionEntityReferenceType enum, not with an enum
        /// named ReferenceEntityType.
        /// </summary>
        [Alias(new string[] { "FilterBy_ReferenceEntityType" })]
        [Parameter(Mandatory = false, HelpMessage = "Filter by ReferenceEntityType.")]
        public string[] ReferenceEntityType;

        /// <summary>
        /// Hidden twin of ReferenceEntityType: it builds filters on the same ReferenceEntityType
        /// property with the same enum type.
        /// </summary>
        [HideCmdletHelpDoc(true)]
        [Alias(new string[] { "FilterBy_SubscriptionEntityReferenceType" })]
        [Parameter(Mandatory = false, HelpMessage = "Filter by SubscriptionEntityReferenceType.", DontShow = true)]
        public string[] SubscriptionEntityReferenceType;

        private Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>>()
        {
            { new Tuple<string, string>("Customer", "ProjectStats"), new Tuple<string, string>("OrganizationId", "OrganizationId") },
            { new Tuple<string, string>("Customer", "ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId") },
            { new Tuple<string, string>("CustomerDevice", "CustomerDeviceUser"), new Tuple<string, string>("Id", "DeviceId") },
            { new Tuple<string, string>("CustomerDevice", "CustomerDeviceUserModule"), new Tuple<string, string>("Id", "DeviceId") },
            { new Tuple<string, string>("CustomerDevice", "ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId") },
            { new Tuple<string, string>("CustomerEndUser", "CustomerDeviceUser"), new Tuple<string, string>("Id", "EndUserId") },
            { new Tuple<string, string>("CustomerEndUser", "CustomerDeviceUserModule"), new Tuple<string, string>("Id", "EndUserId") },
            { new Tuple<string, string>("CustomerEndUser", "Customer"), new Tuple<string, string>("OrganizationId", "OrganizationId") },
            { new Tuple<string, string>("CustomerEndUser", "ActiveSubscription"), new Tuple<string, string>("ActiveSubscriptionId", "Id") },
            { new Tuple<string, string>("CustomerEndUser", "ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId") },
            { new Tuple<string, string>("CustomerEndUser", "Subscription"), new Tuple<string, string>("Id", "ReferenceEntityId") },
            { new Tuple<string, string>("CustomerGroup", "ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId") },
            { new Tuple<string, string>("CustomerResource", "ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId") },
            { new Tuple<string, string>("Endpoint", "ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId") },
            { new Tuple<string, string>("OfferingInstance", "AssignedToUser"), new Tuple<string, string>("AssignedToUserId", "Id") },
            { new Tuple<string, string>("OfferingInstance", "OfferingMetadata"), new Tuple<string, string>("OfferingMetadataId", "Id") },
            { new Tuple<string, string>("OfferingInstance", "Customer"), new Tuple<string, string>("OrganizationId", "OrganizationId") },
            { new Tuple<string, string>("OrganizationMember", "SystemUser"), new Tuple<string, string>("SystemUserId", "Id") },
            { new Tuple<string, string>("OrganizationMember", "Workgroup"), new Tuple<string, string>("OrganizationId", "WorkgroupOrganizationId") },
            { new Tuple<string, string>("TeamMembership", "SystemUser"), new Tuple<string, string>("SystemUserId", "Id") },
            { new Tuple<string, string>("Workgroup", "Customer"), new Tuple<string, string>("Id", "WorkgroupId") },
        };

        private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>()
        {
            { "ActiveSubscription", "Subscription" },
            { "AssignedToUser", "SystemUser" },
        };

        /// <summary>
        /// Builds filters and orders from MyInvocation.BoundParameters, which lists only the
        /// parameters the caller actually supplied. Fields left at their defaults, such as
        /// PageSize, therefore never become filters. The branches are independent, and their order
        /// fixes the order in which filters and orders are appended.
        /// </summary>
        protected override void InternalProcess()
        {
			// All collected filters end up in one Condition with IsOrCondition false, so a
			// subscription must match every filter. With no filter parameters the array is empty.
			var filters = new List<Filter>();
            var orders = new List<Order>();
            var joins = new List<Join>();

            var conditionalJoinKeysValuesPairs = new Dictionary<Tuple<string, string>, List<Filter>>();
			
            // ContainsKey tests only whether the parameter was supplied, not its value, so an
            // explicitly bound array of any length reaches RetrieveFiltersForParameter.
            if (MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // PowerShell can pass array elements wrapped in PSObject, and taking BaseObject
                // leaves the raw value. For example, a wrapped Guid is replaced by the Guid
                // itself, while plain elements pass through unchanged. The unwrapped array is
                // written back to the field before use.
                Id = Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Uses the Uuid value type and the Guid type name. The resulting filters are
                // appended rather than replacing earlier ones, so one parameter can contribute
                // several filters.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Uuid, "Id", "Guid", "Id", Id));
            }

            if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
				// Wrapping the single string gives the helper the same object[] shape that the
				// list parameters use.
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Single, "IsDeleted", "Boolean", "IsDeleted", new object[] { IsDeleted }));
            }

            if (MyInvocation.BoundParameters.ContainsKey("Created"))
            {
				// Array value type: all supplied strings go to the helper in one call. For
				// example, -Created with two date strings passes both together.
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Array, "Created", "DateTime", "Created", Created));
            }

            // Only the presence of the switch matters and its value is never read, so any bound
            // SortBy_ switch adds an Order.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Ascending"))
            {
                orders.Add(new Order { PropertyName = "Created", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Descending"))
            {
                orders.Add(new Order { PropertyName = "Created", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Array, "Updated", "DateTime", "Updated", Updated));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Ascending"))
            {
                orders.Add(new Order { PropertyName = "Updated", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Descending"))
            {
                orders.Add(new Order { PropertyName = "Updated", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                // Same unwrap as Id. The Int32 type name tells the helper what kind of values
                // these are, even though the value-type argument is the same one the Guid
                // parameters use.
                Version = Version.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Uuid, "Version", "Int32", "Version", Version));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                orders.Add(new Order { PropertyName = "Version", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                orders.Add(new Order { PropertyName = "Version", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
            {
                SystemUserId = SystemUserId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Uuid, "SystemUserId", "Guid", "SystemUserId", SystemUserId));
            }

            if (MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId"))
            {
                WorkgroupOrganizationId = WorkgroupOrganizationId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Uuid, "WorkgroupOrganizationId", "Guid", "WorkgroupOrganizationId", WorkgroupOrganizationId));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SubscriptionStartDate"))
            {
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Array, "SubscriptionStartDate", "DateTime", "SubscriptionStartDate", SubscriptionStartDate));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_SubscriptionStartDate_Ascending"))
            {
                orders.Add(new Order { PropertyName = "SubscriptionStartDate", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_SubscriptionStartDate_Descending"))
            {
                orders.Add(new Order { PropertyName = "SubscriptionStartDate", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SubscriptionEndDate"))
            {
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Array, "SubscriptionEndDate", "DateTime", "SubscriptionEndDate", SubscriptionEndDate));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_SubscriptionEndDate_Ascending"))
            {
                orders.Add(new Order { PropertyName = "SubscriptionEndDate", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_SubscriptionEndDate_Descending"))
            {
                orders.Add(new Order { PropertyName = "SubscriptionEndDate", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("BillingStartDate"))
            {
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Array, "BillingStartDate", "DateTime", "BillingStartDate", BillingStartDate));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_BillingStartDate_Ascending"))
            {
                orders.Add(new Order { PropertyName = "BillingStartDate", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_BillingStartDate_Descending"))
            {
                orders.Add(new Order { PropertyName = "BillingStartDate", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("BillingEndDate"))
            {
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Array, "BillingEndDate", "DateTime", "BillingEndDate", BillingEndDate));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_BillingEndDate_Ascending"))
            {
                orders.Add(new Order { PropertyName = "BillingEndDate", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_BillingEndDate_Descending"))
            {
                orders.Add(new Order { PropertyName = "BillingEndDate", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("ProductSkuId"))
            {
                // ProductSkuId follows the Guid list path: the elements are unwrapped, then Uuid
                // filters are built on the ProductSkuId property.
                ProductSkuId = ProductSkuId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Uuid, "ProductSkuId", "Guid", "ProductSkuId", ProductSkuId));
            }

            if (MyInvocation.BoundParameters.ContainsKey("AgreementMonths"))
            {
                AgreementMonths = AgreementMonths.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Uuid, "AgreementMonths", "Int32", "AgreementMonths", AgreementMonths));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_AgreementMonths_Ascending"))
            {
                orders.Add(new Order { PropertyName = "AgreementMonths", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_AgreementMonths_Descending"))
            {
                orders.Add(new Order { PropertyName = "AgreementMonths", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SubscriptionProrationType"))
            {
				// The enum is identified by its assembly-qualified type name as a string rather
				// than by a Type object. Each enum filter below uses the same string form.
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "SubscriptionProrationType", "ManagementProxy.ManagementService.SubscriptionProrationType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "SubscriptionProrationType", SubscriptionProrationType));
            }

            if (MyInvocation.BoundParameters.ContainsKey("BillingFrequencyMonths"))
            {
                BillingFrequencyMonths = BillingFrequencyMonths.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Uuid, "BillingFrequencyMonths", "Int32", "BillingFrequencyMonths", BillingFrequencyMonths));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_BillingFrequencyMonths_Ascending"))
            {
                orders.Add(new Order { PropertyName = "BillingFrequencyMonths", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_BillingFrequencyMonths_Descending"))
            {
                orders.Add(new Order { PropertyName = "BillingFrequencyMonths", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SubscriptionProcessState"))
            {
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "SubscriptionProcessState", "ManagementProxy.ManagementService.SubscriptionProcessState, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "SubscriptionProcessState", SubscriptionProcessState));
            }

            if (MyInvocation.BoundParameters.ContainsKey("ErrorCode"))
            {
				// ErrorCode values are paired with the ManagementProxy ErrorCode enum type name
				// and filter the ErrorCode property.
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "ErrorCode", "ManagementProxy.ManagementService.ErrorCode, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "ErrorCode", ErrorCode));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SubscriptionRenewalPolicy"))
            {
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "SubscriptionRenewalPolicy", "ManagementProxy.ManagementService.SubscriptionRenewalPolicy, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "SubscriptionRenewalPolicy", SubscriptionRenewalPolicy));
            }

            if (MyInvocation.BoundParameters.ContainsKey("ReferenceEntityId"))
            {
                // Unwrapped like Id so that Guids arriving from pipeline objects reach the helper
                // as plain values.
                ReferenceEntityId = ReferenceEntityId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Uuid, "ReferenceEntityId", "Guid", "ReferenceEntityId", ReferenceEntityId));
            }

            if (MyInvocation.BoundParameters.ContainsKey("EntityReferenceId"))
            {
                EntityReferenceId = EntityReferenceId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // The property argument is ReferenceEntityId while the name argument is
                // EntityReferenceId, so this hidden parameter filters the same property as the
                // ReferenceEntityId branch above.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Uuid, "ReferenceEntityId", "Guid", "EntityReferenceId", EntityReferenceId));
            }

            if (MyInvocation.BoundParameters.ContainsKey("ReferenceEntityType"))
            {
				// Parameter and property are both named ReferenceEntityType, but the enum type
				// passed is SubscriptionEntityReferenceType.
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "ReferenceEntityType", "ManagementProxy.ManagementService.SubscriptionEntityReferenceType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "ReferenceEntityType", ReferenceEntityType));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SubscriptionEntityReferenceType"))
            {
				// Mirrors the ReferenceEntityType branch exactly, except for the parameter name
				// passed as the fourth argument.
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "ReferenceEntityType", "ManagementProxy.ManagementService.SubscriptionEntityReferenceType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "SubscriptionEntityReferenceType", SubscriptionEntityReferenceType));
            }

            // Runs after all branches, so every order is counted. For example,
            // -SortBy_Created_Ascending together with -SortBy_Version_Descending gives a Count of
            // 2, and the command fails with a plain Exception before any request is built.
            if (orders.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            // EntityName comes from typeof(Subscription).Name, which is Subscription. Offset and
            // Count form the page window: PageOffset 200 with the default PageSize sends Offset
            // 200 and Count 100. Ticket is the value held by the base class.
            var request = new RetrieveRequest
            {
                Ticket = Ticket,
                EntityName = typeof(Subscription).Name,
                Offset = PageOffset,
                Count = PageSize,
                Condition = new Condition { IsOrCondition = false, Filters = filters.ToArray() },
            };

            foreach (var conditionalJoinKeysValuePair in conditionalJoinKeysValuesPairs)
            {
                var entityKeys = conditionalJoinKeysValuePair.Key;

                string otherEntityName;
                string otherEntityAlias = null;

                if (entityAliasToEntityNameDictionary.TryGetValue(entityKeys.Item2, out otherEntityName))
                {
                    otherEntityAlias = entityKeys.Item2;
                }
                else
                {
                    otherEntityName = entityKeys.Item2;
                }

                joins.Add(new Join
                {
                    Type = JoinType.Inner,
                    OtherEntityName = otherEntityName,
                    OtherEntityAlias = otherEntityAlias,
                    Condition = new Condition() { Filters = conditionalJoinKeysValuePair.Value.ToArray() },
                });
            }

            request.Joins = joins.ToArray();
            // Orders holds zero or one entry at this point. With zero, the request carries an
            // empty array.
            request.Orders = orders.ToArray();

            if (request.Joins.HasData())
            {
                request.ApplyDistinct = true;
            }

            // The entity and DTO types are given explicitly, and the lambda wraps each returned
            // Subscription in a SubscriptionDTO. RetrieveAll, PageSize and ShouldUnmaskProperties
            // are passed through unchanged, and RetrieveEntities decides what is written to the
            // pipeline.
            RetrieveEntities<Subscription, WelsaDex.PowerShell.DTOs.BT.SubscriptionDTO>(request, entity => new WelsaDex.PowerShell.DTOs.BT.SubscriptionDTO(entity), RetrieveAll, PageSize, ShouldUnmaskProperties);
        }
    }
}
