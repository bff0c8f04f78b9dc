/*
 * Builds and runs a paged query for CustomerGateway records from PowerShell parameters.
 * InternalProcess checks each parameter that was actually bound. Filter parameters become Filter
 * objects, which are ANDed into one Condition. Sort switches become Order entries, and at most one
 * is allowed. Entries in joinFilterListDictionary become inner joins, using
 * entityAliasToEntityNameDictionary to resolve aliased entity names. The finished RetrieveRequest,
 * a converter to CustomerGatewayDTO and the paging and unmasking options are then handed to the
 * inherited RetrieveEntities.
 */
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// PowerShell exposes this class as Get-BT_CustomerGateway, with BTBaseCmdLet as the base. The
    /// base class supplies Ticket, MyInvocation handling, RetrieveFiltersForParameter and
    /// RetrieveEntities.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BT_CustomerGateway")]
    [Description("Represents a MSPC Gateway.")]
    public class GetBTCustomerGateway : BTBaseCmdLet
    {
        /// <summary>
        /// Copied directly into RetrieveRequest.Offset. If it is not given, it stays at the int
        /// default of 0.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.")]
        public int PageOffset;

        /// <summary>
        /// The request never reads this switch. It is passed as-is to RetrieveEntities, together
        /// with PageSize.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.")]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// This flag does not go into the request. It is handed only to RetrieveEntities as its
        /// last argument.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.")]
        public bool ShouldUnmaskProperties;

        /// <summary>
        /// Declared as object[] so that pipeline values arrive possibly wrapped in PSObject.
        /// InternalProcess unwraps them before building filters. The aliases let callers use the
        /// FilterBy_Guid_Id naming for one value or for a list.
        /// </summary>
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public object[] Id;

        /// <summary>
        /// Kept as a string rather than a bool. It is wrapped in a one-element array and sent with
        /// the Equal filter mode and type name "Boolean".
        /// </summary>
        [Alias("FilterBy_Boolean_IsDeleted")]
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        public string IsDeleted;

        /// <summary>
        /// A string array that is passed unchanged with the TimeSpan filter mode and type name
        /// "DateTime". Because it is not object[], it gets no PSObject unwrapping.
        /// </summary>
        [Alias("FilterBy_DateTime_Created")]
        [Parameter(Mandatory = false, HelpMessage = "Created.")]
        public string[] Created;

        /// <summary>
        /// Every SortBy_ switch only adds an Order when bound. Binding any two of them, even the
        /// Ascending and Descending pair for the same property, makes InternalProcess throw.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.")]
        public SwitchParameter SortBy_Created_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.")]
        public SwitchParameter SortBy_Created_Descending;

        [Alias("FilterBy_DateTime_Updated")]
        [Parameter(Mandatory = false, HelpMessage = "Updated.")]
        public string[] Updated;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.")]
        public SwitchParameter SortBy_Updated_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.")]
        public SwitchParameter SortBy_Updated_Descending;

        /// <summary>
        /// Filtered with type name "Int32" and the None filter mode, after PSObject unwrapping,
        /// just like the Guid lists.
        /// </summary>
        [Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        public object[] Version;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter SortBy_Version_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter SortBy_Version_Descending;

        /// <summary>
        /// Unwrapped and sent as a "Guid" filter on SystemUserId.
        /// </summary>
        [Alias("FilterBy_Guid_SystemUserId", "FilterBy_Guid_SystemUserId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "System user ID.")]
        public object[] SystemUserId;

        /// <summary>
        /// Unwrapped and sent as a "Guid" filter on OrganizationId.
        /// </summary>
        [Alias("FilterBy_Guid_OrganizationId", "FilterBy_Guid_OrganizationId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.")]
        public object[] OrganizationId;

        /// <summary>
        /// Unwrapped and sent with type name "String". It can also be used as the Name sort key.
        /// </summary>
        [Alias("FilterBy_String_Name", "FilterBy_String_Name_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Gateway name.")]
        public object[] Name;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Name.")]
        public SwitchParameter SortBy_Name_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Name.")]
        public SwitchParameter SortBy_Name_Descending;

        /// <summary>
        /// Unwrapped and sent as a "Guid" filter on DeviceId.
        /// </summary>
        [Alias("FilterBy_Guid_DeviceId", "FilterBy_Guid_DeviceId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Device ID.")]
        public object[] DeviceId;

        /// <summary>
        /// Unwrapped and sent with type name "String". It also has its own pair of sort switches.
        /// </summary>
        [Alias("FilterBy_String_ShortId", "FilterBy_String_ShortId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Gateway short identifier.")]
        public object[] ShortId;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ShortId.")]
        public SwitchParameter SortBy_ShortId_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ShortId.")]
        public SwitchParameter SortBy_ShortId_Descending;

        /// <summary>
        /// Unwrapped and sent as a "Guid" filter on ResourceId.
        /// </summary>
        [Alias("FilterBy_Guid_ResourceId", "FilterBy_Guid_ResourceId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Id of the .")]
        public object[] ResourceId;

        /// <summary>
        /// Handled like IsDeleted: a single string under the Equal mode with type name "Boolean".
        /// </summary>
        [Alias("FilterBy_Boolean_IsArchived")]
        [Parameter(Mandatory = false, HelpMessage = "Is archived.")]
        public string IsArchived;

        /// <summary>
        /// Handled like Created and Updated, using the TimeSpan mode with type name "DateTime". It
        /// can also be sorted.
        /// </summary>
        [Alias("FilterBy_DateTime_LastHeartbeat")]
        [Parameter(Mandatory = false, HelpMessage = "Last gateway heartbeat.")]
        public string[] LastHeartbeat;

        [Parameter(Mandatory = false, HelpMessage = "Sort by LastHeartbeat.")]
        public SwitchParameter SortBy_LastHeartbeat_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by LastHeartbeat.")]
        public SwitchParameter SortBy_LastHeartbeat_Descending;

        /// <summary>
        /// Unwrapped and sent as a "Guid" filter on EndpointId.
        /// </summary>
        [Alias("FilterBy_Guid_EndpointId", "FilterBy_Guid_EndpointId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Id of the .")]
        public object[] EndpointId;

        /// <summary>
        /// Defaults to 100. It becomes RetrieveRequest.Count and is also passed to RetrieveEntities
        /// as the page size.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.")]
        public int PageSize = 100;

        /// <summary>
        /// Maps a pair (entity, related entity) to a pair (key property on the first, matching key
        /// property on the second). For example, ("CustomerEndUser", "ActiveSubscription") pairs
        /// CustomerEndUser.ActiveSubscriptionId with the related entity's Id.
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
        /// Maps an alias to the real entity name, so the join loop can query Subscription while
        /// labelling it ActiveSubscription. Names that are not listed here are used as entity names
        /// directly.
        /// </summary>
        private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>()
        {
{ "ActiveSubscription", "Subscription" },
{ "AssignedToUser", "SystemUser" },
        };

        /// <summary>
        /// Processes the input parameters to execute the cmdlet.
        /// </summary>
        protected override void InternalProcess()
        {
            // Holds every filter from bound parameters. The request ANDs these together as one
            // flat list.
            List<Filter> idFilterList = new List<Filter> { };
            List<Order> orderList = new List<Order> { };
            List<Join> joinList = new List<Join> { };
            // Keyed by a pair whose Item2 is the joined entity name or alias. Each value holds the
            // filters for that join's condition.
            Dictionary<Tuple<string, string>, List<Filter>> joinFilterListDictionary = new Dictionary<Tuple<string, string>, List<Filter>> { };

            // Tests BoundParameters instead of the field's value, so parameters that were not
            // supplied add nothing, even though their fields hold null.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Pipeline input can arrive as PSObject wrappers. Replacing each one with its
                // BaseObject means RetrieveFiltersForParameter receives the underlying Guid or
                // string.
                this.Id = this.Id.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                idFilterList.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.None, "Id", "Guid", "Id", this.Id));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                // The single string is wrapped in a new object[] because
                // RetrieveFiltersForParameter takes a value array.
                idFilterList.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Equal, "IsDeleted", "Boolean", "IsDeleted", new object[] { this.IsDeleted }));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                idFilterList.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.TimeSpan, "Created", "DateTime", "Created", this.Created));
            }

            // Presence is checked through BoundParameters, so passing
            // -SortBy_Created_Ascending:$false still adds an ascending Order and counts toward the
            // single-sort limit.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Ascending"))
            {
                orderList.Add(new Order() { PropertyName = "Created", IsAscending = true, });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Descending"))
            {
                orderList.Add(new Order() { PropertyName = "Created", IsAscending = false, });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                idFilterList.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.TimeSpan, "Updated", "DateTime", "Updated", this.Updated));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Ascending"))
            {
                orderList.Add(new Order() { PropertyName = "Updated", IsAscending = true, });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Descending"))
            {
                orderList.Add(new Order() { PropertyName = "Updated", IsAscending = false, });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                // Same unwrapping as Id, so integer values reach the "Int32" filter as plain
                // objects rather than wrappers.
                this.Version = this.Version.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                idFilterList.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.None, "Version", "Int32", "Version", this.Version));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                orderList.Add(new Order() { PropertyName = "Version", IsAscending = true, });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                orderList.Add(new Order() { PropertyName = "Version", IsAscending = false, });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
            {
                this.SystemUserId = this.SystemUserId.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                idFilterList.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.None, "SystemUserId", "Guid", "SystemUserId", this.SystemUserId));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
            {
                this.OrganizationId = this.OrganizationId.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                idFilterList.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.None, "OrganizationId", "Guid", "OrganizationId", this.OrganizationId));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Name"))
            {
                this.Name = this.Name.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                idFilterList.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.None, "Name", "String", "Name", this.Name));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Ascending"))
            {
                orderList.Add(new Order() { PropertyName = "Name", IsAscending = true, });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Descending"))
            {
                orderList.Add(new Order() { PropertyName = "Name", IsAscending = false, });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("DeviceId"))
            {
                this.DeviceId = this.DeviceId.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                idFilterList.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.None, "DeviceId", "Guid", "DeviceId", this.DeviceId));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("ShortId"))
            {
                this.ShortId = this.ShortId.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                idFilterList.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.None, "ShortId", "String", "ShortId", this.ShortId));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_ShortId_Ascending"))
            {
                orderList.Add(new Order() { PropertyName = "ShortId", IsAscending = true, });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_ShortId_Descending"))
            {
                orderList.Add(new Order() { PropertyName = "ShortId", IsAscending = false, });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("ResourceId"))
            {
                this.ResourceId = this.ResourceId.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                idFilterList.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.None, "ResourceId", "Guid", "ResourceId", this.ResourceId));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("IsArchived"))
            {
                idFilterList.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Equal, "IsArchived", "Boolean", "IsArchived", new object[] { this.IsArchived }));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("LastHeartbeat"))
            {
                idFilterList.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.TimeSpan, "LastHeartbeat", "DateTime", "LastHeartbeat", this.LastHeartbeat));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_LastHeartbeat_Ascending"))
            {
                orderList.Add(new Order() { PropertyName = "LastHeartbeat", IsAscending = true, });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_LastHeartbeat_Descending"))
            {
                orderList.Add(new Order() { PropertyName = "LastHeartbeat", IsAscending = false, });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("EndpointId"))
            {
                this.EndpointId = this.EndpointId.Select((obj) => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                idFilterList.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.None, "EndpointId", "Guid", "EndpointId", this.EndpointId));
            }

            // This runs after all switches have been read. For example, binding
            // SortBy_Created_Ascending and SortBy_Name_Descending gives orderList.Count == 2,
            // which throws before any request is built.
            if (orderList.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            // The entity name comes from the CustomerGateway type, so it follows any rename of
            // that class. IsOrCondition false means every filter must match. If no filter
            // parameters were bound, Filters is an empty array.
            RetrieveRequest request = new RetrieveRequest
            {
                Ticket = this.Ticket,
                EntityName = typeof(CustomerGateway).Name,
                Offset = this.PageOffset,
                Count = this.PageSize,
                Condition = new Condition()
                {
                    IsOrCondition = false,
                    Filters = idFilterList.ToArray(),
                },
            };

            // Each pair produces one join. Key.Item2 decides which entity is joined, and Value
            // becomes that join's filter list.
            foreach (var joinEntityToFilterListPair in joinFilterListDictionary)
            {
                string otherEntityName;
                string otherEntityAlias = null;
                // For "ActiveSubscription", TryGetValue yields otherEntityName "Subscription" and
                // the alias is kept as "ActiveSubscription". For any unmapped name, the alias
                // stays null and the name itself is the entity.
                if (this.entityAliasToEntityNameDictionary.TryGetValue(joinEntityToFilterListPair.Key.Item2, out otherEntityName))
                {
                    // if entity alias was defined, use it instead, so there's no conflict with the main entity
                    otherEntityAlias = joinEntityToFilterListPair.Key.Item2;
                }
                else
                {
                    // The failed TryGetValue has set otherEntityName to null, so it must be
                    // assigned here before the Join is built.
                    otherEntityName = joinEntityToFilterListPair.Key.Item2;
                }

                // Every join is an inner join, so a gateway is returned only if it has related
                // rows matching that join's filters.
                joinList.Add(new Join()
                {
                    Type = JoinType.InnerJoin,
                    OtherEntityName = otherEntityName,
                    OtherEntityAlias = otherEntityAlias,
                    Condition = new Condition()
                    {
                        Filters = joinEntityToFilterListPair.Value.ToArray(),
                    }
                });
            }

            // Joins and Orders are assigned only after both lists are complete. Orders holds at
            // most one element because of the earlier check.
            request.Joins = joinList.ToArray();
            request.Orders = orderList.ToArray();
            if(request.Joins.HasData())
            {
                // if joins are defined, apply distinct
                request.ApplyDistinct = true;
            }

            // Paging, any fetching of further pages and unmasking are left to the inherited
            // RetrieveEntities. Each CustomerGateway it returns goes through the lambda and is
            // wrapped in a new CustomerGatewayDTO.
            this.RetrieveEntities<CustomerGateway, CustomerGatewayDTO>(
                request,
                (entity) => new CustomerGatewayDTO(entity),
                this.RetrieveAll,
                this.PageSize,
                this.ShouldUnmaskProperties);
        }
    }
}
