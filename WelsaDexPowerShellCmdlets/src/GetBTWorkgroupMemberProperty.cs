/*
 * Retrieves workgroup member property records from the management service by turning each bound
 * parameter into a request filter or a sort order. InternalProcess unwraps PSObject values and
 * asks the inherited RetrieveFiltersForParameter for the filters of each bound filter parameter.
 * It accepts at most one Order and assembles a RetrieveRequest with the paging values. The request
 * is then handed, with a DTO converter, RetrieveAll, PageSize and ShouldUnmaskProperties, to the
 * inherited RetrieveEntities.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;
using ObteNix;

namespace WelsaDex.Powershell.Cmdlets
{
    [System.Management.Automation.Cmdlet("Get", "BT_WorkgroupMemberProperty")]
    [Description("The properties of a system user associated with a workgroup.")]
    public class GetBTWorkgroupMemberProperty : BTBaseCmdLet
    {
        /// <summary>
        /// Sent unchanged as the request's Offset; it is 0 when omitted.
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
        public System.Int32 PageOffset;
        /// <summary>
        /// Used both as the request's Count and as the page size passed to RetrieveEntities
        /// alongside RetrieveAll; it defaults to 100 when omitted.
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
        public System.Int32 PageSize = 100;
        /// <summary>
        /// Only forwarded to RetrieveEntities; it does not change the Offset or Count set on the
        /// request built here.
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
        public SwitchParameter RetrieveAll;
        /// <summary>
        /// Plays no part in building the request; it is only passed through to RetrieveEntities.
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
        public System.Boolean ShouldUnmaskProperties;

        /// <summary>
        /// Typed Object[] rather than Guid[], so whatever values PowerShell binds reach
        /// RetrieveFiltersForParameter, which receives the type name Guid separately. The aliases
        /// let the same parameter be addressed as FilterBy_Guid_Id or FilterBy_Guid_Id_IN.
        /// </summary>
        [System.Management.Automation.AliasAttribute(new string[] { "FilterBy_Guid_Id", "FilterBy_Guid_Id_IN" })]
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public System.Object[] Id;
        /// <summary>
        /// A single string, not a bool; it is wrapped in a one-element array and sent with IsSingle
        /// and the Boolean type name.
        /// </summary>
        [System.Management.Automation.AliasAttribute(new string[] { "FilterBy_Boolean_IsDeleted" })]
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public System.String IsDeleted;
        /// <summary>
        /// A string array sent with IsRange and the DateTime type name; how its entries are read is
        /// left to RetrieveFiltersForParameter.
        /// </summary>
        [System.Management.Automation.AliasAttribute(new string[] { "FilterBy_DateTime_Created" })]
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public System.String[] Created;
        /// <summary>
        /// The ascending and descending switches each add their own Order, so supplying both of
        /// them trips the one-sort check further down.
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
        public SwitchParameter SortBy_Created_Ascending;
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
        public SwitchParameter SortBy_Created_Descending;
        [System.Management.Automation.AliasAttribute(new string[] { "FilterBy_DateTime_Updated" })]
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public System.String[] Updated;
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
        public SwitchParameter SortBy_Updated_Ascending;
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
        public SwitchParameter SortBy_Updated_Descending;
        [System.Management.Automation.AliasAttribute(new string[] { "FilterBy_Int32_Version", "FilterBy_Int32_Version_IN" })]
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public System.Object[] Version;
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Ascending;
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Descending;
        [System.Management.Automation.AliasAttribute(new string[] { "FilterBy_Guid_CreatedBySystemUserId", "FilterBy_Guid_CreatedBySystemUserId_IN" })]
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "ID of the system user who created this instance.", DontShow = false)]
        public System.Object[] CreatedBySystemUserId;
        [System.Management.Automation.AliasAttribute(new string[] { "FilterBy_Guid_SystemUserId", "FilterBy_Guid_SystemUserId_IN" })]
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Id of the system user that is a member of the workgroup specified by WorkgroupOrganizationId.", DontShow = false)]
        public System.Object[] SystemUserId;
        [System.Management.Automation.AliasAttribute(new string[] { "FilterBy_Guid_WorkgroupOrganizationId", "FilterBy_Guid_WorkgroupOrganizationId_IN" })]
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Workgroup organization Id.", DontShow = false)]
        public System.Object[] WorkgroupOrganizationId;
        [System.Management.Automation.AliasAttribute(new string[] { "FilterBy_Guid_OrganizationMemberId", "FilterBy_Guid_OrganizationMemberId_IN" })]
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Organization member Id.", DontShow = false)]
        public System.Object[] OrganizationMemberId;

        protected override void InternalProcess()
        {
            // Initialize filters, sorts and joins.
            var filtersLocal = new System.Collections.Generic.List<Filter>();
            // By the time the request is built, this list must hold zero or one Order.
            var ordersLocal = new System.Collections.Generic.List<Order>();
            var joinsLocal = new System.Collections.Generic.List<Join>();
            var extendedPropertyFiltersLocal = new System.Collections.Generic.Dictionary<Tuple<string, string>, System.Collections.Generic.List<Filter>>();

            // Presence in BoundParameters, not the field's value, decides every branch below; an
            // omitted parameter keeps its default and contributes nothing.
            if (MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Elements can arrive wrapped in PSObject; replacing each with its BaseObject
                // gives the helper the raw value, for example a Guid instead of the PSObject
                // around it. The field itself is overwritten with the unwrapped array.
                Id = Id.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                // IsCollection marks a multi-valued parameter. The property names and the Guid
                // type name are passed to the helper, and the zero or more Filters it returns are
                // appended to the shared list.
                filtersLocal.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IsCollection, "Id", "Guid", "Id", Id));
            }
            if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                filtersLocal.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IsSingle, "IsDeleted", "Boolean", "IsDeleted", new object[] { IsDeleted }));
            }
            if (MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                // Created and Updated are the only range filters here; their string arrays are
                // handed over as bound, without PSObject unwrapping.
                filtersLocal.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IsRange, "Created", "DateTime", "Created", Created));
            }
            // Because only presence is checked, -SortBy_Created_Ascending:$false still adds an
            // ascending order.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Ascending"))
            {
                ordersLocal.Add(new Order { PropertyName = "Created", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Descending"))
            {
                ordersLocal.Add(new Order { PropertyName = "Created", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                filtersLocal.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IsRange, "Updated", "DateTime", "Updated", Updated));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Ascending"))
            {
                ordersLocal.Add(new Order { PropertyName = "Updated", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Descending"))
            {
                ordersLocal.Add(new Order { PropertyName = "Updated", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                // Same unwrapping as Id; the Int32 type name tells the helper what kind of value
                // to expect.
                Version = Version.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                filtersLocal.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IsCollection, "Version", "Int32", "Version", Version));
            }
            // Like the other sort switches, each Version switch adds an Order without looking at
            // the rest, leaving the count check to reject combinations.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                ordersLocal.Add(new Order { PropertyName = "Version", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                ordersLocal.Add(new Order { PropertyName = "Version", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("CreatedBySystemUserId"))
            {
                // The Guid-valued filters below repeat the Id pattern: unwrap PSObject elements,
                // then append the helper's filters for that property.
                CreatedBySystemUserId = CreatedBySystemUserId.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                filtersLocal.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IsCollection, "CreatedBySystemUserId", "Guid", "CreatedBySystemUserId", CreatedBySystemUserId));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
            {
                SystemUserId = SystemUserId.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                filtersLocal.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IsCollection, "SystemUserId", "Guid", "SystemUserId", SystemUserId));
            }
            if (MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId"))
            {
                WorkgroupOrganizationId = WorkgroupOrganizationId.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                filtersLocal.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IsCollection, "WorkgroupOrganizationId", "Guid", "WorkgroupOrganizationId", WorkgroupOrganizationId));
            }
            if (MyInvocation.BoundParameters.ContainsKey("OrganizationMemberId"))
            {
                OrganizationMemberId = OrganizationMemberId.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                filtersLocal.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IsCollection, "OrganizationMemberId", "Guid", "OrganizationMemberId", OrganizationMemberId));
            }

            // Manage sorts.
            if (ordersLocal.Count > 1)
            {
                // Reached when two or more sort switches are bound. For example,
                // SortBy_Created_Ascending together with SortBy_Version_Descending gives a Count
                // of 2. The exception stops processing before any request is built, and with no
                // sort switches Orders ends up empty.
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            // EntityName comes from the proxy type's name and follows that class. Offset and Count
            // carry the paging parameters, and all collected filters go into a single Condition
            // with IsOrCondition false.
            var requestRetrieveWorkgroupMemberProperty = new RetrieveRequest
            {
                Ticket = this.Ticket,
                EntityName = typeof(WorkgroupMemberProperty).Name,
                Offset = PageOffset,
                Count = PageSize,
                Condition = new Condition
                {
                    IsOrCondition = false,
                    Filters = filtersLocal.ToArray()
                }
            };

            // Manage joins for other entities' filters.
            foreach (var extendedPropertyFilterLocal in extendedPropertyFiltersLocal)
            {
                var entityKey = extendedPropertyFilterLocal.Key;
                string joinEntityName;
                string joinEntityAlias = null;

                if (entityAliasToEntityNameDictionary.TryGetValue(entityKey.Item2, out joinEntityName))
                {
                    joinEntityAlias = entityKey.Item2;
                }
                else
                {
                    joinEntityName = entityKey.Item2;
                }
                joinsLocal.Add(new Join
                {
                    Type = JoinType.InnerJoin,
                    OtherEntityName = joinEntityName,
                    OtherEntityAlias = joinEntityAlias,
                    Condition = new Condition { Filters = extendedPropertyFilterLocal.Value.ToArray() }
                });
            }
            // Joins is assigned even when no join was collected, giving an empty array rather than
            // null.
            requestRetrieveWorkgroupMemberProperty.Joins = joinsLocal.ToArray();

            // Manage orders.
            requestRetrieveWorkgroupMemberProperty.Orders = ordersLocal.ToArray();

            // Manage results cardinality.
            if ((requestRetrieveWorkgroupMemberProperty.Joins).HasData())
            {
                // ApplyDistinct is requested only when HasData reports joins on the request;
                // otherwise the flag is left unset.
                requestRetrieveWorkgroupMemberProperty.ApplyDistinct = true;
            }

            // The lambda turns each retrieved proxy entity into a WorkgroupMemberPropertyDTO.
            // RetrieveAll, PageSize and ShouldUnmaskProperties travel with the request, and what
            // reaches the pipeline is decided inside RetrieveEntities.
            RetrieveEntities<WorkgroupMemberProperty, WorkgroupMemberPropertyDTO>(requestRetrieveWorkgroupMemberProperty, entity => new WorkgroupMemberPropertyDTO(entity), RetrieveAll, PageSize, ShouldUnmaskProperties);
        }

        private System.Collections.Generic.Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new System.Collections.Generic.Dictionary<Tuple<string, string>, Tuple<string, string>>{ { new Tuple<string, string>("Customer", "ProjectStats"), new Tuple<string, string>("OrganizationId", "OrganizationId") }, { new Tuple<string, string>("Customer", "ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId") }, { new Tuple<string, string>("CustomerDevice", "CustomerDeviceUser"), new Tuple<string, string>("Id", "DeviceId") }, { new Tuple<string, string>("CustomerDevice", "CustomerDeviceUserModule"), new Tuple<string, string>("Id", "DeviceId") }, { new Tuple<string, string>("CustomerDevice", "ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId") }, { new Tuple<string, string>("CustomerEndUser", "CustomerDeviceUser"), new Tuple<string, string>("Id", "EndUserId") }, { new Tuple<string, string>("CustomerEndUser", "CustomerDeviceUserModule"), new Tuple<string, string>("Id", "EndUserId") }, { new Tuple<string, string>("CustomerEndUser", "Customer"), new Tuple<string, string>("OrganizationId", "OrganizationId") }, { new Tuple<string, string>("CustomerEndUser", "ActiveSubscription"), new Tuple<string, string>("ActiveSubscriptionId", "Id") }, { new Tuple<string, string>("CustomerEndUser", "ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId") }, { new Tuple<string, string>("CustomerEndUser", "Subscription"), new Tuple<string, string>("Id", "ReferenceEntityId") }, { new Tuple<string, string>("CustomerGroup", "ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId") }, { new Tuple<string, string>("CustomerResource", "ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId") }, { new Tuple<string, string>("Endpoint", "ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId") }, { new Tuple<string, string>("OfferingInstance", "AssignedToUser"), new Tuple<string, string>("AssignedToUserId", "Id") }, { new Tuple<string, string>("OfferingInstance", "OfferingMetadata"), new Tuple<string, string>("OfferingMetadataId", "Id") }, { new Tuple<string, string>("OfferingInstance", "Customer"), new Tuple<string, string>("OrganizationId", "OrganizationId") }, { new Tuple<string, string>("OrganizationMember", "SystemUser"), new Tuple<string, string>("SystemUserId", "Id") }, { new Tuple<string, string>("OrganizationMember", "Workgroup"), new Tuple<string, string>("OrganizationId", "WorkgroupOrganizationId") }, { new Tuple<string, string>("TeamMembership", "SystemUser"), new Tuple<string, string>("SystemUserId", "Id") }, { new Tuple<string, string>("Workgroup", "Customer"), new Tuple<string, string>("Id", "WorkgroupId") } };

        private System.Collections.Generic.Dictionary<string, string> entityAliasToEntityNameDictionary = new System.Collections.Generic.Dictionary<string, string>{ { "ActiveSubscription", "Subscription" }, { "AssignedToUser", "SystemUser" } };

    }
}
