/*
 * Implements a PowerShell cmdlet that asks the management service for Batch records and passes
 * each result to a converter that wraps it in a BatchDTO. InternalProcess looks only at the
 * parameters the caller actually bound. Each bound filter parameter becomes service filters
 * through the inherited RetrieveFiltersForParameter, and each bound sort switch becomes an Order.
 * It then rejects more than one sort and packs the filters, the single order, the paging values
 * and the inherited Ticket into a RetrieveRequest. That request goes to the inherited
 * RetrieveEntities together with RetrieveAll, PageSize and ShouldUnmaskProperties.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    using WelsaDex.PowerShell;
    using WelsaDex.PowerShell.DTOs;
    using ObteNix;
    using ManagementProxy.ManagementService;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Automation;
    
    
    /// <summary>
    /// Retrieve information about the Batch.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BT_Batch")]
    [System.ComponentModel.Description("Represents a batch in MigrationWiz.")]
    public class GetBTBatch : BTBaseCmdLet
    {
        
        /// <summary>
        /// Copied unchanged into RetrieveRequest.Offset; when the caller does not supply it, it
        /// stays 0, the int default.
        /// </summary>
        [Parameter(Mandatory=false, HelpMessage="Page offset value.", DontShow=false)]
        public int PageOffset;
        
        /// <summary>
        /// Adds nothing to the request itself; it is only forwarded to RetrieveEntities next to
        /// PageSize.
        /// </summary>
        [Parameter(Mandatory=false, HelpMessage="Retrieve all results.", DontShow=false)]
        public SwitchParameter RetrieveAll;
        
        /// <summary>
        /// Only forwarded as the last argument of RetrieveEntities, and false unless the caller
        /// sets it.
        /// </summary>
        [Parameter(Mandatory=false, HelpMessage="Whether passwords are unmasked.", DontShow=false)]
        public bool ShouldUnmaskProperties;
        
        /// <summary>
        /// Typed object[] rather than Guid[], so values of any type bind here, and both aliases
        /// fill this same field. InternalProcess unwraps PSObject wrappers and then passes the
        /// values on labelled Guid.
        /// </summary>
        [Alias(new string[] {"FilterBy_Guid_Id", "FilterBy_Guid_Id_IN"})]
        [Parameter(Mandatory=false, HelpMessage="ID.", DontShow=false)]
        public object[] Id;
        
        /// <summary>
        /// Held as text, not bool. It reaches RetrieveFiltersForParameter unconverted, wrapped in a
        /// one-element array and labelled Boolean.
        /// </summary>
        [Alias(new string[] {"FilterBy_Boolean_IsDeleted"})]
        [Parameter(Mandatory=false, HelpMessage="Is deleted.", DontShow=false)]
        public string IsDeleted;

        /// <summary>
        /// Works like Id: PSObject wrappers are unwrapped and the values are sent as a list
        /// labelled Guid against the ConnectorId property.
        /// </summary>
        [Alias(new string[] { "FilterBy_Guid_ConnectorId", "FilterBy_Guid_ConnectorId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Connector ID.", DontShow = false)]
        public object[] ConnectorId;

        /// <summary>
        /// Same list handling as ConnectorId, aimed at the EndpointId property.
        /// </summary>
        [Alias(new string[] { "FilterBy_Guid_EndpointId", "FilterBy_Guid_EndpointId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Endpoint ID.", DontShow = false)]
        public object[] EndpointId;

        /// <summary>
        /// The whole string array goes to RetrieveFiltersForParameter as a SingleTimeRangeValue
        /// labelled DateTime; nothing here parses the strings or checks how many there are.
        /// </summary>
        [Alias(new string[] { "FilterBy_DateTime_CreateDate"})]
        [Parameter(Mandatory=false, HelpMessage="Create date.", DontShow=false)]
        public string[] CreateDate;
        
        /// <summary>
        /// Each SortBy_ switch adds one Order. Across every SortBy_ switch in this cmdlet, at most
        /// one may be bound, or InternalProcess throws before any request is built.
        /// </summary>
        [Parameter(Mandatory=false, HelpMessage="Sort by CreateDate.", DontShow=false)]
        public SwitchParameter SortBy_CreateDate_Ascending;
        
        [Parameter(Mandatory=false, HelpMessage="Sort by CreateDate.", DontShow=false)]
        public SwitchParameter SortBy_CreateDate_Descending;
        
        /// <summary>
        /// Same time-range handling as CreateDate, applied to the UpdateDate property.
        /// </summary>
        [Alias(new string[] {"FilterBy_DateTime_UpdateDate"})]
        [Parameter(Mandatory=false, HelpMessage="Update date.", DontShow=false)]
        public string[] UpdateDate;
        
        [Parameter(Mandatory=false, HelpMessage="Sort by UpdateDate.", DontShow=false)]
        public SwitchParameter SortBy_UpdateDate_Ascending;
        
        [Parameter(Mandatory=false, HelpMessage="Sort by UpdateDate.", DontShow=false)]
        public SwitchParameter SortBy_UpdateDate_Descending;
        
        /// <summary>
        /// Same time-range handling as CreateDate, applied to the LastViewedEventLogDate property.
        /// </summary>
        [Alias(new string[] {"FilterBy_DateTime_LastViewedEventLogDate"})]
        [Parameter(Mandatory=false, HelpMessage="Last viewed event log date.", DontShow=false)]
        public string[] LastViewedEventLogDate;
        
        [Parameter(Mandatory=false, HelpMessage="Sort by LastViewedEventLogDate.", DontShow=false)]
        public SwitchParameter SortBy_LastViewedEventLogDate_Ascending;
        
        [Parameter(Mandatory=false, HelpMessage="Sort by LastViewedEventLogDate.", DontShow=false)]
        public SwitchParameter SortBy_LastViewedEventLogDate_Descending;
        
        /// <summary>
        /// Same time-range handling as CreateDate, applied to the SyncScheduledDate property.
        /// </summary>
        [Alias(new string[] {"FilterBy_DateTime_SyncScheduledDate"})]
        [Parameter(Mandatory=false, HelpMessage="Sync scheduled date.", DontShow=false)]
        public string[] SyncScheduledDate;
        
        [Parameter(Mandatory=false, HelpMessage="Sort by SyncScheduledDate.", DontShow=false)]
        public SwitchParameter SortBy_SyncScheduledDate_Ascending;
        
        [Parameter(Mandatory=false, HelpMessage="Sort by SyncScheduledDate.", DontShow=false)]
        public SwitchParameter SortBy_SyncScheduledDate_Descending;
        
        /// <summary>
        /// Same time-range handling as CreateDate, applied to the FinalizeScheduledDate property.
        /// </summary>
        [Alias(new string[] {"FilterBy_DateTime_FinalizeScheduledDate"})]
        [Parameter(Mandatory=false, HelpMessage="Finalize scheduled date.", DontShow=false)]
        public string[] FinalizeScheduledDate;
        
        [Parameter(Mandatory=false, HelpMessage="Sort by FinalizeScheduledDate.", DontShow=false)]
        public SwitchParameter SortBy_FinalizeScheduledDate_Ascending;
        
        [Parameter(Mandatory=false, HelpMessage="Sort by FinalizeScheduledDate.", DontShow=false)]
        public SwitchParameter SortBy_FinalizeScheduledDate_Descending;
        
        /// <summary>
        /// Sent as a list labelled Int32 after PSObject unwrapping; this class does no numeric
        /// check, so a non-number reaches the filter builder as it is.
        /// </summary>
        [Alias(new string[] { "FilterBy_Int32_Version", "FilterBy_Int32_Version_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public object[] Version;
        
        [Parameter(Mandatory=false, HelpMessage="Sort by Version.", DontShow=false)]
        public SwitchParameter SortBy_Version_Ascending;
        
        [Parameter(Mandatory=false, HelpMessage="Sort by Version.", DontShow=false)]
        public SwitchParameter SortBy_Version_Descending;
        
        /// <summary>
        /// Sent as a list labelled String after PSObject unwrapping.
        /// </summary>
        [Alias(new string[] { "FilterBy_String_Name", "FilterBy_String_Name_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Name.", DontShow = false)]
        public object[] Name;
        
        [Parameter(Mandatory=false, HelpMessage="Sort by Name.", DontShow=false)]
        public SwitchParameter SortBy_Name_Ascending;
        
        [Parameter(Mandatory=false, HelpMessage="Sort by Name.", DontShow=false)]
        public SwitchParameter SortBy_Name_Descending;
        
        /// <summary>
        /// Strings passed as an EnumValue. The enum type is named by its assembly-qualified name
        /// string rather than by a Type object.
        /// </summary>
        [Alias(new string[] {"FilterBy_Status"})]
        [Parameter(Mandatory=false, HelpMessage="Filter by Status.", DontShow=false)]
        public string[] Status;
        
        /// <summary>
        /// Sent as a list labelled String after PSObject unwrapping.
        /// </summary>
        [Alias(new string[] { "FilterBy_String_StatusMessage", "FilterBy_String_StatusMessage_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Status message.", DontShow = false)]
        public object[] StatusMessage;
        
        [Parameter(Mandatory=false, HelpMessage="Sort by StatusMessage.", DontShow=false)]
        public SwitchParameter SortBy_StatusMessage_Ascending;
        
        [Parameter(Mandatory=false, HelpMessage="Sort by StatusMessage.", DontShow=false)]
        public SwitchParameter SortBy_StatusMessage_Descending;
        
        /// <summary>
        /// Uses the same enum type name string as Status, but filters the LastSuccessfulStatus
        /// property.
        /// </summary>
        [Alias(new string[] {"FilterBy_LastSuccessfulStatus"})]
        [Parameter(Mandatory=false, HelpMessage="Filter by LastSuccessfulStatus.", DontShow=false)]
        public string[] LastSuccessfulStatus;

        /// <summary>
        /// Text labelled Boolean, handled exactly like IsDeleted.
        /// </summary>
        [Alias(new string[] { "FilterBy_Boolean_IsMRSBatchCreated" })]
        [Parameter(Mandatory = false, HelpMessage = "The flag to indicate if MRS batch is created or not with the specified endpoint.", DontShow = false)]
        public string IsMRSBatchCreated;

        private Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>>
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
        
        private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>
        {
            { "ActiveSubscription", "Subscription" },
            { "AssignedToUser", "SystemUser" },
        };
        
        /// <summary>
        /// The 100 applies only when the caller leaves this unbound. The same value sets
        /// RetrieveRequest.Count and is also passed to RetrieveEntities, so the two always agree.
        /// </summary>
        [Parameter(Mandatory=false, HelpMessage="Page size value, indicates the max amount of entities retrieved in one request.", DontShow=false)]
        public int PageSize = 100;
        
        /// <summary>
        /// PowerShell needs a parameterless constructor to create the cmdlet; all setup lives in
        /// the field initializers.
        /// </summary>
        public GetBTBatch()
        {
        }
        
        /// <summary>
        /// Runs after PowerShell has bound the parameter fields. It reads
        /// MyInvocation.BoundParameters to decide what to include, builds one RetrieveRequest and
        /// delegates the call and the conversion to RetrieveEntities.
        /// </summary>
        protected override void InternalProcess()
        {
            // Collects the filters from every bound filter parameter. They are later placed in one
            // Condition, in the order the checks below run.
            List<Filter> filters = new List<Filter>();
            // Collects at most one usable Order; a second entry triggers the exception further
            // down.
            List<Order> orders = new List<Order>();
            List<Join> joins = new List<Join>();
            Dictionary<Tuple<string, string>, List<Filter>> otherEntityFilters = new Dictionary<Tuple<string, string>, List<Filter>>();

            // The presence of the key, not the field value, decides whether a filter is added. An
            // unbound Id adds nothing, while -Id @() is bound and so is still passed on, as an
            // empty array.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Values coming from the pipeline or from script variables can arrive wrapped in
                // PSObject; BaseObject yields the underlying value, and unwrapped values pass
                // through untouched. The unwrapped array is written back into the field before
                // use.
                this.Id = this.Id.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ListOfValues, "Id", "Guid", "Id", this.Id));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                // A single value is wrapped in a one-element object array, because the filter
                // builder takes an array for every value kind.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SingleValue, "IsDeleted", "Boolean", "IsDeleted", new object[]{this.IsDeleted}));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
            {
                // Same unwrapping as Id, so the filter builder sees raw values instead of PSObject
                // wrappers.
                this.ConnectorId = this.ConnectorId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ListOfValues, "ConnectorId", "Guid", "ConnectorId", this.ConnectorId));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("EndpointId"))
            {
                // Same unwrapping as Id, applied to the EndpointId values.
                this.EndpointId = this.EndpointId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ListOfValues, "EndpointId", "Guid", "EndpointId", this.EndpointId));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("CreateDate"))
            {
                // The first argument names the parameter, the second gives the type label and the
                // third names the entity property; here the parameter and the property share the
                // name CreateDate.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SingleTimeRangeValue, "CreateDate", "DateTime", "CreateDate", this.CreateDate));
            }
            // Presence in BoundParameters counts, so -SortBy_CreateDate_Ascending:$false still
            // adds an ascending Order.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending"))
            {
                orders.Add(new Order { PropertyName = "CreateDate", IsAscending = true });
            }
            // Binding both the ascending and the descending switch for CreateDate yields two
            // Orders and fails the single-sort check.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending"))
            {
                orders.Add(new Order { PropertyName = "CreateDate", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SingleTimeRangeValue, "UpdateDate", "DateTime", "UpdateDate", this.UpdateDate));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending"))
            {
                orders.Add(new Order { PropertyName = "UpdateDate", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending"))
            {
                orders.Add(new Order { PropertyName = "UpdateDate", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("LastViewedEventLogDate"))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SingleTimeRangeValue, "LastViewedEventLogDate", "DateTime", "LastViewedEventLogDate", this.LastViewedEventLogDate));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_LastViewedEventLogDate_Ascending"))
            {
                orders.Add(new Order { PropertyName = "LastViewedEventLogDate", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_LastViewedEventLogDate_Descending"))
            {
                orders.Add(new Order { PropertyName = "LastViewedEventLogDate", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SyncScheduledDate"))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SingleTimeRangeValue, "SyncScheduledDate", "DateTime", "SyncScheduledDate", this.SyncScheduledDate));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_SyncScheduledDate_Ascending"))
            {
                orders.Add(new Order { PropertyName = "SyncScheduledDate", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_SyncScheduledDate_Descending"))
            {
                orders.Add(new Order { PropertyName = "SyncScheduledDate", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("FinalizeScheduledDate"))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SingleTimeRangeValue, "FinalizeScheduledDate", "DateTime", "FinalizeScheduledDate", this.FinalizeScheduledDate));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_FinalizeScheduledDate_Ascending"))
            {
                orders.Add(new Order { PropertyName = "FinalizeScheduledDate", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_FinalizeScheduledDate_Descending"))
            {
                orders.Add(new Order { PropertyName = "FinalizeScheduledDate", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                // Unwrapping matters here too: a number from a variable can arrive as a PSObject,
                // and the filter builder needs the underlying Int32 value.
                this.Version = this.Version.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ListOfValues, "Version", "Int32", "Version", this.Version));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                orders.Add(new Order { PropertyName = "Version", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                orders.Add(new Order { PropertyName = "Version", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Name"))
            {
                // Name values are unwrapped the same way before being sent as a list labelled
                // String.
                this.Name = this.Name.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ListOfValues, "Name", "String", "Name", this.Name));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Ascending"))
            {
                orders.Add(new Order { PropertyName = "Name", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Descending"))
            {
                orders.Add(new Order { PropertyName = "Name", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Status"))
            {
                // The enum type name string must match exactly, including the assembly part,
                // whatever RetrieveFiltersForParameter does with it.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.EnumValue, "Status", "ManagementProxy.ManagementService.HybridMigrationStatus, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Status", this.Status));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("StatusMessage"))
            {
                // StatusMessage values are unwrapped the same way before being sent as a list
                // labelled String.
                this.StatusMessage = this.StatusMessage.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ListOfValues, "StatusMessage", "String", "StatusMessage", this.StatusMessage));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_StatusMessage_Ascending"))
            {
                orders.Add(new Order { PropertyName = "StatusMessage", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_StatusMessage_Descending"))
            {
                orders.Add(new Order { PropertyName = "StatusMessage", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("LastSuccessfulStatus"))
            {
                // Shares the enum type name string with the Status filter above, so the two must
                // be kept in step.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.EnumValue, "LastSuccessfulStatus", "ManagementProxy.ManagementService.HybridMigrationStatus, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "LastSuccessfulStatus", this.LastSuccessfulStatus));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("IsMRSBatchCreated"))
            {
                // Wrapped into a one-element array like IsDeleted, and sent as a SingleValue
                // labelled Boolean.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SingleValue, "IsMRSBatchCreated", "Boolean", "IsMRSBatchCreated", new object[] { this.IsMRSBatchCreated }));
            }

            // Checked after all switches are read and before the request exists, so nothing is
            // sent to the service. For example, -SortBy_Name_Ascending -SortBy_Version_Descending
            // gives orders.Count 2 and throws; binding no switch leaves 0 and passes.
            if (orders.Count > 1)
            {
                throw new System.Exception("Only one SortBy_ switch should be specified.");
            }

            // Built only after validation succeeds.
            RetrieveRequest retrieveRequest = new RetrieveRequest();
            // The Ticket comes from the base class and is copied onto every request.
            retrieveRequest.Ticket = this.Ticket;
            // Yields "Batch", keeping the requested entity name tied to the same type used as the
            // generic argument of RetrieveEntities below.
            retrieveRequest.EntityName = typeof(ManagementProxy.ManagementService.Batch).Name;
            // With the defaults, Offset 0 and Count 100 ask for the first 100 records.
            retrieveRequest.Offset = this.PageOffset;
            // Uses the same PageSize value that is passed separately to RetrieveEntities.
            retrieveRequest.Count = this.PageSize;
            // IsOrCondition is false, so the filters are not OR-combined; with no bound filters
            // the array is empty.
            retrieveRequest.Condition = new Condition { IsOrCondition = false, Filters = filters.ToArray() };

            foreach (var joinSpec in otherEntityFilters)
            {
                var relationship = joinSpec.Key;
                var otherEntityRelationOrAliasName = relationship.Item2;

                string otherEntityName;
                string otherEntityAliasName = null;

                if (this.entityAliasToEntityNameDictionary.TryGetValue(otherEntityRelationOrAliasName, out otherEntityName))
                {
                    otherEntityAliasName = otherEntityRelationOrAliasName;
                }
                else
                {
                    otherEntityName = otherEntityRelationOrAliasName;
                }

                joins.Add(
                    new Join
                    {
                        Type = JoinType.InnerJoin,
                        OtherEntityName = otherEntityName,
                        OtherEntityAlias = otherEntityAliasName,
                        Condition = new Condition { Filters = joinSpec.Value.ToArray() },
                    });
            }

            retrieveRequest.Joins = joins.ToArray();
            // Holds zero or one Order, thanks to the check above.
            retrieveRequest.Orders = orders.ToArray();
            if (retrieveRequest.Joins.HasData())
            {
                retrieveRequest.ApplyDistinct = true;
            }
            // Batch is the entity type the service returns and BatchDTO is the output type; the
            // lambda is the converter applied to each retrieved entity. Paging beyond this first
            // request, unmasking and output are left to RetrieveEntities, which gets the flags it
            // needs here.
            this.RetrieveEntities<ManagementProxy.ManagementService.Batch, WelsaDex.PowerShell.DTOs.BT.BatchDTO>(
                retrieveRequest,
                entity => new WelsaDex.PowerShell.DTOs.BT.BatchDTO(entity),
                this.RetrieveAll,
                this.PageSize, 
                this.ShouldUnmaskProperties);
        }
    }
}
