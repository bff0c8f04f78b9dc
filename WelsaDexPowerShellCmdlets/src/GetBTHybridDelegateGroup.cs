/*
 * Retrieves hybrid delegate groups from the management service by turning the cmdlet's filter,
 * sort and paging parameters into one RetrieveRequest. InternalProcess checks each parameter
 * against BoundParameters, builds Filter objects through RetrieveFiltersForParameter and builds
 * Order objects from the SortBy_ switches. It rejects more than one sort, then assembles the
 * request with paging and a non-OR condition. Each entry in filterForEntityFields becomes an inner
 * join against another entity name, with aliases resolved through
 * entityAliasToEntityNameDictionary. The finished request goes to RetrieveEntities, along with the
 * paging and unmasking switches and a converter that wraps each entity in a DTO.
 */
using WelsaDex.PowerShellCore;
using ObteNix;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents a hybrid delegate group in MigrationWiz.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BT_HybridDelegateGroup")]
    [Description("Represents a hybrid delegate group in MigrationWiz.")]
    public class GetBTHybridDelegateGroup : BTBaseCmdLet
    {
        #region Fields
        /// <summary>
        /// Sent as the request's Count and also passed to RetrieveEntities. It defaults to 100 when
        /// not bound.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
        public int PageSize = 100;

        /// <summary>
        /// Sent as the request's Offset. The int default of 0 starts at the first entity.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
        public int PageOffset;

        /// <summary>
        /// Passed straight to RetrieveEntities together with PageSize. Nothing in this cmdlet loops
        /// over pages itself.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// Only forwarded to RetrieveEntities. It adds no filter.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
        public bool ShouldUnmaskProperties;

        /// <summary>
        /// Both aliases bind to this one parameter, so -FilterBy_Guid_Id and -FilterBy_Guid_Id_IN
        /// behave the same here. The array is typed object[], so values may arrive wrapped in
        /// PSObject; they are unwrapped before filtering.
        /// </summary>
        [Alias(new string[]{"FilterBy_Guid_Id", "FilterBy_Guid_Id_IN", })]
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public object[] Id;

        [Alias(new string[]{"FilterBy_Guid_ConnectorId", "FilterBy_Guid_ConnectorId_IN", })]
        [Parameter(Mandatory = false, HelpMessage = "Connector ID.", DontShow = false)]
        public object[] ConnectorId;

        [Alias(new string[]{"FilterBy_String_Relationship", "FilterBy_String_Relationship_IN", })]
        [Parameter(Mandatory = false, HelpMessage = "Serialized relationship graph data.", DontShow = false)]
        public object[] Relationship;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Relationship.", DontShow = false)]
        public SwitchParameter SortBy_Relationship_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Relationship.", DontShow = false)]
        public SwitchParameter SortBy_Relationship_Descending;

        /// <summary>
        /// Dates are taken as strings and passed unchanged to the Range filter mode, unlike the
        /// object[] parameters, which use SingleValueAndCollection.
        /// </summary>
        [Alias(new string[]{"FilterBy_DateTime_CreateDate", })]
        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        public string[] CreateDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.", DontShow = false)]
        public SwitchParameter SortBy_CreateDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.", DontShow = false)]
        public SwitchParameter SortBy_CreateDate_Descending;

        [Alias(new string[]{"FilterBy_DateTime_UpdateDate", })]
        [Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
        public string[] UpdateDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.", DontShow = false)]
        public SwitchParameter SortBy_UpdateDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.", DontShow = false)]
        public SwitchParameter SortBy_UpdateDate_Descending;

        /// <summary>
        /// A single string, not an array. It is wrapped into a one-element object array and
        /// filtered with the Single mode.
        /// </summary>
        [Alias(new string[]{"FilterBy_Boolean_IsDeleted", })]
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public string IsDeleted;

        [Alias(new string[]{"FilterBy_Int32_Version", "FilterBy_Int32_Version_IN", })]
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public object[] Version;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Descending;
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
        /// Resolves a join key's other-entity name that is an alias to the entity it stands for.
        /// For example, a key naming AssignedToUser joins the SystemUser entity under alias
        /// AssignedToUser. Names not listed are used as entity names with no alias.
        /// </summary>
        private Dictionary<String, String> entityAliasToEntityNameDictionary = new Dictionary<String, String>()
        {
            { "ActiveSubscription", "Subscription" },
            { "AssignedToUser", "SystemUser" },
        };
        #endregion

        protected override void InternalProcess()
        {
            // Filters, orders and joins are collected in lists because how many there are depends
            // on which parameters were bound. The lists are copied to arrays once the request is
            // built.
            var filters = new List<ManagementProxy.ManagementService.Filter>();
            var orders = new List<ManagementProxy.ManagementService.Order>();
            var joins = new List<ManagementProxy.ManagementService.Join>();
            // Keyed by an entity-name pair whose second item names the joined entity or its alias.
            // Each list becomes the condition of one inner join.
            var filterForEntityFields = new Dictionary<Tuple<string, string>, List<ManagementProxy.ManagementService.Filter>>();

            // PowerShell records a parameter bound through either alias under its declared name,
            // so this nameof check also catches alias use.
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(Id)))
            {
                // Values coming from the pipeline or from variables can arrive as PSObject
                // wrappers. Taking BaseObject gives the filter builder the underlying value
                // instead of the wrapper, and the parameter field itself is replaced with the
                // unwrapped array.
                Id = Id.Select(obj =>
                    obj is PSObject psObj ? psObj.BaseObject : obj
                ).ToArray();

                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SingleValueAndCollection, "Id", "Guid", "Id", Id)
                );
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(ConnectorId)))
            {
                ConnectorId = ConnectorId.Select(obj =>
                    obj is PSObject psObj ? psObj.BaseObject : obj
                ).ToArray();

                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SingleValueAndCollection, "ConnectorId", "Guid", "ConnectorId", ConnectorId)
                );
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(Relationship)))
            {
                Relationship = Relationship.Select(obj =>
                    obj is PSObject psObj ? psObj.BaseObject : obj
                ).ToArray();

                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SingleValueAndCollection, "Relationship", "String", "Relationship", Relationship)
                );
            }
            // A switch counts once it is bound, whatever its value. So
            // -SortBy_Relationship_Ascending:$false still adds an ascending order and counts
            // toward the one-sort limit below.
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_Relationship_Ascending)))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "Relationship", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_Relationship_Descending)))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "Relationship", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(CreateDate)))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Range, "CreateDate", "DateTime", "CreateDate", CreateDate)
                );
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_CreateDate_Ascending)))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "CreateDate", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_CreateDate_Descending)))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "CreateDate", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(UpdateDate)))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Range, "UpdateDate", "DateTime", "UpdateDate", UpdateDate)
                );
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_UpdateDate_Ascending)))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "UpdateDate", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_UpdateDate_Descending)))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "UpdateDate", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(IsDeleted)))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Single, "IsDeleted", "Boolean", "IsDeleted", new object[] { IsDeleted })
                );
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(Version)))
            {
                Version = Version.Select(obj =>
                    obj is PSObject psObj ? psObj.BaseObject : obj
                ).ToArray();

                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SingleValueAndCollection, "Version", "Int32", "Version", Version)
                );
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_Version_Ascending)))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "Version", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_Version_Descending)))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "Version", IsAscending = false });
            }

            // This check runs after every switch has been read. For example,
            // -SortBy_Version_Ascending together with -SortBy_CreateDate_Descending gives two
            // orders and throws before any request is sent. Ascending and descending on the same
            // field also give two.
            if (orders.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            // EntityName comes from the service type's name, HybridDelegateGroup. IsOrCondition
            // false means the filters are not OR-combined, so every bound filter must hold for an
            // entity to match.
            var request = new ManagementProxy.ManagementService.RetrieveRequest
            {
                Ticket = this.Ticket,
                EntityName = typeof(ManagementProxy.ManagementService.HybridDelegateGroup).Name,
                Offset = this.PageOffset,
                Count = this.PageSize,
                Condition = new ManagementProxy.ManagementService.Condition
                {
                    IsOrCondition = false,
                    Filters = filters.ToArray()
                }
            };

            // Each entry produces one inner join whose condition is the entry's filter list. An
            // entity matches only when a row of the joined entity satisfies that condition.
            foreach (KeyValuePair<Tuple<string, string>, List<ManagementProxy.ManagementService.Filter>> entityKeyPairWithFilters in filterForEntityFields)
            {
                Tuple<string, string> entityKeyPair = entityKeyPairWithFilters.Key;
                string entityName;
                string entityAlias = null;
                // TryGetValue sets entityName on a hit. On a miss it leaves entityName null, and
                // the else branch replaces it with the key's second item.
                if (entityAliasToEntityNameDictionary.TryGetValue(entityKeyPair.Item2, out entityName))
                {
                    entityAlias = entityKeyPair.Item2;
                }
                else
                {
                    entityName = entityKeyPair.Item2;
                }
                // OtherEntityAlias stays null when the name was not an alias. For example, a key
                // naming Customer joins Customer with no alias.
                joins.Add(new ManagementProxy.ManagementService.Join { Type = ManagementProxy.ManagementService.JoinType.Inner, OtherEntityName = entityName, OtherEntityAlias = entityAlias, Condition = new ManagementProxy.ManagementService.Condition { Filters = entityKeyPairWithFilters.Value.ToArray() } });
            }

            // Joins and Orders are assigned after construction because they are only final once
            // the join loop has run. Both are arrays even when empty.
            request.Joins = joins.ToArray();
            request.Orders = orders.ToArray();

            // An inner join can return the same group once per matching joined row, so distinct
            // results are requested whenever any join is present.
            if ((request.Joins).HasData())
            {
                request.ApplyDistinct = true;
            }

            // RetrieveEntities receives the request, a converter from each service entity to its
            // DTO, and the RetrieveAll, PageSize and ShouldUnmaskProperties values. How it pages
            // and writes results is decided there.
            this.RetrieveEntities<ManagementProxy.ManagementService.HybridDelegateGroup, WelsaDex.PowerShell.DTOs.BT.HybridDelegateGroupDTO>(
                    request,
                    entity => new WelsaDex.PowerShell.DTOs.BT.HybridDelegateGroupDTO(entity),
                    this.RetrieveAll,
                    this.PageSize,
                    this.ShouldUnmaskProperties
            );
        }
    }
}
