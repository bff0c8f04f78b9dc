/*
 * Implements a PowerShell Get cmdlet that queries automation log records through the management
 * service. InternalProcess turns each explicitly supplied filter parameter into service filters
 * and each supplied SortBy_ switch into an order, and rejects the call when more than one order
 * results. It then builds a retrieve request for the AutomationLog entity with paging, an AND
 * condition over the filters, inner joins built from grouped filters, and a distinct flag when
 * joins exist. Finally it hands the request to the base class's RetrieveEntities, together with a
 * converter that wraps each returned entity in an AutomationLogDTO, plus the paging and unmasking
 * options.
 */
using System;
using System.Management.Automation;
using System.Collections.Generic;
using WelsaDex.PowerShell.DTOs.BT;
using System.ComponentModel;
using System.Linq;
using ObteNix;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Get AutomationLog.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BT_AutomationLog")]
    [Description("Automation log.")]
    public class GetBTAutomationLog : BTBaseCmdLet
    {
        #region Cmdlet Parameters
        #region PowerShell Specific
        /// <summary>
        /// Becomes the request's Count and is also passed to RetrieveEntities. The field value is
        /// read directly rather than through BoundParameters, so the default of 100 applies when
        /// the caller omits it.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
        public int PageSize = 100;

        /// <summary>
        /// Becomes the request's Offset; the default of 0 starts at the first record the service
        /// returns.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
        public int PageOffset = 0;

        /// <summary>
        /// Passed unchanged as the RetrieveAll argument of RetrieveEntities; whether further pages
        /// are fetched is decided there.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// Passed as the last argument of RetrieveEntities; this cmdlet does not read it otherwise.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
        public bool ShouldUnmaskProperties = false;
        #endregion

        #region Filter By Parameters
        // Guid
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public object[] Id;

        // Bool
        [Alias("FilterBy_Boolean_IsDeleted")]
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public string IsDeleted;

        // DateTime
        [Alias("FilterBy_DateTime_Created")]
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public string[] Created;

        /// <summary>
        /// Sort switches count by presence in BoundParameters, not by their value, so even
        /// -SortBy_Created_Ascending:$false adds an order. Giving both the ascending and descending
        /// switch of one property yields two orders and the exception in InternalProcess.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
        public SwitchParameter SortBy_Created_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
        public SwitchParameter SortBy_Created_Descending;

        // DateTime
        [Alias("FilterBy_DateTime_Updated")]
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public string[] Updated;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
        public SwitchParameter SortBy_Updated_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
        public SwitchParameter SortBy_Updated_Descending;

        // Version
        [Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public object[] Version;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Descending;

        // String
        [Alias("FilterBy_String_Message", "FilterBy_String_Message_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Message.", DontShow = false)]
        public object[] Message;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Message.", DontShow = false)]
        public SwitchParameter SortBy_Message_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Message.", DontShow = false)]
        public SwitchParameter SortBy_Message_Descending;

        // OrganizationId
        [Alias("FilterBy_Guid_OrganizationId", "FilterBy_Guid_OrganizationId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Organization id.", DontShow = false)]
        public object[] OrganizationId;

        // LogLevel
        [Alias("FilterBy_LogLevel")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by LogLevel.", DontShow = false)]
        public string[] LogLevel;

        // TaskInstanceId
        [Alias("FilterBy_Guid_TaskInstanceId", "FilterBy_Guid_TaskInstanceId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Task instance id.", DontShow = false)]
        public object[] TaskInstanceId;

        // DateTime
        [Alias("FilterBy_DateTime_LoggedAt")]
        [Parameter(Mandatory = false, HelpMessage = "Logged at.", DontShow = false)]
        public string[] LoggedAt;

        /// <summary>
        /// Like every other SortBy_ switch, each of these adds one Order when bound, and at most
        /// one order may exist in total.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by LoggedAt.", DontShow = false)]
        public SwitchParameter SortBy_LoggedAt_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by LoggedAt.", DontShow = false)]
        public SwitchParameter SortBy_LoggedAt_Descending;

        #endregion
        #endregion

        #region Conditions
        /// <summary>
        /// Keys and values are ordered string pairs, for example ("Workgroup", "Customer") maps to
        /// ("Id", "WorkgroupId"). Tuple equality compares the items by value, so a lookup with a
        /// freshly created tuple finds the entry, but the reversed pair would be a different key.
        /// </summary>
        Dictionary<Tuple<String, String>, Tuple<String, String>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<String, String>, Tuple<String, String>>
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
        /// Consulted with the second item of each otherFilters key. For the key item
        /// "ActiveSubscription", the join gets OtherEntityName "Subscription" and OtherEntityAlias
        /// "ActiveSubscription"; a name absent from this table is used directly as the entity name
        /// with no alias.
        /// </summary>
        Dictionary<String, String> entityAliasToEntityNameDictionary = new Dictionary<String, String>
        {
            { "ActiveSubscription", "Subscription" },
            { "AssignedToUser", "SystemUser" },
        };
        #endregion

        #region External Processes
        /// <summary>
        /// Steps run in a fixed order: gather filters and orders, validate the order count, build
        /// the request, attach joins and orders, then retrieve. If validation throws, no request is
        /// built and nothing is sent.
        /// </summary>
        protected override void InternalProcess()
        {
            #region Initialize Conditions
            // All filters land in one Condition with IsOrCondition false, so every supplied filter
            // must hold.
            List<ManagementProxy.ManagementService.Filter> filters = new List<ManagementProxy.ManagementService.Filter>();
            List<ManagementProxy.ManagementService.Order> orders = new List<ManagementProxy.ManagementService.Order>();
            List<ManagementProxy.ManagementService.Join> joins = new List<ManagementProxy.ManagementService.Join>();
            // Each key's second item names the entity to join. Each value list becomes the filter
            // set of that one inner join.
            Dictionary<Tuple<String, String>, List<ManagementProxy.ManagementService.Filter>> otherFilters = new Dictionary<Tuple<String, String>, List<ManagementProxy.ManagementService.Filter>>();
            #endregion

            #region Id
            // BoundParameters holds only parameters the caller actually supplied. Aliases bind to
            // the same parameter, so -FilterBy_Guid_Id_IN also shows up under the key "Id".
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // PowerShell can wrap array elements in PSObject. Taking BaseObject means
                // RetrieveFiltersForParameter receives the underlying values rather than the
                // wrappers. The unwrapped array is stored back into the field.
                this.Id = this.Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Arguments are the value kind, the parameter name, a type name, the target
                // property name and the values.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ObjectArray, "Id", "Guid", "Id", this.Id));
            }
            #endregion

            #region IsDeleted
            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                // IsDeleted is a single string, so it is wrapped in a one-element array to match
                // the values argument that the array parameters use.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.BooleanString, "IsDeleted", "Boolean", "IsDeleted", new object[] { this.IsDeleted }));
            }
            #endregion

            #region Created
            if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                // The date values stay strings here. Any conversion is left to
                // RetrieveFiltersForParameter under the DateTimeStringArray kind.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTimeStringArray, "Created", "DateTime", "Created", this.Created));
            }
            // The ascending and descending checks are independent, so supplying both adds two
            // orders.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Ascending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "Created", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "Created", IsAscending = false });
            }
            #endregion

            #region Updated
            if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTimeStringArray, "Updated", "DateTime", "Updated", this.Updated));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Ascending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "Updated", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "Updated", IsAscending = false });
            }
            #endregion

            #region Version
            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                // Same unwrapping as Id; the filter is typed as Int32 for the Version property.
                this.Version = this.Version.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ObjectArray, "Version", "Int32", "Version", this.Version));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "Version", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "Version", IsAscending = false });
            }
            #endregion

            #region Message
            if (this.MyInvocation.BoundParameters.ContainsKey("Message"))
            {
                // Unwrapped the same way. The values then go out as String filters on the Message
                // property.
                this.Message = this.Message.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ObjectArray, "Message", "String", "Message", this.Message));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Message_Ascending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "Message", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Message_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "Message", IsAscending = false });
            }
            #endregion

            #region OrganizationId
            if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
            {
                // Unwrapped and filtered as Guid values on OrganizationId, following the same
                // pattern as Id.
                this.OrganizationId = this.OrganizationId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ObjectArray, "OrganizationId", "Guid", "OrganizationId", this.OrganizationId));
            }
            #endregion

            #region LogLevel
            if (this.MyInvocation.BoundParameters.ContainsKey("LogLevel"))
            {
                // For the EnumString kind, the type argument is an assembly-qualified enum type
                // name rather than a short name like "Guid". The LogLevel strings are passed as
                // given.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.EnumString, "LogLevel", "ManagementProxy.ManagementService.AutomationLogLevel, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "LogLevel", this.LogLevel));
            }
            #endregion

            #region TaskInstanceId
            if (this.MyInvocation.BoundParameters.ContainsKey("TaskInstanceId"))
            {
                // Unwrapped and filtered as Guid values on TaskInstanceId.
                this.TaskInstanceId = this.TaskInstanceId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ObjectArray, "TaskInstanceId", "Guid", "TaskInstanceId", this.TaskInstanceId));
            }
            #endregion

            #region LoggedAt
            if (this.MyInvocation.BoundParameters.ContainsKey("LoggedAt"))
            {
                // LoggedAt strings go through the same DateTimeStringArray path as Created and
                // Updated.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTimeStringArray, "LoggedAt", "DateTime", "LoggedAt", this.LoggedAt));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_LoggedAt_Ascending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "LoggedAt", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_LoggedAt_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "LoggedAt", IsAscending = false });
            }
            #endregion

            #region Initialize the Request
            // calculate the SortBy dictionary count, since we can only use one SortBy_ for a single Get function
            if (orders.Count > 1)
            {
                // For example, -SortBy_Created_Ascending together with -SortBy_LoggedAt_Descending
                // gives Count 2 and throws here. Zero orders are allowed and leave the request
                // unsorted.
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            // EntityName comes from typeof(...).Name, which yields the simple class name
            // "AutomationLog" without its namespace. Offset and Count come straight from
            // PageOffset and PageSize.
            ManagementProxy.ManagementService.RetrieveRequest retrieveRequest = new ManagementProxy.ManagementService.RetrieveRequest
            {
                Ticket = this.Ticket,
                EntityName = typeof(ManagementProxy.ManagementService.AutomationLog).Name,
                Offset = this.PageOffset,
                Count = this.PageSize,
                Condition = new ManagementProxy.ManagementService.Condition { IsOrCondition = false, Filters = filters.ToArray() }
            };

            // Each dictionary entry produces exactly one join, so the number of joins equals the
            // number of distinct keys in otherFilters.
            foreach (var item in otherFilters)
            {
                // Only Item2 of the key is read below, as the name or alias of the joined entity.
                Tuple<String, String> otherEntityToEntityKeyPair = item.Key;
                String otherEntityName;
                // Stays null unless the name is found in the alias table, so joins to unaliased
                // entities carry a null OtherEntityAlias.
                String optionalOtherEntityAlias = null;

                // Need to retrieve the entityName, because different joins could have the same entityName but have different aliases
                if (this.entityAliasToEntityNameDictionary.TryGetValue(otherEntityToEntityKeyPair.Item2, out otherEntityName))
                {
                    // Keeps the alias, while TryGetValue has already written the real entity name
                    // into otherEntityName.
                    optionalOtherEntityAlias = otherEntityToEntityKeyPair.Item2;
                }
                else
                {
                    // When there is no alias entry, the key item itself is the entity name.
                    otherEntityName = otherEntityToEntityKeyPair.Item2;
                }

                // Inner joins keep only records that have a matching joined row. The join
                // condition leaves IsOrCondition unset and carries that key's filter list.
                joins.Add(new ManagementProxy.ManagementService.Join()
                {
                    Type = ManagementProxy.ManagementService.JoinType.Inner,
                    OtherEntityName = otherEntityName,
                    OtherEntityAlias = optionalOtherEntityAlias,
                    Condition = new ManagementProxy.ManagementService.Condition { Filters = item.Value.ToArray() }
                });
            }
            // Assigned after the loop so the array holds every join built above. It is always an
            // array here, even when there are no joins.
            retrieveRequest.Joins = joins.ToArray();

            // By this point orders has at most one element, since the count check above throws for
            // more.
            retrieveRequest.Orders = orders.ToArray();

            // if we are retrieving with some joins, need to ApplyDistinct clause to ensure that we are not retrieving duplicates.
            if (retrieveRequest.Joins.HasData())
            {
                // Set only when joins exist. A request without joins keeps the property's default.
                retrieveRequest.ApplyDistinct = true;
            }

            #endregion

            #region Retrieve output
            // The lambda is the per-entity converter, turning each AutomationLog into an
            // AutomationLogDTO. PageSize is passed again alongside the request that already
            // carries it as Count.
            base.RetrieveEntities<ManagementProxy.ManagementService.AutomationLog, AutomationLogDTO>(retrieveRequest, entity => new AutomationLogDTO(entity), this.RetrieveAll, this.PageSize, this.ShouldUnmaskProperties);
            #endregion
        }
        #endregion
    }
}
