/*
 * Builds one paged retrieve query for ApplicationService entities from the cmdlet parameters the
 * caller bound, then hands it to the shared retrieval routine. InternalProcess checks each filter
 * parameter in turn and turns its value into Filter objects through RetrieveFiltersForParameter.
 * It also collects the SortBy_ switches into an order list that may hold at most one entry. The
 * filters go into a single condition on a RetrieveRequest, together with the ticket, page offset
 * and page size, and joins are built from a dictionary keyed by entity pair. RetrieveEntities then
 * runs the request, using a lambda that wraps each ApplicationService in an ApplicationServiceDTO.
 */
using WelsaDex.PowerShell.DTOs.BT;
using ObteNix;
using ManagementProxy.ManagementService;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    //Represents a service that we offer (Mail Migration, Document Migration, Sales Automation, HealthCheck …) or a 3rd-party cloud application (DocuSign, LinkedIn, GitHub …).
    [CmdletAttribute(VerbsCommon.Get, "BT_ApplicationService")]
    [DescriptionAttribute("Represents a service that we offer (Mail Migration, Document Migration, Sales Automation, HealthCheck …) or a 3rd-party cloud application (DocuSign, LinkedIn, GitHub …).")]
    public class GetBTApplicationService : BTBaseCmdLet
    {
        #region Parameters
        /// <summary>
        /// Sent unchanged as the request offset; when the caller omits it, it is 0 and the query
        /// starts at the first entity.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
        public int PageOffset;

        /// <summary>
        /// Sent as the request count and also passed again to RetrieveEntities alongside
        /// RetrieveAll; it is 100 when the caller omits it.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
        public int PageSize = 100;

        /// <summary>
        /// Forwarded to RetrieveEntities together with PageSize; it adds no filter.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// Passed only as the last argument of RetrieveEntities; it has no effect on filters or
        /// orders.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
        public bool ShouldUnmaskProperties;

        /// <summary>
        /// The aliases let callers write FilterBy_Guid_Id or FilterBy_Guid_Id_IN. It is declared as
        /// object[] so it can hold several values, and each value is unwrapped from PSObject before
        /// filtering.
        /// </summary>
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public object[] Id;

        /// <summary>
        /// Typed as string, not bool, and passed with the Boolean value kind; a filter is added
        /// only when the caller binds it.
        /// </summary>
        [Alias("FilterBy_Boolean_IsDeleted")]
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public string IsDeleted;

        /// <summary>
        /// Accepts several strings and hands them to RetrieveFiltersForParameter with the
        /// MultiRangeType kind and the DateTime type name.
        /// </summary>
        [Alias("FilterBy_DateTime_Created")]
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public string[] Created;

        /// <summary>
        /// Any bound SortBy_ switch adds one Order, even one given as :$false, because only its
        /// presence in BoundParameters is checked.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
        public SwitchParameter SortBy_Created_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
        public SwitchParameter SortBy_Created_Descending;

        [Alias("FilterBy_DateTime_Updated")]
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public string[] Updated;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
        public SwitchParameter SortBy_Updated_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
        public SwitchParameter SortBy_Updated_Descending;

        /// <summary>
        /// Integer filter values; they are unwrapped from PSObject and sent with the Int32 type
        /// name.
        /// </summary>
        [Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public object[] Version;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Descending;

        [Alias("FilterBy_Guid_SystemUserId", "FilterBy_Guid_SystemUserId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        public object[] SystemUserId;

        [Alias("FilterBy_Guid_OrganizationId", "FilterBy_Guid_OrganizationId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
        public object[] OrganizationId;

        /// <summary>
        /// These strings are handed over with the UserEnumType kind and the assembly-qualified name
        /// of ProductType.
        /// </summary>
        [Alias("FilterBy_Type")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by Type.", DontShow = false)]
        public string[] Type;

        /// <summary>
        /// String-typed for the same reason as IsDeleted: only a bound value produces a filter.
        /// </summary>
        [Alias("FilterBy_Boolean_IsActive")]
        [Parameter(Mandatory = false, HelpMessage = @"Whether the service is active or not.
            A service becomes active as soon as one project is created under this service.", DontShow = false)]
        public string IsActive;

        #endregion

        protected override void InternalProcess()
        {
            List<Filter> filters = new List<Filter>();
            List<Order> orders = new List<Order>();
            List<Join> joins = new List<Join>();
            // Maps an (entity, other entity or alias) pair to the filters for that other entity;
            // each entry becomes one inner join further down.
            Dictionary<Tuple<string, string>, List<Filter>> otherEntityKeyFilters = new Dictionary<Tuple<string, string>, List<Filter>>();

            // BoundParameters holds only the parameters the caller actually supplied, so a field's
            // default value never produces a filter.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // PowerShell may wrap array elements in PSObject; BaseObject exposes the
                // underlying .NET value, so the filter builder gets the value itself rather than
                // the wrapper. The same unwrap-then-filter step repeats for Version, SystemUserId
                // and OrganizationId.
                Id = Id.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SingleValue, "Id", "Guid", "Id", Id));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Boolean, "IsDeleted", "Boolean", "IsDeleted", IsDeleted));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultiRangeType, "Created", "DateTime", "Created", Created));
            }
            // The ascending and descending switches for one property each add their own Order, so
            // giving both trips the single-sort check below.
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
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultiRangeType, "Updated", "DateTime", "Updated", Updated));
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
                Version = Version.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SingleValue, "Version", "Int32", "Version", Version));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                orders.Add(new Order { PropertyName = "Version", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                orders.Add(new Order { PropertyName = "Version", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
            {
                SystemUserId = SystemUserId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SingleValue, "SystemUserId", "Guid", "SystemUserId", SystemUserId));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
            {
                OrganizationId = OrganizationId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SingleValue, "OrganizationId", "Guid", "OrganizationId", OrganizationId));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Type"))
            {
                // ProductType is named here by an assembly-qualified string rather than through
                // typeof, so the compiler does not check it against the real type.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.UserEnumType, "Type", "ManagementProxy.ManagementService.ProductType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Type", Type));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("IsActive"))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Boolean, "IsActive", "Boolean", "IsActive", IsActive));
            }
            // For example, -SortBy_Created_Ascending together with -SortBy_Version_Descending
            // leaves two orders and throws here, before any request is built; zero or one order
            // passes.
            if (orders.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            var request = new RetrieveRequest();
            request.Ticket = this.Ticket;
            // The entity name comes from the ApplicationService type name, so it follows that
            // class.
            request.EntityName = typeof(ApplicationService).Name;
            // Offset and Count describe only the first page; RetrieveAll and PageSize are passed
            // again to RetrieveEntities.
            request.Offset = this.PageOffset;
            request.Count = this.PageSize;
            var filterCondition = new Condition();
            // The condition is marked as not being an OR of its filters. It is assigned even when
            // no parameter was bound, which gives an empty filter array rather than null.
            filterCondition.IsOrCondition = false;
            filterCondition.Filters = filters.ToArray();
            request.Condition = filterCondition;

            // Each entry becomes one inner join whose condition holds that entry's filters.
            foreach (var pair in otherEntityKeyFilters)
            {
                var entities = pair.Key;
                string otherEntity;
                string otherEntityAlias = null;
                // Item2 is either an alias such as ActiveSubscription, which is resolved to the
                // real entity name and kept as the join alias, or a plain entity name, which is
                // used directly with a null alias.
                if (entityAliasToEntityNameDictionary.TryGetValue(entities.Item2, out otherEntity))
                {
                    otherEntityAlias = entities.Item2;
                }
                else
                {
                    otherEntity = entities.Item2;
                }
                joins.Add(new Join { Type = JoinType.Inner, OtherEntityName = otherEntity, OtherEntityAlias = otherEntityAlias, Condition = new Condition { Filters = pair.Value.ToArray() } });
            }

            // Joins and orders are always assigned as arrays, possibly empty, before the request
            // is sent.
            request.Joins = joins.ToArray();
            request.Orders = orders.ToArray();

            // When there are joins, ApplyDistinct is set, because an inner join can return the
            // same ApplicationService once for each matching row of the other entity.
            if (request.Joins.HasData())
            {
                request.ApplyDistinct = true;
            }

            // PageSize, RetrieveAll and ShouldUnmaskProperties are forwarded as given, and the
            // lambda builds a new ApplicationServiceDTO for each entity.
            this.RetrieveEntities<ApplicationService, ApplicationServiceDTO>(request, entity => new ApplicationServiceDTO(entity), RetrieveAll, this.PageSize, this.ShouldUnmaskProperties);
        }

        /// <summary>
        /// Each key pairs an entity name with another entity name or alias, and each value names
        /// the linking property on the first entity and the matching property on the other. For
        /// example, Customer with ExtendedProperty links Id to ReferenceEntityId.
        /// </summary>
        private Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>>
		{
			{Tuple.Create(typeof(Customer).Name, typeof(ProjectStats).Name), Tuple.Create("OrganizationId", "OrganizationId")},
			{Tuple.Create(typeof(Customer).Name, typeof(ExtendedProperty).Name), Tuple.Create("Id", "ReferenceEntityId")},
			{Tuple.Create(typeof(CustomerDevice).Name, typeof(CustomerDeviceUser).Name), Tuple.Create("Id", "DeviceId")},
			{Tuple.Create(typeof(CustomerDevice).Name, typeof(CustomerDeviceUserModule).Name), Tuple.Create("Id", "DeviceId")},
			{Tuple.Create(typeof(CustomerDevice).Name, typeof(ExtendedProperty).Name), Tuple.Create("Id", "ReferenceEntityId")},
			{Tuple.Create(typeof(CustomerEndUser).Name, typeof(CustomerDeviceUser).Name), Tuple.Create("Id", "EndUserId")},
			{Tuple.Create(typeof(CustomerEndUser).Name, typeof(CustomerDeviceUserModule).Name), Tuple.Create("Id", "EndUserId")},
			{Tuple.Create(typeof(CustomerEndUser).Name, typeof(Customer).Name), Tuple.Create("OrganizationId", "OrganizationId")},
			{Tuple.Create(typeof(CustomerEndUser).Name, "ActiveSubscription"), Tuple.Create("ActiveSubscriptionId", "Id")},
			{Tuple.Create(typeof(CustomerEndUser).Name, typeof(ExtendedProperty).Name), Tuple.Create("Id", "ReferenceEntityId")},
			{Tuple.Create(typeof(CustomerEndUser).Name, typeof(Subscription).Name), Tuple.Create("Id", "ReferenceEntityId")},
			{Tuple.Create(typeof(CustomerGroup).Name, typeof(ExtendedProperty).Name), Tuple.Create("Id", "ReferenceEntityId")},
			{Tuple.Create(typeof(CustomerResource).Name, typeof(ExtendedProperty).Name), Tuple.Create("Id", "ReferenceEntityId")},
			{Tuple.Create(typeof(Endpoint).Name, typeof(ExtendedProperty).Name), Tuple.Create("Id", "ReferenceEntityId")},
			{Tuple.Create(typeof(OfferingInstance).Name, "AssignedToUser"), Tuple.Create("AssignedToUserId", "Id")},
			{Tuple.Create(typeof(OfferingInstance).Name, typeof(OfferingMetadata).Name), Tuple.Create("OfferingMetadataId", "Id")},
			{Tuple.Create(typeof(OfferingInstance).Name, typeof(Customer).Name), Tuple.Create("OrganizationId", "OrganizationId")},
			{Tuple.Create(typeof(OrganizationMember).Name, typeof(SystemUser).Name), Tuple.Create("SystemUserId", "Id")},
			{Tuple.Create(typeof(OrganizationMember).Name, typeof(Workgroup).Name), Tuple.Create("OrganizationId", "WorkgroupOrganizationId")},
			{Tuple.Create(typeof(TeamMembership).Name, typeof(SystemUser).Name), Tuple.Create("SystemUserId", "Id")},
			{Tuple.Create(typeof(Workgroup).Name, typeof(Customer).Name), Tuple.Create("Id", "WorkgroupId")}
		};

        /// <summary>
        /// Aliases that can appear as the second item of a key, each mapped to the entity it stands
        /// for; the join loop looks them up so the real name goes into OtherEntityName and the
        /// alias into OtherEntityAlias.
        /// </summary>
        private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>
		{
			{"ActiveSubscription", typeof(Subscription).Name},
			{"AssignedToUser", typeof(SystemUser).Name}
		};
    }
}
