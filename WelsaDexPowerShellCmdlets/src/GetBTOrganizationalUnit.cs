using WelsaDex.PowerShell.DTOs.BT;
using ObteNix;
using ManagementProxy.ManagementService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <example>
    ///     <code>Get-BT_OrganizationalUnit [-Ticket &lt;WelsaDex.PowerShellCore.ManagementTicket&gt;] [-PageSize &lt;System.Int32&gt;] [-PageOffset &lt;System.Int32&gt;] [-RetrieveAll [&lt;System.Management.Automation.SwitchParameter&gt;]]
    ///     [-ShouldUnmaskProperties &lt;System.Boolean&gt;] [-Id &lt;System.Guid[]&gt;] [-ConnectorId &lt;System.Guid[]&gt;] [-Name &lt;System.String[]&gt;] [-SortBy_Name_Ascending [&lt;System.Management.Automation.SwitchParameter&gt;]]
    ///     [-SortBy_Name_Descending [&lt;System.Management.Automation.SwitchParameter&gt;]] [-CreateDate &lt;System.String[]&gt;] [-SortBy_CreateDate_Ascending [&lt;System.Management.Automation.SwitchParameter&gt;]] [-SortBy_CreateDate_Descending [&lt;System.Management.Automation.SwitchParameter&gt;]]
    ///     [-UpdateDate &lt;System.String[]&gt;] [-SortBy_UpdateDate_Ascending [&lt;System.Management.Automation.SwitchParameter&gt;]] [-SortBy_UpdateDate_Descending [&lt;System.Management.Automation.SwitchParameter&gt;]] [-Version &lt;System.Int32[]&gt;]
    ///     [-SortBy_Version_Ascending [&lt;System.Management.Automation.SwitchParameter&gt;]] [-SortBy_Version_Descending [&lt;System.Management.Automation.SwitchParameter&gt;]] [-IsDeleted &lt;System.Boolean&gt;] [&lt;CommonParameters&gt;]</code>
    /// </example>
    /// <summary>
    ///     Represents an Organizational Unit in MigrationWiz.
    /// </summary> 
    [Cmdlet(VerbsCommon.Get, "BT_OrganizationalUnit")]
    [System.ComponentModel.Description("Represents an Organizational Unit in MigrationWiz.")]
    public class GetBTOrganizationalUnit : BTBaseCmdLet
    {
        /// <summary>
        ///     Page size value, indicates the max amount of <see cref="ManagementProxy.ManagementService.OrganizationalUnit">entities</see> retrieved in one request.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
        public int PageSize = 100;

        /// <summary>
        ///     Page offset value.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
        public int PageOffset;

        /// <summary>
        ///     Retrieve all results.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
        public SwitchParameter RetrieveAll;

        /// <summary>
        ///     Whether passwords are unmasked.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
        public bool ShouldUnmaskProperties;


        #region Filters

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
        /// Connector ID.
        /// </summary>
        [Alias("FilterBy_Guid_ConnectorId", "FilterBy_Guid_ConnectorId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Connector ID.", DontShow = false)]
        public object[] ConnectorId;

        /// <summary>
        /// Name.
        /// </summary>
        [Alias("FilterBy_String_Name", "FilterBy_String_Name_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Name.", DontShow = false)]
        public object[] Name;

        /// <summary>
        /// Sort by Name.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Name.", DontShow = false)]
        public SwitchParameter SortBy_Name_Ascending;

        /// <summary>
        /// Sort by Name.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Name.", DontShow = false)]
        public SwitchParameter SortBy_Name_Descending;
        /// <summary>
        /// Create date.
        /// </summary>
        [Alias("FilterBy_DateTime_CreateDate")]
        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        public string[] CreateDate;

        /// <summary>
        /// Sort by CreateDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.", DontShow = false)]
        public SwitchParameter SortBy_CreateDate_Ascending;

        /// <summary>
        /// Sort by CreateDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.", DontShow = false)]
        public SwitchParameter SortBy_CreateDate_Descending;

        /// <summary>
        /// Update date.
        /// </summary>
        [Alias("FilterBy_DateTime_UpdateDate")]
        [Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
        public string[] UpdateDate;

        /// <summary>
        /// Sort by UpdateDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.", DontShow = false)]
        public SwitchParameter SortBy_UpdateDate_Ascending;

        /// <summary>
        /// Sort by UpdateDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.", DontShow = false)]
        public SwitchParameter SortBy_UpdateDate_Descending;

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

        #endregion Filters

        #region Relationships
        //This dictionary will contain the type of a join between two entities
        private Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>>
        { { Tuple.Create("Customer", "ProjectStats"), Tuple.Create("OrganizationId", "OrganizationId") }, { Tuple.Create("Customer", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") }, { Tuple.Create("CustomerDevice", "CustomerDeviceUser"), Tuple.Create("Id", "DeviceId") }, { Tuple.Create("CustomerDevice", "CustomerDeviceUserModule"), Tuple.Create("Id", "DeviceId") }, { Tuple.Create("CustomerDevice", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") }, { Tuple.Create("CustomerEndUser", "CustomerDeviceUser"), Tuple.Create("Id", "EndUserId") }, { Tuple.Create("CustomerEndUser", "CustomerDeviceUserModule"), Tuple.Create("Id", "EndUserId") }, { Tuple.Create("CustomerEndUser", "Customer"), Tuple.Create("OrganizationId", "OrganizationId") }, { Tuple.Create("CustomerEndUser", "ActiveSubscription"), Tuple.Create("ActiveSubscriptionId", "Id") }, { Tuple.Create("CustomerEndUser", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") }, { Tuple.Create("CustomerEndUser", "Subscription"), Tuple.Create("Id", "ReferenceEntityId") }, { Tuple.Create("CustomerGroup", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") }, { Tuple.Create("CustomerResource", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") }, { Tuple.Create("Endpoint", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") }, { Tuple.Create("OfferingInstance", "AssignedToUser"), Tuple.Create("AssignedToUserId", "Id") }, { Tuple.Create("OfferingInstance", "OfferingMetadata"), Tuple.Create("OfferingMetadataId", "Id") }, { Tuple.Create("OfferingInstance", "Customer"), Tuple.Create("OrganizationId", "OrganizationId") }, { Tuple.Create("OrganizationMember", "SystemUser"), Tuple.Create("SystemUserId", "Id") }, { Tuple.Create("OrganizationMember", "Workgroup"), Tuple.Create("OrganizationId", "WorkgroupOrganizationId") }, { Tuple.Create("TeamMembership", "SystemUser"), Tuple.Create("SystemUserId", "Id") }, { Tuple.Create("Workgroup", "Customer"), Tuple.Create("Id", "WorkgroupId") } 
        };
        //This dictionary will contain the entities with a modified name, for ex 'User admin' = 'SystemUser'
        private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>
        { { "ActiveSubscription", "Subscription" }, { "AssignedToUser", "SystemUser" }
        };
        #endregion

        /// <summary>
        /// Builds one retrieve request from the bound parameters: every filter is ANDed together,
        /// at most one sort is allowed, and paging comes from PageOffset and PageSize. Only
        /// parameters the caller actually bound are used, so a field left at its default (for
        /// example IsDeleted as null) adds no filter at all.
        /// </summary>
        protected override void InternalProcess()
        {
            // Create the FilterList
            var filterList = new List<Filter>();
            // Create the Order list
            var orderList = new List<Order>();
            //Create joins list
            var joinsList = new List<ManagementProxy.ManagementService.Join>();
            // Create dictionary of key = <entity, otherEntity> value = <entity List of filters for otherEntity>
            var entityOtherEntityToFilterListDictionary = new Dictionary<Tuple<string, string>, List<Filter>>();

            // Filter on Id.
            if (MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Values arriving from the pipeline can be wrapped in PSObject; unwrapping to the
                // base object lets the filter builder see the real Guid or string rather than the
                // wrapper.
                Id = Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();

                // The Id parameter accepts several values, so one call can yield more than one
                // filter; AddRange keeps them all in the shared AND condition.
                filterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "Id", "Guid", "Id", Id));
            }

            // Filter on IsDeleted.
            if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                // IsDeleted is a single string, so it is wrapped in a one-element array to match
                // the array signature used for the other filters.
                filterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Boolean, "IsDeleted", "Boolean", "IsDeleted", new object[] { IsDeleted }));
            }

            // Filter on ConnectorId.
            if (MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
            {
                // Same PSObject unwrapping as for Id, needed before the values become Guid
                // filters.
                ConnectorId = ConnectorId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();

                filterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "ConnectorId", "Guid", "ConnectorId", ConnectorId));
            }

            // Filter on Name.
            if (MyInvocation.BoundParameters.ContainsKey("Name"))
            {
                // Same PSObject unwrapping, applied to the name values before filtering.
                Name = Name.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();

                // The value-type argument here is Guid while the declared type is String; the
                // value is passed through as it stands.
                filterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "Name", "String", "Name", Name));
            }

            // Order by on Name ascending.          
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Ascending"))
            {
                // Each SortBy switch adds one Order, and the count check further down rejects more
                // than one, so the order in which these blocks run never decides the sort.
                orderList.Add(new Order { PropertyName = "Name", IsAscending = true });
            }

            // Order by on Name descending.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Descending"))
            {
                orderList.Add(new Order { PropertyName = "Name", IsAscending = false });
            }

            // Filter on CreateDate.
            if (MyInvocation.BoundParameters.ContainsKey("CreateDate"))
            {
                // CreateDate values stay strings here; how they are read as dates is left to the
                // filter builder.
                filterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "CreateDate", "DateTime", "CreateDate", CreateDate));
            }

            // Order by on CreateDate ascending.          
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending"))
            {
                orderList.Add(new Order { PropertyName = "CreateDate", IsAscending = true });
            }

            // Order by on CreateDate descending.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending"))
            {
                orderList.Add(new Order { PropertyName = "CreateDate", IsAscending = false });
            }

            // Filter on UpdateDate.
            if (MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
            {
                filterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "UpdateDate", "DateTime", "UpdateDate", UpdateDate));
            }

            // Order by on UpdateDate ascending.          
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending"))
            {
                orderList.Add(new Order { PropertyName = "UpdateDate", IsAscending = true });
            }

            // Order by on UpdateDate descending.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending"))
            {
                orderList.Add(new Order { PropertyName = "UpdateDate", IsAscending = false });
            }

            // Filter on Version.
            if (MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                Version = Version.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();

                // The value-type argument is Guid while the declared type is Int32, the same
                // pattern as for Name.
                filterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "Version", "Int32", "Version", Version));
            }

            // Order by on Version ascending.          
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                orderList.Add(new Order { PropertyName = "Version", IsAscending = true });
            }

            // Order by on Version descending.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                orderList.Add(new Order { PropertyName = "Version", IsAscending = false });
            }


            // Fail if more than 1 SortBy_ switch is specified
            if (orderList.Count > 1)
            {
                // The request carries a list of orders, but this cmdlet allows only one, so
                // passing for example both SortBy_Name_Ascending and SortBy_Version_Descending
                // stops the cmdlet before any request is sent.
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            // Create the request
            RetrieveRequest request = new RetrieveRequest();
            request.Ticket = Ticket;
            // The entity name comes from the proxy type name, so renaming that type changes what
            // the service is asked for.
            request.EntityName = typeof(OrganizationalUnit).Name;
            // PageOffset defaults to 0 and PageSize to 100, so a call with neither parameter asks
            // for the first 100 entities.
            request.Offset = PageOffset;
            request.Count = PageSize;
            // Set the condition (which is a collection of filters)
            Condition condition = new Condition();
            // User AND condition (default behavior, just create a condition with IsOrCondition false)
            condition.IsOrCondition = false;
            // An empty filter list gives a condition with no filters, which applies no filtering.
            condition.Filters = filterList.ToArray();
            request.Condition = condition;
            // Then go through the dictionary to create the joins
            foreach (KeyValuePair<Tuple<string, string>, List<Filter>> entityOtherEntityToFilterList in entityOtherEntityToFilterListDictionary)
            {
                // Item2 of the key names the joined entity; it may be an alias that is resolved
                // through entityAliasToEntityNameDictionary.
                Tuple<string, string> entityOtherEntityKey = entityOtherEntityToFilterList.Key;
                string otherEntity;
                string entityAlias = null;
                // When the name is an alias, for example AssignedToUser, the join targets the real
                // entity SystemUser and keeps AssignedToUser as its alias so that filters written
                // against the alias still match.
                if (entityAliasToEntityNameDictionary.TryGetValue(entityOtherEntityKey.Item2, out otherEntity))
                {
                    entityAlias = entityOtherEntityKey.Item2;
                }
                else
                {
                    // Without an alias entry, the key's own name is the entity name and no alias
                    // is set.
                    otherEntity = entityOtherEntityKey.Item2;
                }

                // Every join is an inner join, so rows with no match in the joined entity are
                // dropped from the results.
                joinsList.Add(
                    new ManagementProxy.ManagementService.Join
                    {
                        Type = JoinType.InnerJoin,
                        OtherEntityName = otherEntity,
                        OtherEntityAlias = entityAlias,
                        Condition = new Condition
                        {
                            Filters = entityOtherEntityToFilterList.Value.ToArray()
                        }
                    }
                );
            }
            // Nothing in this method adds entries to the filter dictionary, so this array is
            // always empty here and the distinct flag below stays off.
            request.Joins = joinsList.ToArray();
            // Add the orders
            request.Orders = orderList.ToArray();
            // Indicate that we would like to return distinct results if there are joins
            if (request.Joins.HasData())
            {
                // An inner join can repeat a parent row once per matching child row, and asking
                // for distinct results removes those repeats.
                request.ApplyDistinct = true;
            }

            // Converts the OrganizationalUnit entities to OrganizationalUnitDTO objects
            RetrieveEntities<OrganizationalUnit, OrganizationalUnitDTO>(
                request,
                entity => new OrganizationalUnitDTO(entity), RetrieveAll, PageSize, ShouldUnmaskProperties);

        }
    }
}
