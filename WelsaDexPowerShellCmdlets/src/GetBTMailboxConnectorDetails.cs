/*
 * Implements a PowerShell Get cmdlet that turns whichever of its parameters the caller actually
 * bound into a list of filters and at most one sort order. It sends them as a single
 * RetrieveRequest for the MailboxConnectorDetails entity. Only parameters present in
 * MyInvocation.BoundParameters contribute, so an unbound filter or sort parameter adds nothing,
 * while PageOffset and PageSize always feed paging. Any join filters in
 * entityToJoinFiltersDictionary become inner joins, with aliases resolved through
 * entityAliasToEntityNameDictionary. The finished request goes to the inherited RetrieveEntities
 * together with a converter that wraps each returned entity in a MailboxConnectorDetailsDTO.
 */
using ObteNix;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShell.DTOs.BT;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using System.Management.Automation;

using Newtonsoft.Json.Linq;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Get, "BT_MailboxConnectorDetails")]
    [Description("Represents a mailbox connector in MigrationWiz.")]
    public class GetBTMailboxConnectorDetails : BTBaseCmdLet
    {
        /// <summary>
        /// Keyed by an (entity, other entity) pair, each value holds the matching key properties on
        /// the first and second entity. For example, ("CustomerDevice", "CustomerDeviceUser") maps
        /// to ("Id", "DeviceId"), so a device's Id lines up with a device user's DeviceId.
        /// </summary>
        private Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>>
                            {
                                { new Tuple<string, string> ("Customer", "ProjectStats"), new Tuple<string, string> ("OrganizationId", "OrganizationId") },
                                { new Tuple<string, string> ("Customer", "ExtendedProperty"), new Tuple<string, string> ("Id", "ReferenceEntityId") },
                                { new Tuple<string, string> ("CustomerDevice", "CustomerDeviceUser"), new Tuple<string, string> ("Id", "DeviceId") },
                                { new Tuple<string, string> ("CustomerDevice", "CustomerDeviceUserModule"), new Tuple<string, string> ("Id", "DeviceId") },
                                { new Tuple<string, string> ("CustomerDevice", "ExtendedProperty"), new Tuple<string, string> ("Id", "ReferenceEntityId") },
                                { new Tuple<string, string> ("CustomerEndUser", "CustomerDeviceUser"), new Tuple<string, string> ("Id", "EndUserId") },
                                { new Tuple<string, string> ("CustomerEndUser", "CustomerDeviceUserModule"), new Tuple<string, string> ("Id", "EndUserId") },
                                { new Tuple<string, string> ("CustomerEndUser", "Customer"), new Tuple<string, string> ("OrganizationId", "OrganizationId") },
                                { new Tuple<string, string> ("CustomerEndUser", "ActiveSubscription"), new Tuple<string, string> ("ActiveSubscriptionId", "Id") },
                                { new Tuple<string, string> ("CustomerEndUser", "ExtendedProperty"), new Tuple<string, string> ("Id", "ReferenceEntityId") },
                                { new Tuple<string, string> ("CustomerEndUser", "Subscription"), new Tuple<string, string> ("Id", "ReferenceEntityId") },
                                { new Tuple<string, string> ("CustomerGroup", "ExtendedProperty"), new Tuple<string, string> ("Id", "ReferenceEntityId") },
                                { new Tuple<string, string> ("CustomerResource", "ExtendedProperty"), new Tuple<string, string> ("Id", "ReferenceEntityId") },
                                { new Tuple<string, string> ("Endpoint", "ExtendedProperty"), new Tuple<string, string> ("Id", "ReferenceEntityId") },
                                { new Tuple<string, string> ("OfferingInstance", "AssignedToUser"), new Tuple<string, string> ("AssignedToUserId", "Id") },
                                { new Tuple<string, string> ("OfferingInstance", "OfferingMetadata"), new Tuple<string, string> ("OfferingMetadataId", "Id") },
                                { new Tuple<string, string> ("OfferingInstance", "Customer"), new Tuple<string, string> ("OrganizationId", "OrganizationId") },
                                { new Tuple<string, string> ("OrganizationMember", "SystemUser"), new Tuple<string, string> ("SystemUserId", "Id") },
                                { new Tuple<string, string> ("OrganizationMember", "Workgroup"), new Tuple<string, string> ("OrganizationId", "WorkgroupOrganizationId") },
                                { new Tuple<string, string> ("TeamMembership", "SystemUser"), new Tuple<string, string> ("SystemUserId", "Id") },
                                { new Tuple<string, string> ("Workgroup", "Customer"), new Tuple<string, string> ("Id", "WorkgroupId") },
                            };

        /// <summary>
        /// Maps a join alias to the real entity name. The join loop in InternalProcess consults it:
        /// a listed alias such as "AssignedToUser" makes the join target "SystemUser" and keep
        /// "AssignedToUser" as its alias.
        /// </summary>
        private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>
                            {
                                { "ActiveSubscription", "Subscription" },
                                { "AssignedToUser", "SystemUser" },
                            };

        /// <summary>
        /// Copied straight into the request's Offset and left at 0 when not given.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
        public int PageOffset;

        /// <summary>
        /// Used twice: as the request's Count, and as the page size argument passed to
        /// RetrieveEntities.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
        public int PageSize = 100;

        /// <summary>
        /// Only forwarded to RetrieveEntities; nothing else in this cmdlet reads it.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// Forwarded as the last argument of RetrieveEntities, which receives the choice of
        /// masking.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
        public bool ShouldUnmaskProperties;

        /// <summary>
        /// Both alias names bind to this same parameter, so a caller may use either name. Elements
        /// may arrive wrapped in PSObject and are unwrapped in InternalProcess before filtering.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        [Alias(new string[] { "FilterBy_Guid_Id", "FilterBy_Guid_Id_IN" })]
        public Object[] Id;

        /// <summary>
        /// Held as a single string rather than a bool and wrapped into a one-element array when the
        /// filter is built.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        [Alias(new string[] { "FilterBy_Boolean_IsDeleted" })]
        public string IsDeleted;

        /// <summary>
        /// Passed as strings with the DateTime value kind, leaving parsing to
        /// RetrieveFiltersForParameter.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        [Alias(new string[] { "FilterBy_DateTime_CreateDate" })]
        public string[] CreateDate;

        /// <summary>
        /// Setting both CreateDate sort switches adds two orders, and InternalProcess then throws.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.", DontShow = false)]
        public SwitchParameter SortBy_CreateDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.", DontShow = false)]
        public SwitchParameter SortBy_CreateDate_Descending;

        [Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
        [Alias(new string[] { "FilterBy_DateTime_UpdateDate" })]
        public string[] UpdateDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.", DontShow = false)]
        public SwitchParameter SortBy_UpdateDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.", DontShow = false)]
        public SwitchParameter SortBy_UpdateDate_Descending;

        /// <summary>
        /// Compared as a "Int32" property although the values are taken as Object[] and passed with
        /// the String value kind.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Project Order.", DontShow = false)]
        [Alias(new string[] { "FilterBy_Int32_Order", "FilterBy_Int32_Order_IN" })]
        public Object[] Order;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Order.", DontShow = false)]
        public SwitchParameter SortBy_Order_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Order.", DontShow = false)]
        public SwitchParameter SortBy_Order_Descending;

        /// <summary>
        /// The only filter here that uses the Enum value kind, with the ZoneRequirements type named
        /// in InternalProcess.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Filter by AutomaticallyDetectedDestinationTenantZone.", DontShow = false)]
        [Alias(new string[] { "FilterBy_AutomaticallyDetectedDestinationTenantZone" })]
        public string[] AutomaticallyDetectedDestinationTenantZone;

        /// <summary>
        /// Passed as strings under the property name TenantCountryCode, not under the longer help
        /// text name.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Automatically Detected Destination Tenant Country Code", DontShow = false)]
        [Alias(new string[] { "FilterBy_String_TenantCountryCode", "FilterBy_String_TenantCountryCode_IN" })]
        public Object[] TenantCountryCode;

        [Parameter(Mandatory = false, HelpMessage = "Sort by TenantCountryCode.", DontShow = false)]
        public SwitchParameter SortBy_TenantCountryCode_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by TenantCountryCode.", DontShow = false)]
        public SwitchParameter SortBy_TenantCountryCode_Descending;

        /// <summary>
        /// Unwrapped from PSObject in the same way as the other Object[] parameters before
        /// filtering.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Server Zone Requirements Name", DontShow = false)]
        [Alias(new string[] { "FilterBy_String_ServerZoneRequirementsName", "FilterBy_String_ServerZoneRequirementsName_IN" })]
        public Object[] ServerZoneRequirementsName;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ServerZoneRequirementsName.", DontShow = false)]
        public SwitchParameter SortBy_ServerZoneRequirementsName_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ServerZoneRequirementsName.", DontShow = false)]
        public SwitchParameter SortBy_ServerZoneRequirementsName_Descending;

        /// <summary>
        /// Like IsDeleted, a single string that is wrapped into a one-element array and filtered as
        /// a Boolean.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "todo", DontShow = false)]
        [Alias(new string[] { "FilterBy_Boolean_PageAutoRefresh" })]
        public string PageAutoRefresh;

        /// <summary>
        /// Filtered under the "Int32" type name, the same way as Order.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "todo", DontShow = false)]
        [Alias(new string[] { "FilterBy_Int32_PageAutoRefreshInterval", "FilterBy_Int32_PageAutoRefreshInterval_IN" })]
        public Object[] PageAutoRefreshInterval;

        [Parameter(Mandatory = false, HelpMessage = "Sort by PageAutoRefreshInterval.", DontShow = false)]
        public SwitchParameter SortBy_PageAutoRefreshInterval_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by PageAutoRefreshInterval.", DontShow = false)]
        public SwitchParameter SortBy_PageAutoRefreshInterval_Descending;

        /// <summary>
        /// Runs in three phases: it collects filters and orders from bound parameters, assembles
        /// the request together with any joins, and then hands it to RetrieveEntities. Validation
        /// of the sort count happens before any request is built, so a conflicting call fails
        /// without contacting the service.
        /// </summary>
        protected override void InternalProcess()
        {
            // These lists start empty, so with no bound parameters the request carries no filters,
            // orders or joins, and only paging applies.
            var filters = new List<Filter>();
            var orders = new List<Order>();
            var joins = new List<Join>();
            // Keyed like entityToOtherEntityKeyDictionary; each value lists the filters for one
            // joined entity, and the join loop below turns each entry into a Join.
            var entityToJoinFiltersDictionary = new Dictionary<Tuple<string, string>, List<Filter>>();

            // A key-presence test, so an explicitly passed value counts even if it equals the
            // field's default.
            if (MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Pipeline or variable values can arrive as PSObject wrappers; taking BaseObject
                // replaces the field with the raw values. For example, a wrapped Guid becomes the
                // Guid itself before filters are built.
                Id = Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // The arguments are the value kind, parameter name, type name, property name and
                // values; here the type name is "Guid" while the value kind is String.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.String, "Id", "Guid", "Id", Id));
            }
            if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                // The single string is wrapped in an array because RetrieveFiltersForParameter
                // takes a value array.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Boolean, "IsDeleted", "Boolean", "IsDeleted", new Object[]{ IsDeleted }));
            }
            if (MyInvocation.BoundParameters.ContainsKey("CreateDate"))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "CreateDate", "DateTime", "CreateDate", CreateDate));
            }
            // Switch presence is tested, not its value, so -SortBy_CreateDate_Ascending:$false
            // still adds an ascending order.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending"))
            {
                orders.Add(new Order { PropertyName = "CreateDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending"))
            {
                orders.Add(new Order { PropertyName = "CreateDate", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "UpdateDate", "DateTime", "UpdateDate", UpdateDate));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending"))
            {
                orders.Add(new Order { PropertyName = "UpdateDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending"))
            {
                orders.Add(new Order { PropertyName = "UpdateDate", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("Order"))
            {
                // The same PSObject unwrapping as for Id; the assignment targets the Order
                // parameter field, not the Order type used in the orders list.
                Order = Order.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.String, "Order", "Int32", "Order", Order));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Order_Ascending"))
            {
                orders.Add(new Order { PropertyName = "Order", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Order_Descending"))
            {
                orders.Add(new Order { PropertyName = "Order", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("AutomaticallyDetectedDestinationTenantZone"))
            {
                // The type argument is the assembly-qualified name of the ZoneRequirements enum,
                // under which the string values are filtered with the Enum value kind.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "AutomaticallyDetectedDestinationTenantZone", "ManagementProxy.ManagementService.ZoneRequirements, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "AutomaticallyDetectedDestinationTenantZone", AutomaticallyDetectedDestinationTenantZone));
            }
            if (MyInvocation.BoundParameters.ContainsKey("TenantCountryCode"))
            {
                // Unwrapped before filtering so that the filter builder sees plain strings.
                TenantCountryCode = TenantCountryCode.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.String, "TenantCountryCode", "String", "TenantCountryCode", TenantCountryCode));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_TenantCountryCode_Ascending"))
            {
                orders.Add(new Order { PropertyName = "TenantCountryCode", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_TenantCountryCode_Descending"))
            {
                orders.Add(new Order { PropertyName = "TenantCountryCode", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("ServerZoneRequirementsName"))
            {
                ServerZoneRequirementsName = ServerZoneRequirementsName.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.String, "ServerZoneRequirementsName", "String", "ServerZoneRequirementsName", ServerZoneRequirementsName));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ServerZoneRequirementsName_Ascending"))
            {
                orders.Add(new Order { PropertyName = "ServerZoneRequirementsName", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ServerZoneRequirementsName_Descending"))
            {
                orders.Add(new Order { PropertyName = "ServerZoneRequirementsName", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("PageAutoRefresh"))
            {
                // Wrapped into a one-element array in the same way as IsDeleted.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Boolean, "PageAutoRefresh", "Boolean", "PageAutoRefresh", new Object[]{ PageAutoRefresh }));
            }
            if (MyInvocation.BoundParameters.ContainsKey("PageAutoRefreshInterval"))
            {
                // Reassigned with unwrapped values before being filtered under the "Int32" type
                // name.
                PageAutoRefreshInterval = PageAutoRefreshInterval.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.String, "PageAutoRefreshInterval", "Int32", "PageAutoRefreshInterval", PageAutoRefreshInterval));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_PageAutoRefreshInterval_Ascending"))
            {
                orders.Add(new Order { PropertyName = "PageAutoRefreshInterval", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_PageAutoRefreshInterval_Descending"))
            {
                orders.Add(new Order { PropertyName = "PageAutoRefreshInterval", IsAscending = false });
            }

            // Validate number of sort by parameters
            if (orders.Count > 1)
            {
                // For example, passing both SortBy_Order_Ascending and SortBy_Order_Descending, or
                // sort switches for two different properties, gives two orders and lands here.
                // Zero or one order passes.
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            // EntityName comes from the DTO class's type name, so renaming MailboxConnectorDetails
            // changes the entity requested. Condition sets IsOrCondition to false rather than
            // OR-combining the filters.
            RetrieveRequest getEntitiesRequest = new RetrieveRequest
            {
                Ticket = this.Ticket,
                EntityName = typeof(MailboxConnectorDetails).Name,
                Offset = this.PageOffset,
                Count= this.PageSize,
                Condition = new Condition
                {
                    IsOrCondition = false,
                    Filters = filters.ToArray()
                }
            };

            // Joins are built after the base request exists and are attached to it afterwards,
            // together with the orders.
            foreach (KeyValuePair<Tuple<string, string>, List<Filter>> topEntityAliasToFilter in entityToJoinFiltersDictionary)
            {
                string entityAlias = null;
                string entityName;

                Tuple<string, string> joinKey = topEntityAliasToFilter.Key;
                // Item2 names the joined entity or an alias. For example, "AssignedToUser" is
                // found in the alias map, so entityName becomes "SystemUser" and entityAlias
                // "AssignedToUser". "Customer" is not found, so entityName is "Customer" and
                // entityAlias stays null.
                if (entityAliasToEntityNameDictionary.TryGetValue(joinKey.Item2, out entityName))
                {
                    entityAlias = joinKey.Item2;
                }
                else
                {
                    entityName = joinKey.Item2;
                }
                // Every join is inner, and its condition carries only the filters collected for
                // that key; IsOrCondition is not set here.
                joins.Add(new Join
                {
                    Type = JoinType.Inner,
                    OtherEntityName = entityName,
                    OtherEntityAlias = entityAlias,
                    Condition = new Condition {
                        Filters = topEntityAliasToFilter.Value.ToArray()
                    }
                });
            }
            // Both are assigned even when empty, giving zero-length arrays rather than nulls.
            getEntitiesRequest.Joins = joins.ToArray();
            getEntitiesRequest.Orders = orders.ToArray();

            // An inner join can return a row once per matching joined row, so distinct results are
            // requested only when joins exist.
            if (getEntitiesRequest.Joins.HasData())
            {
                getEntitiesRequest.ApplyDistinct = true;
            }

            // The lambda wraps each retrieved MailboxConnectorDetails in a
            // MailboxConnectorDetailsDTO. RetrieveAll, PageSize and ShouldUnmaskProperties are
            // passed alongside the request so that RetrieveEntities controls paging and masking.
            RetrieveEntities<MailboxConnectorDetails, MailboxConnectorDetailsDTO>(getEntitiesRequest, entity => new MailboxConnectorDetailsDTO(entity), this.RetrieveAll, this.PageSize, this.ShouldUnmaskProperties);
        }
    }
}
