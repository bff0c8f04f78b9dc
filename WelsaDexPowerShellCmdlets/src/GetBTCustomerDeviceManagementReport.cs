using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using ObteNix;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShell.DTOs.BT;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// The <see cref="Cmdlet"/> class which handles retrieving <see cref="CustomerDeviceManagementReport"/>(s).
    /// </summary>
    [Cmdlet("Get", "BT_CustomerDeviceManagementReport")]
    [Description("Represents information (error, status, event, etc) reported from a device management component (agent/module).")]
    public class GetBTCustomerDeviceManagementReport : BTBaseCmdLet
    {
        #region PSParameters

        /// <summary>
        /// PowerShell parameter - Page size value, indicates the max amount of entities retrieved in one request.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.")]
        public int PageSize = 100;

        /// <summary>
        /// PowerShell parameter - Page offset value.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.")]
        public int PageOffset;

        /// <summary>
        /// PowerShell parameter - Retrieve all results.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.")]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// PowerShell parameter - Whether passwords are unmasked.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.")]
        public bool ShouldUnmaskProperties;

        /// <summary>
        /// PowerShell parameter - <see cref="CustomerDeviceManagementReport"/> Id filter.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        public object[] Id;

        /// <summary>
        /// PowerShell parameter - <see cref="CustomerDeviceManagementReport"/> IsDeleted filter.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        [Alias("FilterBy_Boolean_IsDeleted")]
        public string IsDeleted;

        /// <summary>
        /// PowerShell parameter - <see cref="CustomerDeviceManagementReport"/> Created filter.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Created.")]
        [Alias("FilterBy_DateTime_Created")]
        public string[] Created;

        /// <summary>
        /// PowerShell parameter - <see cref="CustomerDeviceManagementReport"/> Created sorting order. In case of multiple Order BY(s) the last one will override all the others.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.")]
        public SwitchParameter SortBy_Created_Ascending;

        /// <summary>
        /// PowerShell parameter - <see cref="CustomerDeviceManagementReport"/> Created sorting order. In case of multiple Order BY(s) the last one will override all the others.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.")]
        public SwitchParameter SortBy_Created_Descending;

        /// <summary>
        /// PowerShell parameter - <see cref="CustomerDeviceManagementReport"/> Updated filter.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Updated.")]
        [Alias("FilterBy_DateTime_Updated")]
        public string[] Updated;

        /// <summary>
        /// PowerShell parameter - <see cref="CustomerDeviceManagementReport"/> Updated sorting order. In case of multiple Order BY(s) the last one will override all the others.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.")]
        public SwitchParameter SortBy_Updated_Ascending;

        /// <summary>
        /// PowerShell parameter - <see cref="CustomerDeviceManagementReport"/> Updated sorting order. In case of multiple Order BY(s) the last one will override all the others.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.")]
        public SwitchParameter SortBy_Updated_Descending;

        /// <summary>
        /// PowerShell parameter - <see cref="CustomerDeviceManagementReport"/> Version filter.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        [Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
        public object[] Version;

        /// <summary>
        /// PowerShell parameter - <see cref="CustomerDeviceManagementReport"/> Version sorting order. In case of multiple Order BY(s) the last one will override all the others.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter SortBy_Version_Ascending;

        /// <summary>
        /// PowerShell parameter - <see cref="CustomerDeviceManagementReport"/> Version sorting order. In case of multiple Order BY(s) the last one will override all the others.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter SortBy_Version_Descending;

        /// <summary>
        /// PowerShell parameter - <see cref="CustomerDeviceManagementReport"/> Expires filter.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Expiration date.")]
        [Alias("FilterBy_DateTime_Expires")]
        public string[] Expires;

        /// <summary>
        /// PowerShell parameter - <see cref="CustomerDeviceManagementReport"/> Expires sorting order. In case of multiple Order BY(s) the last one will override all the others.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Expires.")]
        public SwitchParameter SortBy_Expires_Ascending;

        /// <summary>
        /// PowerShell parameter - <see cref="CustomerDeviceManagementReport"/> Expires sorting order. In case of multiple Order BY(s) the last one will override all the others.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Expires.")]
        public SwitchParameter SortBy_Expires_Descending;

        /// <summary>
        /// PowerShell parameter - <see cref="CustomerDeviceManagementReport"/> SystemUserId filter.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "System user ID.")]
        [Alias("FilterBy_Guid_SystemUserId", "FilterBy_Guid_SystemUserId_IN")]
        public object[] SystemUserId;

        /// <summary>
        /// PowerShell parameter - <see cref="CustomerDeviceManagementReport"/> OrganizationId filter.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.")]
        [Alias("FilterBy_Guid_OrganizationId", "FilterBy_Guid_OrganizationId_IN")]
        public object[] OrganizationId;

        /// <summary>
        /// PowerShell parameter - <see cref="CustomerDeviceManagementReport"/> EndUserId filter.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Id of the end user associated with the component.")]
        [Alias("FilterBy_Guid_EndUserId", "FilterBy_Guid_EndUserId_IN")]
        public object[] EndUserId;

        /// <summary>
        /// PowerShell parameter - <see cref="CustomerDeviceManagementReport"/> DeviceId filter.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Id of the device that the agent is running on.")]
        [Alias("FilterBy_Guid_DeviceId", "FilterBy_Guid_DeviceId_IN")]
        public object[] DeviceId;

        /// <summary>
        /// PowerShell parameter - <see cref="CustomerDeviceManagementReport"/> ReportType filter.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Filter by ReportType.")]
        [Alias("FilterBy_ReportType")]
        public string[] ReportType;

        /// <summary>
        /// PowerShell parameter - <see cref="CustomerDeviceManagementReport"/> Component filter.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Filter by Component.")]
        [Alias("FilterBy_Component")]
        public string[] Component;

        /// <summary>
        /// PowerShell parameter - <see cref="CustomerDeviceManagementReport"/> ComponentVersion filter.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The version of the component (agent/module).")]
        [Alias("FilterBy_String_ComponentVersion", "FilterBy_String_ComponentVersion_IN")]
        public object[] ComponentVersion;

        /// <summary>
        /// PowerShell parameter - <see cref="CustomerDeviceManagementReport"/> ComponentVersion sorting order. In case of multiple Order BY(s) the last one will override all the others.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ComponentVersion.")]
        public SwitchParameter SortBy_ComponentVersion_Ascending;

        /// <summary>
        /// PowerShell parameter - <see cref="CustomerDeviceManagementReport"/> ComponentVersion sorting order. In case of multiple Order BY(s) the last one will override all the others.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ComponentVersion.")]
        public SwitchParameter SortBy_ComponentVersion_Descending;

        /// <summary>
        /// PowerShell parameter - <see cref="CustomerDeviceManagementReport"/> ErrorCode filter.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The error code.")]
        [Alias("FilterBy_Int32_ErrorCode", "FilterBy_Int32_ErrorCode_IN")]
        public object[] ErrorCode;

        /// <summary>
        /// PowerShell parameter - <see cref="CustomerDeviceManagementReport"/> ErrorCode sorting order. In case of multiple Order BY(s) the last one will override all the others.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ErrorCode.")]
        public SwitchParameter SortBy_ErrorCode_Ascending;

        /// <summary>
        /// PowerShell parameter - <see cref="CustomerDeviceManagementReport"/> ErrorCode sorting order. In case of multiple Order BY(s) the last one will override all the others.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ErrorCode.")]
        public SwitchParameter SortBy_ErrorCode_Descending;

        /// <summary>
        /// PowerShell parameter - <see cref="CustomerDeviceManagementReport"/> ErrorMessage filter.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The error message.")]
        [Alias("FilterBy_String_ErrorMessage", "FilterBy_String_ErrorMessage_IN")]
        public object[] ErrorMessage;

        /// <summary>
        /// PowerShell parameter - <see cref="CustomerDeviceManagementReport"/> ErrorMessage sorting order. In case of multiple Order BY(s) the last one will override all the others.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ErrorMessage.")]
        public SwitchParameter SortBy_ErrorMessage_Ascending;

        /// <summary>
        /// PowerShell parameter - <see cref="CustomerDeviceManagementReport"/> ErrorMessage sorting order. In case of multiple Order BY(s) the last one will override all the others.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ErrorMessage.")]
        public SwitchParameter SortBy_ErrorMessage_Descending;

        /// <summary>
        /// PowerShell parameter - <see cref="CustomerDeviceManagementReport"/> ReportMesssage filter.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The json-serialized report message.")]
        [Alias("FilterBy_String_ReportMesssage", "FilterBy_String_ReportMesssage_IN")]
        public object[] ReportMesssage;

        /// <summary>
        /// PowerShell parameter - <see cref="CustomerDeviceManagementReport"/> ReportMesssage sorting order. In case of multiple Order BY(s) the last one will override all the others.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ReportMesssage.")]
        public SwitchParameter SortBy_ReportMesssage_Ascending;

        /// <summary>
        /// PowerShell parameter - <see cref="CustomerDeviceManagementReport"/> ReportMesssage sorting order. In case of multiple Order BY(s) the last one will override all the others.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ReportMesssage.")]
        public SwitchParameter SortBy_ReportMesssage_Descending;

        #endregion

        #region Overrides

        /// <summary>
        /// The function which performs the process operations.
        /// </summary>
        protected override void InternalProcess()
        {
            // Set up the filters, orders, joins and the distinct dictionaries for the CustomerDeviceManagementReport
            List<Filter> filters = new List<Filter>();
            // Although orders is a list, the check after the parameters allows at most one entry
            // to reach the request.
            List<Order> orders = new List<Order>();
            List<Join> joins = new List<Join>();
            // Keys pair two names, with Item2 naming the other entity or its alias. Each key's
            // filter list becomes one join condition further down.
            Dictionary<Tuple<string, string>, List<Filter>> distinctDictionary = new Dictionary<Tuple<string, string>, List<Filter>>();

            // BoundParameters holds only the parameters the caller actually supplied. Checking it
            // here, instead of checking fields for null, also catches parameters bound to empty or
            // default values.
            Dictionary<string, object> boundParameters = MyInvocation.BoundParameters;

            // Values from the pipeline or from variables can arrive wrapped in PSObject. Each
            // wrapper is replaced by its BaseObject, so the filter builder sees plain Guid, Int32
            // or string values. Values that are not wrapped pass through unchanged.
            Func<object[], object[]> unwrapValues = values => values.Select(value => value is PSObject ? ((PSObject)value).BaseObject : value).ToArray();
            Action<string, bool> addOrder = (propertyName, isAscending) => orders.Add(new Order { PropertyName = propertyName, IsAscending = isAscending });

            // BoundParameters is keyed by the parameter name, not by the alias used. A call with
            // -FilterBy_Guid_Id_IN therefore lands here under "Id". Parameters left at their
            // defaults are not in the dictionary and add no filter.
            if (boundParameters.ContainsKey("Id"))
            {
                // The unwrapped array is written back to the parameter field. Later uses of Id
                // then see the same plain values that were turned into filters.
                Id = unwrapValues(Id);
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValues, "Id", "Guid", "Id", Id));
            }

            if (boundParameters.ContainsKey("IsDeleted"))
            {
                // IsDeleted is a single string, so it is wrapped in a one-element array to fit the
                // shared filter builder. It is passed as SingleValue, not MultipleValues.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SingleValue, "IsDeleted", "Boolean", "IsDeleted", new object[] { IsDeleted }));
            }

            if (boundParameters.ContainsKey("Created"))
            {
                // Date filters are passed as raw strings with the DateTimeRange kind. Parsing the
                // strings and deciding how many of them form a range is left to
                // RetrieveFiltersForParameter.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTimeRange, "Created", "DateTime", "Created", Created));
            }

            // The test is on whether the switch was bound, not on its value. So
            // -SortBy_Created_Ascending:$false still adds an ascending order and still counts
            // toward the single-sort limit.
            if (boundParameters.ContainsKey("SortBy_Created_Ascending"))
            {
                addOrder("Created", true);
            }

            if (boundParameters.ContainsKey("SortBy_Created_Descending"))
            {
                addOrder("Created", false);
            }

            if (boundParameters.ContainsKey("Updated"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTimeRange, "Updated", "DateTime", "Updated", Updated));
            }

            if (boundParameters.ContainsKey("SortBy_Updated_Ascending"))
            {
                addOrder("Updated", true);
            }

            if (boundParameters.ContainsKey("SortBy_Updated_Descending"))
            {
                addOrder("Updated", false);
            }

            if (boundParameters.ContainsKey("Version"))
            {
                // Version values are unwrapped before they are passed as Int32. Otherwise a
                // wrapped number would reach the filter builder as a PSObject.
                Version = unwrapValues(Version);
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValues, "Version", "Int32", "Version", Version));
            }

            if (boundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                addOrder("Version", true);
            }

            if (boundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                addOrder("Version", false);
            }

            if (boundParameters.ContainsKey("Expires"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTimeRange, "Expires", "DateTime", "Expires", Expires));
            }

            if (boundParameters.ContainsKey("SortBy_Expires_Ascending"))
            {
                addOrder("Expires", true);
            }

            if (boundParameters.ContainsKey("SortBy_Expires_Descending"))
            {
                addOrder("Expires", false);
            }

            if (boundParameters.ContainsKey("SystemUserId"))
            {
                SystemUserId = unwrapValues(SystemUserId);
                // Guid filters accept several values through the _IN alias. Each value is
                // unwrapped before the builder converts it to a Guid.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValues, "SystemUserId", "Guid", "SystemUserId", SystemUserId));
            }

            if (boundParameters.ContainsKey("OrganizationId"))
            {
                OrganizationId = unwrapValues(OrganizationId);
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValues, "OrganizationId", "Guid", "OrganizationId", OrganizationId));
            }

            if (boundParameters.ContainsKey("EndUserId"))
            {
                EndUserId = unwrapValues(EndUserId);
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValues, "EndUserId", "Guid", "EndUserId", EndUserId));
            }

            if (boundParameters.ContainsKey("DeviceId"))
            {
                DeviceId = unwrapValues(DeviceId);
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValues, "DeviceId", "Guid", "DeviceId", DeviceId));
            }

            if (boundParameters.ContainsKey("ReportType"))
            {
                // The value type is an assembly-qualified enum type name rather than a simple type
                // name like "Guid". It has to keep matching the proxy enum's full name and
                // assembly identity, or the names in ReportType cannot be resolved to enum values.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.EnumValues, "ReportType", "ManagementProxy.ManagementService.DeviceManagementReportType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "ReportType", ReportType));
            }

            if (boundParameters.ContainsKey("Component"))
            {
                // Same assembly-qualified form as ReportType, here naming the component enum. Both
                // strings need updating together if the proxy assembly's identity changes.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.EnumValues, "Component", "ManagementProxy.ManagementService.DeviceManagementComponent, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Component", Component));
            }

            if (boundParameters.ContainsKey("ComponentVersion"))
            {
                ComponentVersion = unwrapValues(ComponentVersion);
                // ComponentVersion is typed as "String", so a value such as 1.2.10 is compared as
                // text, not as a numeric version.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValues, "ComponentVersion", "String", "ComponentVersion", ComponentVersion));
            }

            if (boundParameters.ContainsKey("SortBy_ComponentVersion_Ascending"))
            {
                addOrder("ComponentVersion", true);
            }

            if (boundParameters.ContainsKey("SortBy_ComponentVersion_Descending"))
            {
                addOrder("ComponentVersion", false);
            }

            if (boundParameters.ContainsKey("ErrorCode"))
            {
                ErrorCode = unwrapValues(ErrorCode);
                // ErrorCode uses the same multiple-value Int32 form as Version. Several values
                // given to the _IN alias become a single filter set for this field.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValues, "ErrorCode", "Int32", "ErrorCode", ErrorCode));
            }

            if (boundParameters.ContainsKey("SortBy_ErrorCode_Ascending"))
            {
                addOrder("ErrorCode", true);
            }

            if (boundParameters.ContainsKey("SortBy_ErrorCode_Descending"))
            {
                addOrder("ErrorCode", false);
            }

            if (boundParameters.ContainsKey("ErrorMessage"))
            {
                ErrorMessage = unwrapValues(ErrorMessage);
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValues, "ErrorMessage", "String", "ErrorMessage", ErrorMessage));
            }

            if (boundParameters.ContainsKey("SortBy_ErrorMessage_Ascending"))
            {
                addOrder("ErrorMessage", true);
            }

            if (boundParameters.ContainsKey("SortBy_ErrorMessage_Descending"))
            {
                addOrder("ErrorMessage", false);
            }

            if (boundParameters.ContainsKey("ReportMesssage"))
            {
                ReportMesssage = unwrapValues(ReportMesssage);
                // The parameter, alias and property name are all spelled "ReportMesssage". All of
                // these strings and the names in the matching SortBy switches must keep the
                // identical spelling for the property to be found.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValues, "ReportMesssage", "String", "ReportMesssage", ReportMesssage));
            }

            if (boundParameters.ContainsKey("SortBy_ReportMesssage_Ascending"))
            {
                addOrder("ReportMesssage", true);
            }

            if (boundParameters.ContainsKey("SortBy_ReportMesssage_Descending"))
            {
                addOrder("ReportMesssage", false);
            }

            // This check runs before any request is built. Specifying two SortBy_ switches throws,
            // even the Ascending and Descending switch of the same field. So the request's Orders
            // array holds at most one entry.
            if (orders.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            RetrieveRequest retrieveRequest = new RetrieveRequest();
            retrieveRequest.Ticket = Ticket;
            // The entity name sent to the service comes from the type name, so it stays tied to
            // CustomerDeviceManagementReport.
            retrieveRequest.EntityName = typeof(CustomerDeviceManagementReport).Name;
            // Offset and Count describe a single page. RetrieveAll and PageSize are handed on to
            // RetrieveEntities below, which decides whether further pages are fetched.
            retrieveRequest.Offset = PageOffset;
            retrieveRequest.Count = PageSize;
            // IsOrCondition is false, so every filter must hold. For example, -DeviceId plus
            // -ErrorCode returns only reports that match both. With no filter parameters the array
            // is empty and the condition adds no restriction.
            retrieveRequest.Condition = new Condition { IsOrCondition = false, Filters = filters.ToArray() };

            // Each key pairs two names, and Item2 names the joined entity or its alias. The list
            // under each key becomes that join's own condition.
            foreach (KeyValuePair<Tuple<string, string>, List<Filter>> distinctEntry in distinctDictionary)
            {
                string otherEntityName;
                string otherEntityAlias = null;
                // Item2 may be an alias such as "ActiveSubscription". In that case the real entity
                // name ("Subscription") is taken from the alias table, and the alias is kept so
                // both can be sent.
                if (entityAliasToEntityNameDictionary.TryGetValue(distinctEntry.Key.Item2, out otherEntityName))
                {
                    otherEntityAlias = distinctEntry.Key.Item2;
                }
                else
                {
                    // Without an alias entry, Item2 is taken to be the entity name itself, and
                    // OtherEntityAlias stays null.
                    otherEntityName = distinctEntry.Key.Item2;
                }

                // A left outer join keeps report rows even when the joined entity has no match, so
                // a join by itself never drops a report.
                joins.Add(new Join
                {
                    Type = JoinType.LeftOuter,
                    OtherEntityName = otherEntityName,
                    OtherEntityAlias = otherEntityAlias,
                    Condition = new Condition { Filters = distinctEntry.Value.ToArray() }
                });
            }

            // Joins and orders are copied into the request only after the join loop has finished,
            // so the request carries every join built above.
            retrieveRequest.Joins = joins.ToArray();
            retrieveRequest.Orders = orders.ToArray();
            // A left outer join can return the same report once per matching joined row. Distinct
            // is requested only when at least one join exists, so requests without joins go
            // through unchanged.
            if (Utils.HasData(retrieveRequest.Joins))
            {
                retrieveRequest.ApplyDistinct = true;
            }

            // Call the ManagementProxy to execute the lookup, with the retrieve request prepared above
            RetrieveEntities<CustomerDeviceManagementReport, CustomerDeviceManagementReportDTO>(retrieveRequest, entity => new CustomerDeviceManagementReportDTO(entity), RetrieveAll, PageSize, ShouldUnmaskProperties);
        }

        #endregion

        #region Relations auto generated code

        /// <summary>
        /// Dictionary that holds the entity to other entity key relations used by outter joins that were specified as keys - its a one to one relation.
        /// </summary>
        private Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>>()
        {
            {Tuple.Create("Customer", "ProjectStats"), Tuple.Create("OrganizationId", "OrganizationId")},
            {Tuple.Create("Customer", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
            {Tuple.Create("CustomerDevice", "CustomerDeviceUser"), Tuple.Create("Id", "DeviceId")},
            {Tuple.Create("CustomerDevice", "CustomerDeviceUserModule"), Tuple.Create("Id", "DeviceId")},
            {Tuple.Create("CustomerDevice", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
            {Tuple.Create("CustomerEndUser", "CustomerDeviceUser"), Tuple.Create("Id", "EndUserId")},
            {Tuple.Create("CustomerEndUser", "CustomerDeviceUserModule"), Tuple.Create("Id", "EndUserId")},
            {Tuple.Create("CustomerEndUser", "Customer"), Tuple.Create("OrganizationId", "OrganizationId")},
            {Tuple.Create("CustomerEndUser", "ActiveSubscription"), Tuple.Create("ActiveSubscriptionId", "Id")},
            {Tuple.Create("CustomerEndUser", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
            {Tuple.Create("CustomerEndUser", "Subscription"), Tuple.Create("Id", "ReferenceEntityId")},
            {Tuple.Create("CustomerGroup", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
            {Tuple.Create("CustomerResource", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
            {Tuple.Create("Endpoint", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
            {Tuple.Create("OfferingInstance", "AssignedToUser"), Tuple.Create("AssignedToUserId", "Id")},
            {Tuple.Create("OfferingInstance", "OfferingMetadata"), Tuple.Create("OfferingMetadataId", "Id")},
            {Tuple.Create("OfferingInstance", "Customer"), Tuple.Create("OrganizationId", "OrganizationId")},
            {Tuple.Create("OrganizationMember", "SystemUser"), Tuple.Create("SystemUserId", "Id")},
            {Tuple.Create("OrganizationMember", "Workgroup"), Tuple.Create("OrganizationId", "WorkgroupOrganizationId")},
            {Tuple.Create("TeamMembership", "SystemUser"), Tuple.Create("SystemUserId", "Id")},
            {Tuple.Create("Workgroup", "Customer"), Tuple.Create("Id", "WorkgroupId")},
        };

        /// <summary>
        /// Dictionary that holds the entity alias to entity name relations used by outter joins.
        /// </summary>
        private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>()
        {
            {"ActiveSubscription", "Subscription"},
            {"AssignedToUser", "SystemUser"},
        };

        #endregion
    }
}
