/*
 * Runs a PowerShell Get cmdlet that asks the management service for CustomerModuleSettings
 * records. Only parameters the caller actually bound are turned into Filter entries, and these are
 * ANDed into one Condition. Sort switches become Order entries, and at most one is allowed. Inner
 * joins are built from a per-join filter table, with an alias table to resolve join entity names.
 * The finished RetrieveRequest goes to the inherited RetrieveEntities together with a factory that
 * wraps each entity in CustomerModuleSettingsDTO, plus the paging, retrieve-all and unmask
 * options.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Management.Automation;
    using WelsaDex.PowerShell.DTOs.BT;
    using ObteNix;
    using global::ManagementProxy.ManagementService;

    /// <summary>
    /// See description for the GetBTCustomerModuleSettings class.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BT_CustomerModuleSettings")]
    [Description("Contains settings specific to a module and a customer.")]
    public class GetBTCustomerModuleSettings : BTBaseCmdLet
    {
        #region Parameters

        #region GetAll Parameters

        /// <summary>
        /// Page offset value.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
        public int PageOffset = 0;
        /// <summary>
        /// Page size value, indicates the max amount of entities retrieved in one request.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
        public int PageSize = 100;
        /// <summary>
        /// Retrieve all results.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
        public SwitchParameter RetrieveAll;
        /// <summary>
        /// Whether passwords are unmasked.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
        public bool ShouldUnmaskProperties;
        /// <summary>
        /// ID.
        /// </summary>
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public object[] Id;
        /// <summary>
        /// Is deleted.
        /// </summary>
        [Alias("FilterBy_Boolean_IsDeleted")]
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public string IsDeleted;
        /// <summary>
        /// Created.
        /// </summary>
        [Alias("FilterBy_DateTime_Created")]
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public string[] Created;
        /// <summary>
        /// Sort by Created.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
        public SwitchParameter SortBy_Created_Ascending;
        /// <summary>
        /// Sort by Created.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
        public SwitchParameter SortBy_Created_Descending;
        /// <summary>
        /// Updated.
        /// </summary>
        [Alias("FilterBy_DateTime_Updated")]
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public string[] Updated;
        /// <summary>
        /// Sort by Updated.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
        public SwitchParameter SortBy_Updated_Ascending;
        /// <summary>
        /// Sort by Updated.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
        public SwitchParameter SortBy_Updated_Descending;
        /// <summary>
        /// Version.
        /// </summary>
        [Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public object[] Version;
        /// <summary>
        /// Sort by Version.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Ascending;
        /// <summary>
        /// Sort by Version.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Descending;
        /// <summary>
        /// System user ID.
        /// </summary>
        [Alias("FilterBy_Guid_SystemUserId", "FilterBy_Guid_SystemUserId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        public object[] SystemUserId;
        /// <summary>
        /// Organization ID.
        /// </summary>
        [Alias("FilterBy_Guid_OrganizationId", "FilterBy_Guid_OrganizationId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
        public object[] OrganizationId;
        /// <summary>
        /// Name of the module.
        /// </summary>
        [Alias("FilterBy_String_ModuleName", "FilterBy_String_ModuleName_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Name of the module.", DontShow = false)]
        public object[] ModuleName;
        /// <summary>
        /// Sort by ModuleName.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ModuleName.", DontShow = false)]
        public SwitchParameter SortBy_ModuleName_Ascending;
        /// <summary>
        /// Sort by ModuleName.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ModuleName.", DontShow = false)]
        public SwitchParameter SortBy_ModuleName_Descending;
        /// <summary>
        /// The heartbeat interval in minutes.
        /// </summary>
        [Alias("FilterBy_Int32_HeartbeatIntervalInMinutes", "FilterBy_Int32_HeartbeatIntervalInMinutes_IN")]
        [Parameter(Mandatory = false, HelpMessage = "The heartbeat interval in minutes.", DontShow = false)]
        public object[] HeartbeatIntervalInMinutes;
        /// <summary>
        /// Sort by HeartbeatIntervalInMinutes.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by HeartbeatIntervalInMinutes.", DontShow = false)]
        public SwitchParameter SortBy_HeartbeatIntervalInMinutes_Ascending;
        /// <summary>
        /// Sort by HeartbeatIntervalInMinutes.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by HeartbeatIntervalInMinutes.", DontShow = false)]
        public SwitchParameter SortBy_HeartbeatIntervalInMinutes_Descending;
        #endregion
        #endregion
        /// <summary>
        /// Maps an (entity, other entity) pair to the pair of key properties that link them: first
        /// the property on the first entity, then the one on the other. For example, ("Workgroup",
        /// "Customer") maps to ("Id", "WorkgroupId"), and ("OfferingInstance", "AssignedToUser")
        /// maps to ("AssignedToUserId", "Id"). Some keys use an alias such as AssignedToUser or
        /// ActiveSubscription instead of a real entity name.
        /// </summary>
        private Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>> {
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
			{ new Tuple<string, string>("Workgroup", "Customer"), new Tuple<string, string>("Id", "WorkgroupId") }, };
        /// <summary>
        /// Resolves a join alias to the real entity it stands for. A name missing from this table
        /// is taken as a real entity name and used with no alias.
        /// </summary>
        private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string> {
			{ "ActiveSubscription", "Subscription" },
			{ "AssignedToUser", "SystemUser" }, };
        /// <summary>
        /// Builds the request in a fixed order: filters and orders from bound parameters, then the
        /// single-sort check, then the base request, then joins, distinct and orders. Only after
        /// all of that is the request handed to RetrieveEntities.
        /// </summary>
        protected override void InternalProcess()
        {
            // Every filter collected here ends up in one Condition with IsOrCondition false, so a
            // record must match all of them.
            var filters = new List<Filter>();
            // Each SortBy_ switch adds one Order. More than one Order is rejected further down.
            var orders = new List<Order>();
            var joins = new List<Join>();
            // Keyed by the same (entity, other entity) pair shape as
            // entityToOtherEntityKeyDictionary. Each entry becomes one inner join whose condition
            // holds the listed filters.
            Dictionary<Tuple<string, string>, List<Filter>> joinNameToFiltersDictionary = new Dictionary<Tuple<string, string>, List<Filter>>();
            // BoundParameters is keyed by the canonical parameter name, so this check is true
            // whether the caller typed -Id, -FilterBy_Guid_Id or -FilterBy_Guid_Id_IN. Unbound
            // parameters add no filter, even when their field has a default value.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Values from the pipeline or from variables can arrive wrapped in PSObject.
                // Replacing each wrapper with its BaseObject means filter building sees the raw
                // Guid, string or number rather than the wrapper. The same unwrapping is repeated
                // for every object[] filter below.
                this.Id = this.Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // The arguments are the value kind, the parameter name, the type label matching
                // the alias (Guid), the entity property to filter on, and the unwrapped values.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Object, "Id", "Guid", "Id", this.Id));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                // IsDeleted is a single string, not an array, so it is wrapped in a one-element
                // array and passed with the Switch value kind.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Switch, "IsDeleted", "Boolean", "IsDeleted", new object[] { this.IsDeleted }));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                // Created values stay as strings with the String value kind and the DateTime type
                // label. They are not unwrapped from PSObject, because the field is typed
                // string[].
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.String, "Created", "DateTime", "Created", this.Created));
            }

            // Only the presence of the switch is checked, not its value. Any bound SortBy_ switch
            // therefore adds an Order.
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
                // Handled the same way as Created: a string array with the DateTime type label.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.String, "Updated", "DateTime", "Updated", this.Updated));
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
                this.Version = this.Version.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Version uses the Int32 type label. Its values are unwrapped first, like the
                // other object[] filters.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Object, "Version", "Int32", "Version", this.Version));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                orders.Add(new Order { PropertyName = "Version", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                orders.Add(new Order { PropertyName = "Version", IsAscending = false });
            }
            // SystemUserId and OrganizationId below filter on Guid properties that carry the same
            // names as the parameters.
            if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
            {
                this.SystemUserId = this.SystemUserId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Object, "SystemUserId", "Guid", "SystemUserId", this.SystemUserId));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
            {
                this.OrganizationId = this.OrganizationId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Object, "OrganizationId", "Guid", "OrganizationId", this.OrganizationId));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("ModuleName"))
            {
                this.ModuleName = this.ModuleName.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // ModuleName uses the String type label but the Object value kind, because the
                // parameter is object[] and is unwrapped first.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Object, "ModuleName", "String", "ModuleName", this.ModuleName));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_ModuleName_Ascending"))
            {
                orders.Add(new Order { PropertyName = "ModuleName", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_ModuleName_Descending"))
            {
                orders.Add(new Order { PropertyName = "ModuleName", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("HeartbeatIntervalInMinutes"))
            {
                this.HeartbeatIntervalInMinutes = this.HeartbeatIntervalInMinutes.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Uses the Int32 type label and the Object value kind, the same as Version.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Object, "HeartbeatIntervalInMinutes", "Int32", "HeartbeatIntervalInMinutes", this.HeartbeatIntervalInMinutes));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_HeartbeatIntervalInMinutes_Ascending"))
            {
                orders.Add(new Order { PropertyName = "HeartbeatIntervalInMinutes", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_HeartbeatIntervalInMinutes_Descending"))
            {
                orders.Add(new Order { PropertyName = "HeartbeatIntervalInMinutes", IsAscending = false });
            }
            // Only one sort order is allowed per request. For example, -SortBy_Created_Ascending
            // together with -SortBy_Version_Descending gives two orders and fails here. So does
            // giving both the ascending and descending switch for one property. No sort switch
            // leaves an empty Orders array.
            if (orders.Count > 1)
            {
                // Thrown before any request is built, so no call to the service is made.
                throw new Exception("Only one SortBy_ switch should be specified.");
            }
            // The entity name comes from the CustomerModuleSettings type name, which ties the
            // request to the same type used as the generic argument in RetrieveEntities. With no
            // paging parameters, Offset is 0 and Count is 100.
            var retrieveRequest = new RetrieveRequest
            {
                Ticket = this.Ticket,
                EntityName = typeof(CustomerModuleSettings).Name,
                Offset = this.PageOffset,
                Count = this.PageSize,
                Condition = new Condition { IsOrCondition = false, Filters = filters.ToArray() },
            };
            // Each join key's second item names the joined entity, either directly or as an alias.
            foreach (var key in joinNameToFiltersDictionary.Keys)
            {
                var joinEntityAlias = (string)null;
                var joinEntityName = (string)null;
                // An alias hit, such as "ActiveSubscription", yields the entity name
                // "Subscription" and keeps "ActiveSubscription" as the alias. A miss, such as
                // "Customer", uses "Customer" as the entity name and leaves the alias null.
                if (this.entityAliasToEntityNameDictionary.TryGetValue(key.Item2, out joinEntityName))
                {
                    joinEntityAlias = key.Item2;
                }
                else
                {
                    joinEntityName = key.Item2;
                }
                // Every join is an inner join. A settings record is kept only if at least one row
                // of the other entity matches that join's filters.
                joins.Add(new Join
                {
                    Type = JoinType.Inner,
                    OtherEntityName = joinEntityName,
                    OtherEntityAlias = joinEntityAlias,
                    Condition = new Condition { Filters = joinNameToFiltersDictionary[key].ToArray() },
                });
            }
            // Joins and orders are set after the initializer because they are only complete once
            // the loop and the sort check have run.
            retrieveRequest.Joins = joins.ToArray();
            retrieveRequest.Orders = orders.ToArray();
            // An inner join can yield the same settings record once for each matching joined row.
            // Turning on distinct when any join exists collapses those repeats.
            if (retrieveRequest.Joins.HasData())
            {
                retrieveRequest.ApplyDistinct = true;
            }
            // PageSize is passed again next to RetrieveAll, along with the unmask flag. The lambda
            // builds the CustomerModuleSettingsDTO for each entity that RetrieveEntities returns.
            this.RetrieveEntities<CustomerModuleSettings, CustomerModuleSettingsDTO>(retrieveRequest, (entity) => { return new CustomerModuleSettingsDTO(entity); }, this.RetrieveAll, this.PageSize, this.ShouldUnmaskProperties);
        }
    }
}
