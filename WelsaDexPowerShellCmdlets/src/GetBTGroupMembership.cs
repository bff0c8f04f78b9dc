/*
 * Lists GroupMembership records, the links between end users and groups, as a PowerShell cmdlet.
 * InternalProcess reads only the parameters the caller actually bound and turns each one into a
 * filter or a sort order. It allows at most one sort, then builds a single RetrieveRequest that
 * carries paging, the base class's Ticket, the filters joined by AND, and any joins. The request
 * goes to the base class's RetrieveEntities, which receives a lambda that wraps each returned
 * entity in a GroupMembershipDTO, plus the paging, RetrieveAll and unmasking settings. The two
 * join dictionaries are fixed lookup tables and the same for every instance.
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
    using ManagementProxy.ManagementService;

    /// <summary>
    /// Exposed to PowerShell as Get-BT_GroupMembership. Every parameter is optional, so a call with
    /// no arguments adds no filters or orders and sends a request for PageSize records starting at
    /// offset 0.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BT_GroupMembership")]
    [Description(@"Defines the association between CustomerEndUsers and CustomerGroups.
            A CustomerGroup can have multiple CustomerEndUsers and CustomerEndUsers can belong to multiple CustomerGroups.")]
    public class GetBTGroupMembership : BTBaseCmdLet
    {
        #region Cmdlet Parameters

        /// <summary>
        /// Copied into the request's Offset; when left unset it is 0, so the first page is
        /// requested.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.")]
        public int PageOffset;

        /// <summary>
        /// Copied into the request's Count and also passed to RetrieveEntities together with
        /// RetrieveAll, so one value sets both the size of a single request and the size of each
        /// page when all results are requested.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.")]
        public int PageSize = 100;

        /// <summary>
        /// Only forwarded to RetrieveEntities; this cmdlet builds one request either way.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.")]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// Forwarded as the last argument of RetrieveEntities; nothing in this class reads it.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.")]
        public bool ShouldUnmaskProperties;

        /// <summary>
        /// Typed object[] so that values piped in or built in PowerShell can arrive wrapped in
        /// PSObject; InternalProcess unwraps them before building filters. Both alias names bind to
        /// this same field.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        public object[] Id;

        /// <summary>
        /// Kept as text and passed as a single value with the type name Boolean; this class does no
        /// parsing of it.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        [Alias("FilterBy_Boolean_IsDeleted")]
        public string IsDeleted;

        /// <summary>
        /// Passed with the Range value kind and the type name DateTime. The way its elements become
        /// bounds is decided by RetrieveFiltersForParameter, not here.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Created.")]
        [Alias("FilterBy_DateTime_Created")]
        public string[] Created;

        /// <summary>
        /// Each SortBy_ switch adds one Order. Setting both directions for the same property adds
        /// two, and InternalProcess rejects that.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.")]
        public SwitchParameter SortBy_Created_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.")]
        public SwitchParameter SortBy_Created_Descending;

        [Parameter(Mandatory = false, HelpMessage = "Updated.")]
        [Alias("FilterBy_DateTime_Updated")]
        public string[] Updated;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.")]
        public SwitchParameter SortBy_Updated_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.")]
        public SwitchParameter SortBy_Updated_Descending;

        /// <summary>
        /// Filtered with the type name Int32; the elements are unwrapped from PSObject like the
        /// Guid parameters.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        [Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
        public object[] Version;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter SortBy_Version_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter SortBy_Version_Descending;

        [Parameter(Mandatory = false, HelpMessage = "System user ID.")]
        [Alias("FilterBy_Guid_SystemUserId", "FilterBy_Guid_SystemUserId_IN")]
        public object[] SystemUserId;

        [Parameter(Mandatory = false, HelpMessage = "Organization ID.")]
        [Alias("FilterBy_Guid_OrganizationId", "FilterBy_Guid_OrganizationId_IN")]
        public object[] OrganizationId;

        [Parameter(Mandatory = false, HelpMessage = "ID of the group the end user belongs to.")]
        [Alias("FilterBy_Guid_GroupId", "FilterBy_Guid_GroupId_IN")]
        public object[] GroupId;

        [Parameter(Mandatory = false, HelpMessage = "ID of the end user in this group.")]
        [Alias("FilterBy_Guid_EndUserId", "FilterBy_Guid_EndUserId_IN")]
        public object[] EndUserId;

        /// <summary>
        /// The only String-typed multi-value filters are this one and ExternalId; both go through
        /// the same MultipleInputValues path as the Guid filters.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Identity of the user in this group (e.g. UPN, username...).")]
        [Alias("FilterBy_String_IdentityInGroup", "FilterBy_String_IdentityInGroup_IN")]
        public object[] IdentityInGroup;

        [Parameter(Mandatory = false, HelpMessage = "Sort by IdentityInGroup.")]
        public SwitchParameter SortBy_IdentityInGroup_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by IdentityInGroup.")]
        public SwitchParameter SortBy_IdentityInGroup_Descending;

        [Parameter(Mandatory = false, HelpMessage = @"ID of this user coming from the external endpoint environment (e.g. ID in the CRM).
            This is set in the case this group represents an endpoint.")]
        [Alias("FilterBy_String_ExternalId", "FilterBy_String_ExternalId_IN")]
        public object[] ExternalId;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ExternalId.")]
        public SwitchParameter SortBy_ExternalId_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ExternalId.")]
        public SwitchParameter SortBy_ExternalId_Descending;
        
        #endregion Cmdlet Parameters

        #region Join Dictionaries

        /// <summary>
        /// Maps a pair (entity, other entity) to the pair (key on the first, key on the second)
        /// used to join them. For example, ("CustomerEndUser", "ActiveSubscription") pairs
        /// CustomerEndUser.ActiveSubscriptionId with the Id of the other entity. The second name of
        /// a key may be an alias that entityAliasToEntityNameDictionary resolves.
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
            { Tuple.Create("Workgroup", "Customer"), Tuple.Create("Id", "WorkgroupId") }
        };

        /// <summary>
        /// Maps an alias used as a join target to the real entity name. The join loop sends the
        /// real name as OtherEntityName and keeps the alias as OtherEntityAlias.
        /// </summary>
        private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>()
        {
            { "ActiveSubscription", "Subscription" },
            { "AssignedToUser", "SystemUser" }
        };

        #endregion Join Dictionaries

        #region Cmdlet Overrides
        /// <summary>
        /// Runs in order: collect filters and orders from the bound parameters, check the sort
        /// count, build the request, then delegate retrieval and output to RetrieveEntities.
        /// </summary>
        protected override void InternalProcess()
        {
            List<Filter> filters = new List<Filter>();
            List<Order> orders = new List<Order>();
            List<Join> joins = new List<Join>();

            // Keyed by an entity pair whose second item is the joined entity name; each list
            // becomes the condition of one inner join in the request-building loop.
            Dictionary<Tuple<string, string>, List<Filter>> entityNameToFiltersDictionary = new Dictionary<Tuple<string, string>, List<Filter>>();

            #region Retrieve Filters and Orders

            // Checks BoundParameters rather than field values, so a filter is added only when the
            // caller actually supplied the parameter. Defaults such as an unset array never become
            // filters.
            if (MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Replaces each PSObject wrapper with its BaseObject and writes the result back to
                // the field, so RetrieveFiltersForParameter sees plain values such as Guid or
                // string. Elements that are not wrapped pass through unchanged.
                Id = Id.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleInputValues, "Id", "Guid", "Id", Id));
            }
            if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                // The one filter built from SingleInputValue: IsDeleted takes exactly one value,
                // not a list.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SingleInputValue, "IsDeleted", "Boolean", "IsDeleted", IsDeleted));
            }
            if (MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                // Created and Updated are the only filters that use the Range kind.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Range, "Created", "DateTime", "Created", Created));
            }
            // Tests that the switch is present, not its value, so -SortBy_Created_Ascending:$false
            // is still bound and still adds an ascending order.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Ascending"))
            {
                orders.Add(new Order() { PropertyName = "Created", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Descending"))
            {
                orders.Add(new Order() { PropertyName = "Created", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Range, "Updated", "DateTime", "Updated", Updated));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Ascending"))
            {
                orders.Add(new Order() { PropertyName = "Updated", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Descending"))
            {
                orders.Add(new Order() { PropertyName = "Updated", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                Version = Version.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleInputValues, "Version", "Int32", "Version", Version));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                orders.Add(new Order() { PropertyName = "Version", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                orders.Add(new Order() { PropertyName = "Version", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
            {
                SystemUserId = SystemUserId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleInputValues, "SystemUserId", "Guid", "SystemUserId", SystemUserId));
            }
            if (MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
            {
                OrganizationId = OrganizationId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleInputValues, "OrganizationId", "Guid", "OrganizationId", OrganizationId));
            }
            if (MyInvocation.BoundParameters.ContainsKey("GroupId"))
            {
                GroupId = GroupId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleInputValues, "GroupId", "Guid", "GroupId", GroupId));
            }
            if (MyInvocation.BoundParameters.ContainsKey("EndUserId"))
            {
                EndUserId = EndUserId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleInputValues, "EndUserId", "Guid", "EndUserId", EndUserId));
            }
            if (MyInvocation.BoundParameters.ContainsKey("IdentityInGroup"))
            {
                IdentityInGroup = IdentityInGroup.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleInputValues, "IdentityInGroup", "String", "IdentityInGroup", IdentityInGroup));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_IdentityInGroup_Ascending"))
            {
                orders.Add(new Order() { PropertyName = "IdentityInGroup", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_IdentityInGroup_Descending"))
            {
                orders.Add(new Order() { PropertyName = "IdentityInGroup", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("ExternalId"))
            {
                ExternalId = ExternalId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleInputValues, "ExternalId", "String", "ExternalId", ExternalId));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ExternalId_Ascending"))
            {
                orders.Add(new Order() { PropertyName = "ExternalId", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ExternalId_Descending"))
            {
                orders.Add(new Order() { PropertyName = "ExternalId", IsAscending = false });
            }
            // Counts every Order added above. For example, passing both SortBy_Created_Ascending
            // and SortBy_Version_Descending gives two orders and throws before any request is
            // built.
            if (orders.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            #endregion Retrieve Filters and Orders

            #region Build Retrieve Request

            // The Ticket comes from the base class and is set first, when the request object is
            // created.
            RetrieveRequest getRequest = new RetrieveRequest() { Ticket = this.Ticket };
            // The entity name is the CLR type name, "GroupMembership", so it stays in step with
            // the type passed to RetrieveEntities.
            getRequest.EntityName = typeof(GroupMembership).Name;
            getRequest.Offset = this.PageOffset;
            getRequest.Count = this.PageSize;
            // IsOrCondition false means a record must match every filter. If no filter parameter
            // was bound, the Filters array is empty.
            Condition getEntitiesCondition = new Condition() { IsOrCondition = false, Filters = filters.ToArray() };
            getRequest.Condition = getEntitiesCondition;

            // Each dictionary entry becomes one inner join. The second item of the key names the
            // joined entity, and the value's filters form that join's condition.
            foreach (KeyValuePair<Tuple<string, string>, List<Filter>> entityNameToFiltersKeyValuePair in entityNameToFiltersDictionary)
            {
                string joinedEntityName = entityNameToFiltersKeyValuePair.Key.Item2;
                string joinedEntityAlias = null;

                // An aliased target such as "ActiveSubscription" is sent as OtherEntityName
                // "Subscription" with OtherEntityAlias "ActiveSubscription". Any other name is
                // sent as it is, with a null alias.
                if (this.entityAliasToEntityNameDictionary.ContainsKey(joinedEntityName))
                {
                    joinedEntityAlias = joinedEntityName;
                    joinedEntityName = this.entityAliasToEntityNameDictionary[joinedEntityName];
                }
                joins.Add(new Join()
                {
                    Type = JoinType.Inner,
                    OtherEntityName = joinedEntityName,
                    OtherEntityAlias = joinedEntityAlias,
                    Condition = new Condition()
                    {
                        Filters = entityNameToFiltersKeyValuePair.Value.ToArray()
                    }
                });
            }
            // Joins and Orders are always assigned arrays, which are empty when nothing was added,
            // never null.
            getRequest.Joins = joins.ToArray();
            getRequest.Orders = orders.ToArray();

            // Distinct rows are requested only when there is at least one join, since an inner
            // join can return the same membership once for each matching joined row.
            if ((getRequest.Joins).HasData())
            {
                getRequest.ApplyDistinct = true;
            }
            // The generic arguments tie the entity type to its DTO, and the lambda builds one
            // GroupMembershipDTO per returned GroupMembership. RetrieveAll and PageSize are passed
            // again here because the paging decision is made inside RetrieveEntities, not in this
            // method.
            RetrieveEntities<GroupMembership, GroupMembershipDTO>(getRequest, entity => new GroupMembershipDTO(entity), this.RetrieveAll, this.PageSize, ShouldUnmaskProperties);

            #endregion Build Retrieve Request
        }
        #endregion Cmdlet Overrides
    }
}
