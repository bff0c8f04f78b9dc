/*
 * Builds a filtered, sorted and paged retrieve request for team membership entities and hands it
 * off so the results come back as TeamMembershipDTO objects. InternalProcess looks only at
 * parameters the caller actually bound. Each filter parameter becomes Filter objects through
 * RetrieveFiltersForParameter, and each SortBy_ switch becomes one Order. Both lists are packed
 * into a RetrieveRequest with the Ticket and the page settings, and any Join entries come from
 * multipleValueArguments, whose keys are resolved through entityAliasToEntityNameDictionary. The
 * finished request goes to RetrieveEntities with a converter from TeamMembership to its DTO and
 * the RetrieveAll, PageSize and ShouldUnmaskProperties settings.
 */
using WelsaDex.PowerShellCore;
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
    /// Represents a membership between an MSPC team and a system user.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BT_TeamMembership")]
    [Description("Represents a membership between an MSPC teamMembership and a system user.")]
    public class GetBTTeamMembership : BTBaseCmdLet
    {
        /// <summary>
        /// Page offset value.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
        public int PageOffset;

        #region Standard params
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
        #endregion Standard params
        #region Filter params
        /// <summary>
        /// ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        [Alias(new string[] { "FilterBy_Guid_Id", "FilterBy_Guid_Id_IN" })]
        public object[] Id;
        /// <summary>
        /// Is deleted.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        [Alias(new string[] { "FilterBy_Boolean_IsDeleted" })]
        public string IsDeleted;
        /// <summary>
        /// Created.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        [Alias(new string[] { "FilterBy_DateTime_Created" })]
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
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        [Alias(new string[] { "FilterBy_DateTime_Updated" })]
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
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        [Alias(new string[] { "FilterBy_Int32_Version", "FilterBy_Int32_Version_IN" })]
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
        /// ID of the member system user.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID of the member system user.", DontShow = false)]
        [Alias(new string[] { "FilterBy_Guid_SystemUserId", "FilterBy_Guid_SystemUserId_IN" })]
        public object[] SystemUserId;
        /// <summary>
        /// Organization ID of the workgroup of the team.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Organization ID of the workgroup of the team.", DontShow = false)]
        [Alias(new string[] { "FilterBy_Guid_WorkgroupOrganizationId", "FilterBy_Guid_WorkgroupOrganizationId_IN" })]
        public object[] WorkgroupOrganizationId;
        /// <summary>
        /// ID of the team.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID of the team.", DontShow = false)]
        [Alias(new string[] { "FilterBy_Guid_TeamId", "FilterBy_Guid_TeamId_IN" })]
        public object[] TeamId;
        /// <summary>
        /// Filter by Roles.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Filter by Roles.", DontShow = false)]
        [Alias(new string[] { "FilterBy_Roles" })]
        public string[] Roles;
        #endregion Filter params

        /// <summary>
        /// Execute the Cmdlet
        /// </summary>
        protected override void InternalProcess()
        {
            
            #region BTRetrieveRequest
            // Filters from every bound parameter are collected here and later sent together inside
            // a single Condition on the request.
            var filters = new List<Filter>();
            // At most one Order may end up in this list; the count check just before the request
            // is built throws otherwise.
            var orders = new List<Order>();
            // Joins are built only from the entries of multipleValueArguments, one Join per key.
            var joins = new List<Join>();
            // Keys are string tuples whose second item names another entity or an alias of one;
            // each value holds the filters to apply on that joined entity.
            var multipleValueArguments = new Dictionary<Tuple<string, string>, List<Filter>>();
            // Checking BoundParameters rather than the field tells an omitted parameter apart from
            // one the caller passed, so no Id filter is added unless Id was supplied.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                //Only get unwrapped data from PSObject
                this.Id = this.Id.Select(obj =>
                {
                    // Values that come from the pipeline or from PowerShell variables can arrive
                    // wrapped in a PSObject; BaseObject yields the underlying value, such as a
                    // Guid, so the filter builder gets the raw value instead of the wrapper, and
                    // unwrapped values pass through unchanged.
                    return obj is PSObject ? ((PSObject)obj).BaseObject : obj;
                }).ToArray();
                // The unwrapped array replaces the field and is passed with the property name Id,
                // the type name Guid and the PropertyAsFilterComparisonStylePostfix style;
                // AddRange takes however many filters come back.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.PropertyAsFilterComparisonStylePostfix, "Id", "Guid", "Id", this.Id));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                // IsDeleted is a single string, so it is wrapped in a one-element array to fit the
                // object[] argument, and it is sent with the Implicit style and the Boolean type
                // name.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Implicit, "IsDeleted", "Boolean", "IsDeleted", new object[] { this.IsDeleted }));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                // Created takes a string array and uses the ImplicitList style with the DateTime
                // type name, unlike the single-value IsDeleted.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ImplicitList, "Created", "DateTime", "Created", this.Created));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Ascending"))
            {
                // Each SortBy_ switch adds one Order on its property; passing both
                // SortBy_Created_Ascending and SortBy_Created_Descending, for example, adds two
                // orders and fails the check further down.
                orders.Add(new Order() { PropertyName = "Created", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Descending"))
            {
                orders.Add(new Order() { PropertyName = "Created", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                // Updated is handled like Created: an ImplicitList of DateTime strings.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ImplicitList, "Updated", "DateTime", "Updated", this.Updated));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Ascending"))
            {
                orders.Add(new Order() { PropertyName = "Updated", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Descending"))
            {
                orders.Add(new Order() { PropertyName = "Updated", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                //Only get unwrapped data from PSObject
                this.Version = this.Version.Select(obj =>
                {
                    return obj is PSObject ? ((PSObject)obj).BaseObject : obj;
                }).ToArray();
                // Version values are unwrapped the same way as Id but are sent with the Int32 type
                // name.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.PropertyAsFilterComparisonStylePostfix, "Version", "Int32", "Version", this.Version));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                orders.Add(new Order() { PropertyName = "Version", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                orders.Add(new Order() { PropertyName = "Version", IsAscending = false });
            }
            // SystemUserId, WorkgroupOrganizationId and TeamId follow the same unwrap-then-filter
            // pattern as Id, each with the Guid type name and the
            // PropertyAsFilterComparisonStylePostfix style.
            if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
            {
                //Only get unwrapped data from PSObject
                this.SystemUserId = this.SystemUserId.Select(obj =>
                {
                    return obj is PSObject ? ((PSObject)obj).BaseObject : obj;
                }).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.PropertyAsFilterComparisonStylePostfix, "SystemUserId", "Guid", "SystemUserId", this.SystemUserId));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId"))
            {
                //Only get unwrapped data from PSObject
                this.WorkgroupOrganizationId = this.WorkgroupOrganizationId.Select(obj =>
                {
                    return obj is PSObject ? ((PSObject)obj).BaseObject : obj;
                }).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.PropertyAsFilterComparisonStylePostfix, "WorkgroupOrganizationId", "Guid", "WorkgroupOrganizationId", this.WorkgroupOrganizationId));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("TeamId"))
            {
                //Only get unwrapped data from PSObject
                this.TeamId = this.TeamId.Select(obj =>
                {
                    return obj is PSObject ? ((PSObject)obj).BaseObject : obj;
                }).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.PropertyAsFilterComparisonStylePostfix, "TeamId", "Guid", "TeamId", this.TeamId));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Roles"))
            {
                // Roles uses the Explicit style, and its type is given as the assembly-qualified
                // name of SystemUserRoles instead of a short type name like the other filters.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Explicit, "Roles", "ManagementProxy.ManagementService.SystemUserRoles, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Roles", this.Roles));
            }

            // Any two SortBy_ switches, for example SortBy_Created_Ascending together with
            // SortBy_Version_Descending, make orders.Count 2 and stop the cmdlet before any
            // request is sent.
            if(orders.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }
            // Offset and Count come straight from PageOffset and PageSize, so with neither set the
            // request asks for up to 100 entities starting at offset 0. EntityName is the type
            // name TeamMembership, and IsOrCondition is set false for the collected filters.
            var request = new RetrieveRequest()
            {
                Ticket = this.Ticket,
                EntityName = typeof(TeamMembership).Name,
                Offset = this.PageOffset,
                Count = this.PageSize,
                Condition = new Condition
                {
                    IsOrCondition = false,
                    Filters = filters.ToArray()
                }
            };

            foreach (var multipleValueArgument in multipleValueArguments)
            {
                var otherEntityKey = multipleValueArgument.Key;
                string otherEntityName;
                string otherEntityAlias = null;
                // If the key's second item is a known alias, the real entity name is looked up and
                // the alias is kept. For example, AssignedToUser gives OtherEntityName SystemUser
                // with alias AssignedToUser, while a plain name such as SystemUser is used as the
                // entity name with a null alias.
                if (entityAliasToEntityNameDictionary.TryGetValue(otherEntityKey.Item2, out otherEntityName))
                {
                    otherEntityAlias = otherEntityKey.Item2;
                }
                else
                {
                    otherEntityName = otherEntityKey.Item2;
                }
                // Each joined entity is added as a left outer join whose condition holds the
                // filters collected for that key.
                joins.Add(new Join()
                {
                    Type = JoinType.LeftOuterJoin,
                    OtherEntityName = otherEntityName,
                    OtherEntityAlias = otherEntityAlias,
                    Condition = new Condition()
                    {
                        Filters = multipleValueArgument.Value.ToArray()
                    }
                });
            }
            // Joins and Orders are always assigned, as arrays that may be empty.
            request.Joins = joins.ToArray();

            request.Orders = orders.ToArray();

            // ApplyDistinct is requested only when HasData reports joins on the request; a left
            // outer join can pair one team membership with several rows of the joined entity,
            // which is when distinct results matter.
            if (request.Joins.HasData())
            {
                request.ApplyDistinct = true;
            }

            // RetrieveEntities receives the request, a converter that wraps each returned
            // TeamMembership in a new TeamMembershipDTO, and the RetrieveAll switch, PageSize and
            // ShouldUnmaskProperties values; fetching further pages and writing output are left to
            // it.
            RetrieveEntities<ManagementProxy.ManagementService.TeamMembership, WelsaDex.PowerShell.DTOs.BT.TeamMembershipDTO>(request, ((ManagementProxy.ManagementService.TeamMembership entity) =>
                {
                    return new WelsaDex.PowerShell.DTOs.BT.TeamMembershipDTO(entity);
                }), this.RetrieveAll, this.PageSize, this.ShouldUnmaskProperties);
            #endregion BTRetrieveRequest
        }

        /// <summary>
        /// Maps an ordered pair of entity names to a pair of property names. For example, the key
        /// (TeamMembership, SystemUser) yields (SystemUserId, Id), and (Workgroup, Customer) yields
        /// (Id, WorkgroupId).
        /// </summary>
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
            { new Tuple<string, string>("Workgroup", "Customer"), new Tuple<string, string>("Id", "WorkgroupId") }
        };
        /// <summary>
        /// The join loop uses this to turn an alias into an entity name: ActiveSubscription
        /// resolves to Subscription and AssignedToUser to SystemUser, and any name not listed here
        /// is taken as an entity name itself.
        /// </summary>
        private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>()
        {
            { "ActiveSubscription", "Subscription" },
            { "AssignedToUser", "SystemUser" }
        };

    }
}
