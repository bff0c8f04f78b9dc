/*
 * Implements a PowerShell "Get" cmdlet that reads ExtendedProperty records. Only parameters the
 * caller actually bound are turned into filters and sort orders. Those filters and orders,
 * together with paging values, go into a single RetrieveRequest that is passed to the inherited
 * RetrieveEntities. Each returned entity is wrapped in an ExtendedPropertyDTO. More than one sort
 * switch is rejected before any request is built. Entries in the per-join filter dictionary become
 * inner joins, with alias names resolved through entityAliasToEntityNameDictionary, and distinct
 * results are requested whenever joins exist.
 */
using ObteNix;
using ManagementProxy.ManagementService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using WelsaDex.PowerShell.DTOs.BT;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Exposed to PowerShell as Get-BT_ExtendedProperty; every parameter is optional, so a bare
    /// call builds a request with no filters and only the default paging.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BT_ExtendedProperty")]
    [System.ComponentModel.Description("Represents an entity extended property.")]
    public class GetBTExtendedProperty : BTBaseCmdLet
    {
        #region Parameters
        /// <summary>
        /// Maximum number of entities per request; it is used both as the request Count and as the
        /// page size handed to RetrieveEntities, so the two always agree (default 100).
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
        public int PageSize = 100;

        /// <summary>
        /// Becomes the request Offset; an int field, so it defaults to 0 when not given.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
        public int PageOffset;

        /// <summary>
        /// Passed unchanged to RetrieveEntities as its retrieve-all flag; this cmdlet does no
        /// paging loop of its own.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// Forwarded as the last argument of RetrieveEntities and not read anywhere else here.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
        public Boolean ShouldUnmaskProperties;

        /// <summary>
        /// Typed as object[] so values can arrive as PSObject wrappers, for example from the
        /// pipeline or from expressions; InternalProcess unwraps them before filtering. The plain
        /// alias and the _IN alias both bind to this same array.
        /// </summary>
        [Alias(new string[] { "FilterBy_Guid_Id", "FilterBy_Guid_Id_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public object[] Id;

        /// <summary>
        /// A string rather than a bool, so the value is passed through to
        /// RetrieveFiltersForParameter as typed and is not unwrapped.
        /// </summary>
        [Alias(new string[] { "FilterBy_Boolean_IsDeleted" })]
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public String IsDeleted;

        /// <summary>
        /// One or more strings handed over with the DateTime value type; how the entries are read
        /// is decided by RetrieveFiltersForParameter.
        /// </summary>
        [Alias(new string[] { "FilterBy_DateTime_Created" })]
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public string[] Created;

        /// <summary>
        /// Sort switches count as set whenever they are bound, whatever value they carry. Setting
        /// any two of them, even both directions for the same property, makes InternalProcess
        /// throw.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
        public SwitchParameter SortBy_Created_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
        public SwitchParameter SortBy_Created_Descending;

        [Alias(new string[] { "FilterBy_DateTime_Updated" })]
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public string[] Updated;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
        public SwitchParameter SortBy_Updated_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
        public SwitchParameter SortBy_Updated_Descending;

        /// <summary>
        /// Like Id, taken as object[] and unwrapped from PSObject before its filters are built.
        /// </summary>
        [Alias(new string[] { "FilterBy_Int32_Version", "FilterBy_Int32_Version_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public object[] Version;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Descending;

        /// <summary>
        /// Unwrapped and filtered in the same way as Id.
        /// </summary>
        [Alias(new string[] { "FilterBy_Guid_SystemUserId", "FilterBy_Guid_SystemUserId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        public object[] SystemUserId;

        /// <summary>
        /// Filtered through the same path as the other object[] parameters and labelled "String"
        /// for RetrieveFiltersForParameter.
        /// </summary>
        [Alias(new string[] { "FilterBy_String_ReferenceEntityType", "FilterBy_String_ReferenceEntityType_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Reference entity type.", DontShow = false)]
        public object[] ReferenceEntityType;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ReferenceEntityType.", DontShow = false)]
        public SwitchParameter SortBy_ReferenceEntityType_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ReferenceEntityType.", DontShow = false)]
        public SwitchParameter SortBy_ReferenceEntityType_Descending;

        [Alias(new string[] { "FilterBy_Guid_ReferenceEntityId", "FilterBy_Guid_ReferenceEntityId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Reference entity id.", DontShow = false)]
        public object[] ReferenceEntityId;

        [Alias(new string[] { "FilterBy_String_Name", "FilterBy_String_Name_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Name.", DontShow = false)]
        public object[] Name;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Name.", DontShow = false)]
        public SwitchParameter SortBy_Name_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Name.", DontShow = false)]
        public SwitchParameter SortBy_Name_Descending;

        [Alias(new string[] { "FilterBy_Boolean_IsEncrypted" })]
        [Parameter(Mandatory = false, HelpMessage = "Is encrypted.", DontShow = false)]
        public String IsEncrypted;

        /// <summary>
        /// The last filter parameter checked in InternalProcess; it follows the same
        /// unwrap-then-filter steps as Id.
        /// </summary>
        [Alias(new string[] { "FilterBy_Guid_WorkgroupOrganizationId", "FilterBy_Guid_WorkgroupOrganizationId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Workgroup organization id.", DontShow = false)]
        public object[] WorkgroupOrganizationId;
        #endregion

        /// <summary>
        /// Maps a pair (this entity, other entity) to the pair of key properties that link them:
        /// Item1 on the first entity and Item2 on the other. For example, ("CustomerEndUser",
        /// "ActiveSubscription") links CustomerEndUser.ActiveSubscriptionId to the other entity's
        /// Id.
        /// </summary>
        private Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>>()
            {
                { Tuple.Create("Customer", "ProjectStats"), Tuple.Create("OrganizationId", "OrganizationId") },
                { Tuple.Create("Customer", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") },
                { Tuple.Create("CustomerDevice", "CustomerDeviceUser"), Tuple.Create("Id", "DeviceId") },
                { Tuple.Create("CustomerDevice", "CustomerDeviceUserModule"), Tuple.Create("Id", "DeviceId") },
                { Tuple.Create("CustomerDevice", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") },
                { Tuple.Create("CustomerEndUser", "CustomerDeviceUser"), Tuple.Create("Id", "EndUserId") },
                { Tuple.Create("CustomerEndUser", "CustomerDeviceUserModule"), Tuple.Create("Id", "EndUserId") },
                { Tuple.Create("CustomerEndUser", "Customer"), Tuple.Create("OrganizationId", "OrganizationId") },
                { Tuple.Create("CustomerEndUser", "ActiveSubscription"), Tuple.Create("ActiveSubscriptionId", "Id") },
                { Tuple.Create("CustomerEndUser", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") },
                { Tuple.Create("CustomerEndUser", "Subscription"), Tuple.Create("Id", "ReferenceEntityId") },
                { Tuple.Create("CustomerGroup", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") },
                { Tuple.Create("CustomerResource", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") },
                { Tuple.Create("Endpoint", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") },
                { Tuple.Create("OfferingInstance", "AssignedToUser"), Tuple.Create("AssignedToUserId", "Id") },
                { Tuple.Create("OfferingInstance", "OfferingMetadata"), Tuple.Create("OfferingMetadataId", "Id") },
                { Tuple.Create("OfferingInstance", "Customer"), Tuple.Create("OrganizationId", "OrganizationId") },
                { Tuple.Create("OrganizationMember", "SystemUser"), Tuple.Create("SystemUserId", "Id") },
                { Tuple.Create("OrganizationMember", "Workgroup"), Tuple.Create("OrganizationId", "WorkgroupOrganizationId") },
                { Tuple.Create("TeamMembership", "SystemUser"), Tuple.Create("SystemUserId", "Id") },
                { Tuple.Create("Workgroup", "Customer"), Tuple.Create("Id", "WorkgroupId") },
            };

        /// <summary>
        /// Names that stand for a real entity under another name. A join target found here is sent
        /// with the real entity name and keeps the alias, so "ActiveSubscription" becomes entity
        /// Subscription with alias ActiveSubscription.
        /// </summary>
        private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>()
            {
                { "ActiveSubscription", "Subscription" },
                { "AssignedToUser", "SystemUser" },
            };

        /// <summary>
        /// Builds the request in a fixed order: filters and orders from bound parameters, the
        /// sort-count check, the base request, joins, then orders and the distinct flag. After that
        /// it delegates retrieval and output to RetrieveEntities.
        /// </summary>
        protected override void InternalProcess()
        {
            // Every filter collected here ends up in one AND condition on the request.
            List<Filter> filterList = new List<Filter>();
            List<Order> orderList = new List<Order>();
            List<Join> joinList = new List<Join>();
            // Keyed by (entity, other entity) pairs; each entry becomes one inner join whose
            // condition holds that entry's filter list.
            Dictionary<Tuple<string, string>, List<Filter>> joinFilterListDictionary = new Dictionary<Tuple<string, string>, List<Filter>>();

            // BoundParameters is checked instead of the field value, so a parameter the caller
            // left out adds no filter, while one passed explicitly, even empty, does.
            if (MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Replaces each PSObject with its BaseObject and keeps other values as they are,
                // so the filter builder sees the raw values; the field itself is overwritten with
                // the unwrapped array.
                Id = Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filterList.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "Id", "Guid", "Id", Id));
            }
            if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                filterList.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Boolean, "IsDeleted", "Boolean", "IsDeleted", IsDeleted));
            }
            if (MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                filterList.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "Created", "DateTime", "Created", Created));
            }
            // Ascending and descending switches each add their own Order; the count check below is
            // what stops several from being combined.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Ascending"))
            {
                orderList.Add(new Order { PropertyName = "Created", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Descending"))
            {
                orderList.Add(new Order { PropertyName = "Created", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                filterList.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "Updated", "DateTime", "Updated", Updated));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Ascending"))
            {
                orderList.Add(new Order { PropertyName = "Updated", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Descending"))
            {
                orderList.Add(new Order { PropertyName = "Updated", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                Version = Version.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filterList.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "Version", "Int32", "Version", Version));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                orderList.Add(new Order { PropertyName = "Version", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                orderList.Add(new Order { PropertyName = "Version", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
            {
                SystemUserId = SystemUserId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filterList.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "SystemUserId", "Guid", "SystemUserId", SystemUserId));
            }
            if (MyInvocation.BoundParameters.ContainsKey("ReferenceEntityType"))
            {
                ReferenceEntityType = ReferenceEntityType.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filterList.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "ReferenceEntityType", "String", "ReferenceEntityType", ReferenceEntityType));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ReferenceEntityType_Ascending"))
            {
                orderList.Add(new Order { PropertyName = "ReferenceEntityType", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ReferenceEntityType_Descending"))
            {
                orderList.Add(new Order { PropertyName = "ReferenceEntityType", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("ReferenceEntityId"))
            {
                ReferenceEntityId = ReferenceEntityId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filterList.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "ReferenceEntityId", "Guid", "ReferenceEntityId", ReferenceEntityId));
            }
            if (MyInvocation.BoundParameters.ContainsKey("Name"))
            {
                Name = Name.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filterList.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "Name", "String", "Name", Name));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Ascending"))
            {
                orderList.Add(new Order { PropertyName = "Name", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Descending"))
            {
                orderList.Add(new Order { PropertyName = "Name", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("IsEncrypted"))
            {
                filterList.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Boolean, "IsEncrypted", "Boolean", "IsEncrypted", IsEncrypted));
            }
            if (MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId"))
            {
                WorkgroupOrganizationId = WorkgroupOrganizationId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filterList.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "WorkgroupOrganizationId", "Guid", "WorkgroupOrganizationId", WorkgroupOrganizationId));
            }

            // With zero orders the request goes out unsorted. Two or more, such as
            // SortBy_Name_Ascending plus SortBy_Created_Descending, throw here before anything is
            // sent.
            if (orderList.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            // IsOrCondition is false, so every filter in filterList must match. The entity name
            // comes from the ExtendedProperty type name, and Offset and Count come straight from
            // the paging parameters.
            RetrieveRequest retrieveRequest = new RetrieveRequest
            {
                Ticket = this.Ticket,
                EntityName = typeof(ExtendedProperty).Name,
                Offset = this.PageOffset,
                Count = this.PageSize,
                Condition = new Condition
                {
                    IsOrCondition = false,
                    Filters = filterList.ToArray()
                }
            };

            // Turns each dictionary entry into a join. Item2 of the key is the other entity's name
            // or alias, and the entry's value holds that join's filters.
            foreach (KeyValuePair<Tuple<string, string>, List<Filter>> joinFilterList in joinFilterListDictionary)
            {
                Tuple<string, string> entityPair = joinFilterList.Key;
                string otherEntityName;
                string otherEntityAlias = null;
                // If Item2 is a known alias, TryGetValue sets the real entity name and the alias
                // is kept. Otherwise the alias stays null and Item2 is used as the entity name.
                if (entityAliasToEntityNameDictionary.TryGetValue(entityPair.Item2, out otherEntityName))
                {
                    otherEntityAlias = entityPair.Item2;
                }
                else
                {
                    otherEntityName = entityPair.Item2;
                }

                // Always an inner join; its condition sets only Filters, so IsOrCondition keeps
                // whatever default Condition has.
                joinList.Add(new Join
                {
                    Type = JoinType.Inner,
                    OtherEntityName = otherEntityName,
                    OtherEntityAlias = otherEntityAlias,
                    Condition = new Condition
                    {
                        Filters = joinFilterList.Value.ToArray()
                    }
                });
            }

            // Joins and orders are attached after construction. Both arrays are always set, even
            // when empty.
            retrieveRequest.Joins = joinList.ToArray();
            retrieveRequest.Orders = orderList.ToArray();

            // ApplyDistinct is set only when Utils.HasData reports the join array has data;
            // otherwise the request keeps its default.
            if (Utils.HasData(retrieveRequest.Joins))
            {
                retrieveRequest.ApplyDistinct = true;
            }

            // Generic over the service entity and the DTO; the lambda wraps each retrieved
            // ExtendedProperty in a new ExtendedPropertyDTO. The same PageSize used for Count is
            // passed again here.
            this.RetrieveEntities<ExtendedProperty, ExtendedPropertyDTO>(
                retrieveRequest,
                entity => new ExtendedPropertyDTO(entity),
                this.RetrieveAll,
                this.PageSize,
                this.ShouldUnmaskProperties
            );
        }
    }
}
