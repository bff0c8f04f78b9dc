/*
 * Builds one server-side retrieve for CustomerAsset entities from the cmdlet's optional filter and
 * sort parameters and emits the matches as CustomerAssetDTO objects. InternalProcess looks only at
 * parameters the caller actually bound. It turns each bound filter parameter into Filter objects
 * through RetrieveFiltersForParameter, turns each sort switch into an Order, and rejects more than
 * one sort. The filters go into a single Condition on a RetrieveRequest, together with paging
 * values and any joins. RetrieveEntities then runs the request, converting each returned entity
 * with the CustomerAssetDTO constructor and passing along RetrieveAll, PageSize and
 * ShouldUnmaskProperties.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Management.Automation;
    using System.Security;
    using WelsaDex.PowerShell.DTOs.BT;
    using ObteNix;
    using ManagementProxy.ManagementService;

    /// <summary>
    /// This cmdlet returns Customer Asset objects that match the supplied parameters.
    /// </summary>
    [CmdletAttribute(VerbsCommon.Get, "BT_CustomerAsset")]
    [Description("Represents a customer asset reset request.")]
    public class GetBTCustomerAsset : BTBaseCmdLet
    {
        /// <summary>
        /// The maximum number of entities retrieved for a retrieve regardless of the RetrieveAll parameter.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
        public int PageSize = 100;

        /// <summary>
        /// The amount by which the entities are offsetted before retrieving them.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
        public int PageOffset;

        /// <summary>
        /// Retrieve all entities matching the conditions supplied regardless to the amount of entities that match the supplied criteria.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
        public SwitchParameter RetrieveAll;

        private Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>>
        {
           { Tuple.Create("Customer", "ProjectStats"), Tuple.Create("OrganizationId" , "OrganizationId") },
           { Tuple.Create("Customer", "ExtendedProperty"), Tuple.Create("Id" , "ReferenceEntityId") },
           { Tuple.Create("CustomerDevice", "CustomerDeviceUser"), Tuple.Create("Id" , "DeviceId") },
           { Tuple.Create("CustomerDevice", "CustomerDeviceUserModule"), Tuple.Create("Id" , "DeviceId") },
           { Tuple.Create("CustomerDevice", "ExtendedProperty"), Tuple.Create("Id" , "ReferenceEntityId") },
           { Tuple.Create("CustomerEndUser", "CustomerDeviceUser"), Tuple.Create("Id" , "EndUserId") },
           { Tuple.Create("CustomerEndUser", "CustomerDeviceUserModule"), Tuple.Create("Id" , "EndUserId") },
           { Tuple.Create("CustomerEndUser", "Customer"), Tuple.Create("OrganizationId" , "OrganizationId") },
           { Tuple.Create("CustomerEndUser", "ActiveSubscription"), Tuple.Create("ActiveSubscriptionId" , "Id") },
           { Tuple.Create("CustomerEndUser", "ExtendedProperty"), Tuple.Create("Id" , "ReferenceEntityId") },
           { Tuple.Create("CustomerEndUser", "Subscription"), Tuple.Create("Id" , "ReferenceEntityId") },
           { Tuple.Create("CustomerGroup", "ExtendedProperty"), Tuple.Create("Id" , "ReferenceEntityId") },
           { Tuple.Create("CustomerResource", "ExtendedProperty"), Tuple.Create("Id" , "ReferenceEntityId") },
           { Tuple.Create("Endpoint", "ExtendedProperty"), Tuple.Create("Id" , "ReferenceEntityId") },
           { Tuple.Create("OfferingInstance", "AssignedToUser"), Tuple.Create("AssignedToUserId" , "Id") },
           { Tuple.Create("OfferingInstance", "OfferingMetadata"), Tuple.Create("OfferingMetadataId" , "Id") },
           { Tuple.Create("OfferingInstance", "Customer"), Tuple.Create("OrganizationId" , "OrganizationId") },
           { Tuple.Create("OrganizationMember", "SystemUser"), Tuple.Create("SystemUserId" , "Id") },
           { Tuple.Create("OrganizationMember", "Workgroup"), Tuple.Create("OrganizationId" , "WorkgroupOrganizationId") },
           { Tuple.Create("TeamMembership", "SystemUser"), Tuple.Create("SystemUserId" , "Id") },
           { Tuple.Create("Workgroup", "Customer"), Tuple.Create("Id" , "WorkgroupId") }
        };

        /// <summary>
        /// Maps a join target that is an alias to the real entity name. With this table, the join
        /// loop in InternalProcess turns "ActiveSubscription" into a join on entity "Subscription"
        /// with alias "ActiveSubscription", while a name not listed here is joined under its own
        /// name with no alias.
        /// </summary>
        private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>
        {
           { "ActiveSubscription", "Subscription" },
           { "AssignedToUser", "SystemUser" }
        };

        /// <summary>
        /// You can use this parameter to specify whether passwords are masked or not.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
        public bool ShouldUnmaskProperties;

        /// <summary>
        /// ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        public object[] Id;

        /// <summary>
        /// Is deleted.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        [Alias("FilterBy_Boolean_IsDeleted")]
        public string IsDeleted;

        /// <summary>
        /// Created.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        [Alias("FilterBy_DateTime_Created")]
        public string[] Created;


        /// <summary>
        /// Sort by property.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
        public SwitchParameter SortBy_Created_Ascending;

        /// <summary>
        /// Sort by property.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
        public SwitchParameter SortBy_Created_Descending;

        /// <summary>
        /// Updated.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        [Alias("FilterBy_DateTime_Updated")]
        public string[] Updated;


        /// <summary>
        /// Sort by property.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
        public SwitchParameter SortBy_Updated_Ascending;

        /// <summary>
        /// Sort by property.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
        public SwitchParameter SortBy_Updated_Descending;

        /// <summary>
        /// Version.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        [Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
        public object[] Version;


        /// <summary>
        /// Sort by property.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Ascending;

        /// <summary>
        /// Sort by property.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Descending;

        /// <summary>
        /// Organization ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
        [Alias("FilterBy_Guid_OrganizationId", "FilterBy_Guid_OrganizationId_IN")]
        public object[] OrganizationId;

        /// <summary>
        /// Asset Type.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Filter by Type.", DontShow = false)]
        [Alias("FilterBy_Type")]
        public string[] Type;

        /// <summary>
        /// Asset Data.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Asset Data.", DontShow = false)]
        [Alias("FilterBy_String_Data", "FilterBy_String_Data_IN")]
        public object[] Data;


        /// <summary>
        /// Sort by property.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Data.", DontShow = false)]
        public SwitchParameter SortBy_Data_Ascending;

        /// <summary>
        /// Sort by property.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Data.", DontShow = false)]
        public SwitchParameter SortBy_Data_Descending;

        /// <summary>
        /// Internal process method for BTGet-CustomerAsset.
        /// </summary>
        protected override void InternalProcess()
        {
            // Filters, orders and joins are collected in separate lists and attached to the
            // request only after every parameter has been inspected.
            List<Filter> filterList = new List<Filter>();
            List<Order> orderList = new List<Order>();
            List<Join> joinList = new List<Join>();
            // Keyed by a pair of entity names; for each key, the loop further down creates one
            // inner Join whose Condition holds that key's filters, with the second name of the
            // pair as the joined entity.
            Dictionary<Tuple<string, string>, List<Filter>> joinFilterDictionary = new Dictionary<Tuple<string, string>, List<Filter>>();

            // BoundParameters holds only parameters the caller actually supplied, including
            // through an alias such as FilterBy_Guid_Id, so an unset parameter adds no filter even
            // though its field has a default value.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Elements of an object[] parameter can arrive wrapped in PSObject, for example
                // when taken from another command's output. Unwrapping to BaseObject hands the raw
                // Guid, int or string values to the filter builder; the same step repeats for
                // Version, OrganizationId and Data.
                Id = Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // The arguments are the value kind, the parameter name, the declared type name,
                // the entity property name and the supplied values. The returned filters are
                // appended, so several values or parameters add several Filter entries.
                filterList.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Default, "Id", "Guid", "Id", Id));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                // IsDeleted is taken as a plain string and passed with the Boolean value kind, so
                // RetrieveFiltersForParameter decides how the text is read.
                filterList.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Boolean, "IsDeleted", "Boolean", "IsDeleted", IsDeleted));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                // Created and Updated are string arrays passed with the DateTime value kind;
                // RetrieveFiltersForParameter decides how several strings combine.
                filterList.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "Created", "DateTime", "Created", Created));
            }

            // Each sort switch adds one Order when bound. A switch written as
            // -SortBy_Created_Ascending:$false still appears in BoundParameters, so it adds the
            // order too.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Ascending"))
            {
                orderList.Add(new Order { PropertyName = "Created", IsAscending = true });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Descending"))
            {
                orderList.Add(new Order { PropertyName = "Created", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                filterList.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "Updated", "DateTime", "Updated", Updated));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Ascending"))
            {
                orderList.Add(new Order { PropertyName = "Updated", IsAscending = true });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Descending"))
            {
                orderList.Add(new Order { PropertyName = "Updated", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                Version = Version.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filterList.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Default, "Version", "Int32", "Version", Version));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                orderList.Add(new Order { PropertyName = "Version", IsAscending = true });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                orderList.Add(new Order { PropertyName = "Version", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
            {
                OrganizationId = OrganizationId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filterList.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Default, "OrganizationId", "Guid", "OrganizationId", OrganizationId));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Type"))
            {
                // For the enumeration filter, the type is given as the assembly-qualified name of
                // CustomerAssetType rather than a short name like "Guid".
                filterList.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enumeration, "Type", "ManagementProxy.ManagementService.CustomerAssetType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Type", Type));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Data"))
            {
                Data = Data.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filterList.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Default, "Data", "String", "Data", Data));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Data_Ascending"))
            {
                orderList.Add(new Order { PropertyName = "Data", IsAscending = true });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Data_Descending"))
            {
                orderList.Add(new Order { PropertyName = "Data", IsAscending = false });
            }


            // Only one sort key is allowed. Passing SortBy_Created_Ascending and
            // SortBy_Version_Descending gives two orders and throws here, before any request is
            // built; passing both directions of the same property also counts as two.
            if (orderList.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }


            var request = new ManagementProxy.ManagementService.RetrieveRequest();
            request.Ticket = this.Ticket;
            // The entity name sent to the service is the proxy class name, "CustomerAsset".
            request.EntityName = typeof(ManagementProxy.ManagementService.CustomerAsset).Name;
            // PageOffset and PageSize set the first window; with the defaults, the request asks
            // for up to 100 entities starting at offset 0.
            request.Offset = PageOffset;
            request.Count = PageSize;

            Condition condition = new Condition();
            // All filters built above go into this one top-level condition, which is flagged as
            // not an OR condition.
            condition.IsOrCondition = false;
            condition.Filters = filterList.ToArray();

            request.Condition = condition;

            // Each dictionary entry becomes one inner join, and entries are processed in the
            // dictionary's enumeration order.
            foreach (KeyValuePair<Tuple<string, string>, List<Filter>> joinFilter in joinFilterDictionary)
            {
                Tuple<string, string> join = joinFilter.Key;

                string otherEntityName = null;
                string otherEntityAlias = null;
                // A name found in entityAliasToEntityNameDictionary becomes OtherEntityAlias, and
                // its mapped value becomes the entity to join. Otherwise the name itself is the
                // entity and the alias stays null.
                if (this.entityAliasToEntityNameDictionary.TryGetValue(join.Item2, out otherEntityName))
                {
                    otherEntityAlias = join.Item2;
                }
                else
                {
                    otherEntityName = join.Item2;
                }

                joinList.Add(
                    new Join()
                    {
                        Type = JoinType.Inner,
                        OtherEntityName = otherEntityName,
                        OtherEntityAlias = otherEntityAlias,
                        Condition = new Condition()
                        {
                            Filters = joinFilter.Value.ToArray()
                        }
                    });
            }

            request.Joins = joinList.ToArray();
            // Because of the check above, at most one Order reaches the request; with no sort
            // switch, the array is empty.
            request.Orders = orderList.ToArray();

            // When joins are present, the results are requested as distinct, since an inner join
            // can return the same asset once per matching joined row.
            if (request.Joins.HasData())
            {
                request.ApplyDistinct = true;
            }
            // RetrieveEntities receives PageSize again along with RetrieveAll, so any further
            // paging and the writing of results happen there. Each returned CustomerAsset is
            // wrapped in a new CustomerAssetDTO.
            RetrieveEntities<ManagementProxy.ManagementService.CustomerAsset, CustomerAssetDTO>(request, entity => new CustomerAssetDTO(entity), this.RetrieveAll, this.PageSize, this.ShouldUnmaskProperties);
        }
    }
}
