/*
 * Implements the PowerShell command Get-BT_RecurrentWorkflowRule, which turns optional filter,
 * sort and paging parameters into one retrieve request for recurrent workflow rule entities and
 * hands it to the base cmdlet. InternalProcess checks each parameter the caller actually bound and
 * adds a filter or a sort order for it. It throws if more than one sort order results, then fills
 * a RetrieveRequest with the base class's Ticket, the paging values and the combined condition.
 * Inner joins come from the joinedFilters map, with entityAliasToEntityNameDictionary resolving
 * alias names, and any join turns on ApplyDistinct. RetrieveEntities then runs the request, using
 * a converter from each RecurrentWorkflowRule to a RecurrentWorkflowRuleDTO.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;

using WelsaDex.PowerShell.DTOs.BT;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// <para type="synopsis">
    /// Represents a recurrent workflow rule in the Async Execution Framework.
    /// </para>
    /// <para type="description">
    /// Represents a recurrent workflow rule in the Async Execution Framework.
    /// </para>
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BT_RecurrentWorkflowRule")]
    [Description("Represents a recurrent workflow rule in the Async Execution Framework.")]
    public class GetBTRecurrentWorkflowRule : BTBaseCmdLet
    {
        /// <summary>
        /// Copied straight into RetrieveRequest.Offset, and is 0 when the caller does not set it.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.")]
        public int PageOffset;

        /// <summary>
        /// Copied into RetrieveRequest.Count and also passed, together with RetrieveAll, to
        /// RetrieveEntities; it is 100 when the caller does not set it.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.")]
        public int PageSize = 100;

        /// <summary>
        /// Forwarded as-is to RetrieveEntities alongside PageSize; nothing else in this class reads
        /// it.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.")]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// Forwarded only as the last argument of RetrieveEntities; this cmdlet does no masking or
        /// unmasking itself.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.")]
        public bool ShouldUnmaskProperties;

        /// <summary>
        /// Either alias, -FilterBy_Guid_Id or -FilterBy_Guid_Id_IN, binds this field, and
        /// PowerShell still records the value under "Id" in BoundParameters, which is the key
        /// InternalProcess checks. Being object[], it takes values of any type and several of them
        /// at once; interpreting them is left to the filter helper.
        /// </summary>
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public object[] Id;

        /// <summary>
        /// Kept as a string and sent as the only element of a one-element array with the
        /// SingleValue kind; how text such as "true" is read is left to
        /// RetrieveFiltersForParameter.
        /// </summary>
        [Alias("FilterBy_Boolean_IsDeleted")]
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        public string IsDeleted;

        /// <summary>
        /// Range filter for a DateTime property, passed unchanged with the StartEndValue kind;
        /// unlike the object[] parameters, it is not unwrapped from PSObject first.
        /// </summary>
        [Alias("FilterBy_DateTime_Created")]
        [Parameter(Mandatory = false, HelpMessage = "Created.")]
        public string[] Created;

        /// <summary>
        /// Each SortBy_ switch adds one Order when bound. Because InternalProcess allows at most
        /// one Order, asking for both Ascending and Descending on Created, or for any two sort
        /// switches at once, throws.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.")]
        public SwitchParameter SortBy_Created_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.")]
        public SwitchParameter SortBy_Created_Descending;

        [Alias("FilterBy_DateTime_Updated")]
        [Parameter(Mandatory = false, HelpMessage = "Updated.")]
        public string[] Updated;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.")]
        public SwitchParameter SortBy_Updated_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.")]
        public SwitchParameter SortBy_Updated_Descending;

        /// <summary>
        /// Int32 filter that follows the same alias, unwrapping and EnumerableValue pattern as Id.
        /// </summary>
        [Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        public object[] Version;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter SortBy_Version_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter SortBy_Version_Descending;

        [Alias("FilterBy_Guid_SystemUserId", "FilterBy_Guid_SystemUserId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "System user ID.")]
        public object[] SystemUserId;

        [Alias("FilterBy_Guid_OrganizationId", "FilterBy_Guid_OrganizationId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.")]
        public object[] OrganizationId;

        [Alias("FilterBy_String_Type", "FilterBy_String_Type_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Rule type.")]
        public object[] Type;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Type.")]
        public SwitchParameter SortBy_Type_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Type.")]
        public SwitchParameter SortBy_Type_Descending;

        [Alias("FilterBy_Boolean_Enabled")]
        [Parameter(Mandatory = false, HelpMessage = "Indicates if the rule is enabled or disabled.")]
        public string Enabled;

        /// <summary>
        /// Handled as a DateTime range like Created; the values stay strings, so parsing them is
        /// left to the filter helper.
        /// </summary>
        [Alias("FilterBy_DateTime_RecurrenceStartTime")]
        [Parameter(Mandatory = false, HelpMessage = "Recurrent start time in UTC.")]
        public string[] RecurrenceStartTime;

        [Parameter(Mandatory = false, HelpMessage = "Sort by RecurrenceStartTime.")]
        public SwitchParameter SortBy_RecurrenceStartTime_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by RecurrenceStartTime.")]
        public SwitchParameter SortBy_RecurrenceStartTime_Descending;

        [Alias("FilterBy_DateTime_NextOccurrenceTime")]
        [Parameter(Mandatory = false, HelpMessage = "The next occurrence time.")]
        public string[] NextOccurrenceTime;

        [Parameter(Mandatory = false, HelpMessage = "Sort by NextOccurrenceTime.")]
        public SwitchParameter SortBy_NextOccurrenceTime_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by NextOccurrenceTime.")]
        public SwitchParameter SortBy_NextOccurrenceTime_Descending;

        /// <summary>
        /// Enum names given as plain strings, sent with the EnumValue kind and the
        /// assembly-qualified name of the RecurrenceFrequency enum; it has no _IN alias and no sort
        /// switch.
        /// </summary>
        [Alias("FilterBy_RecurrenceFrequency")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by RecurrenceFrequency.")]
        public string[] RecurrenceFrequency;

        [Alias("FilterBy_Int32_RecurrenceInterval", "FilterBy_Int32_RecurrenceInterval_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Interval of the recurrence pattern.")]
        public object[] RecurrenceInterval;

        [Parameter(Mandatory = false, HelpMessage = "Sort by RecurrenceInterval.")]
        public SwitchParameter SortBy_RecurrenceInterval_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by RecurrenceInterval.")]
        public SwitchParameter SortBy_RecurrenceInterval_Descending;

        [Alias("FilterBy_Boolean_AllowConcurrentInstances")]
        [Parameter(Mandatory = false, HelpMessage = "Whether two overlapping instances are allowed to run concurrently.")]
        public string AllowConcurrentInstances;

        [Alias("FilterBy_String_WorkflowType", "FilterBy_String_WorkflowType_IN")]
        [Parameter(Mandatory = false, HelpMessage = "The type of workflow instance to create.")]
        public object[] WorkflowType;

        [Parameter(Mandatory = false, HelpMessage = "Sort by WorkflowType.")]
        public SwitchParameter SortBy_WorkflowType_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by WorkflowType.")]
        public SwitchParameter SortBy_WorkflowType_Descending;

        [Alias("FilterBy_String_WorkflowReferenceId", "FilterBy_String_WorkflowReferenceId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "The target  instance's reference id.")]
        public object[] WorkflowReferenceId;

        [Parameter(Mandatory = false, HelpMessage = "Sort by WorkflowReferenceId.")]
        public SwitchParameter SortBy_WorkflowReferenceId_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by WorkflowReferenceId.")]
        public SwitchParameter SortBy_WorkflowReferenceId_Descending;

        /// <summary>
        /// Matched as String values with the EnumerableValue kind, the same way as WorkflowType and
        /// WorkflowReferenceId, and it can be sorted in either direction.
        /// </summary>
        [Alias("FilterBy_String_WorkflowData", "FilterBy_String_WorkflowData_IN")]
        [Parameter(Mandatory = false, HelpMessage = "The data value for the workflow instance.")]
        public object[] WorkflowData;

        [Parameter(Mandatory = false, HelpMessage = "Sort by WorkflowData.")]
        public SwitchParameter SortBy_WorkflowData_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by WorkflowData.")]
        public SwitchParameter SortBy_WorkflowData_Descending;

        /// <summary>
        /// Handled like RecurrenceFrequency, against the RecurrentWorkflowRuleType enum; there is
        /// no SortBy_RuleType switch.
        /// </summary>
        [Alias("FilterBy_RuleType")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by RuleType.")]
        public string[] RuleType;

        /// <summary>
        /// Process the record.
        /// </summary>
        protected override void InternalProcess()
        {
            // Filters on RecurrentWorkflowRule itself; together they become request.Condition.
            List<ManagementProxy.ManagementService.Filter> filters = new List<ManagementProxy.ManagementService.Filter>();
            // Sort orders, of which at most one may remain by the time the request is built.
            List<ManagementProxy.ManagementService.Order> orders = new List<ManagementProxy.ManagementService.Order>();
            // Filled only by the joinedFilters loop below, with one inner join per entry.
            List<ManagementProxy.ManagementService.Join> joins = new List<ManagementProxy.ManagementService.Join>();
            // Filters for other entities, keyed by a pair whose Item2 is a target entity name or
            // an alias from entityAliasToEntityNameDictionary; each entry becomes one inner join.
            Dictionary<Tuple<string, string>, List<ManagementProxy.ManagementService.Filter>> joinedFilters = new Dictionary<Tuple<string, string>, List<ManagementProxy.ManagementService.Filter>>();

            // BoundParameters holds only what the caller supplied, so an omitted parameter adds
            // nothing instead of filtering on a field default such as null or 0.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Pipeline or array input can arrive wrapped in PSObject. Replacing each element
                // with its BaseObject passes raw values on: a wrapped Guid becomes the Guid, while
                // a plain string is kept as it is. The field is overwritten with the unwrapped
                // array.
                this.Id = this.Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // EnumerableValue is used for every object[] parameter, passed with a type name of
                // "Guid", "Int32" or "String" and with the same name for the parameter and the
                // entity property.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.EnumerableValue, "Id", "Guid", "Id", this.Id));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                // Wrapping the single string in an array lets the SingleValue kind go through the
                // same helper that takes value arrays.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.SingleValue, "IsDeleted", "Boolean", "IsDeleted", new object[] { this.IsDeleted }));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                // StartEndValue with the "DateTime" type name is used for each date parameter, and
                // the string array is handed over as given.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.StartEndValue, "Created", "DateTime", "Created", this.Created));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Ascending"))
            {
                // IsAscending is true for an _Ascending switch and false for the matching
                // _Descending one. A switch written as -SortBy_Created_Ascending:$false still
                // appears in BoundParameters, so it still adds an ascending order.
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "Created", IsAscending = true });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "Created", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.StartEndValue, "Updated", "DateTime", "Updated", this.Updated));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Ascending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "Updated", IsAscending = true });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "Updated", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                this.Version = this.Version.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.EnumerableValue, "Version", "Int32", "Version", this.Version));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "Version", IsAscending = true });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "Version", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
            {
                this.SystemUserId = this.SystemUserId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.EnumerableValue, "SystemUserId", "Guid", "SystemUserId", this.SystemUserId));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
            {
                this.OrganizationId = this.OrganizationId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.EnumerableValue, "OrganizationId", "Guid", "OrganizationId", this.OrganizationId));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Type"))
            {
                this.Type = this.Type.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.EnumerableValue, "Type", "String", "Type", this.Type));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Type_Ascending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "Type", IsAscending = true });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Type_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "Type", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Enabled"))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.SingleValue, "Enabled", "Boolean", "Enabled", new object[] { this.Enabled }));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("RecurrenceStartTime"))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.StartEndValue, "RecurrenceStartTime", "DateTime", "RecurrenceStartTime", this.RecurrenceStartTime));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_RecurrenceStartTime_Ascending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "RecurrenceStartTime", IsAscending = true });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_RecurrenceStartTime_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "RecurrenceStartTime", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("NextOccurrenceTime"))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.StartEndValue, "NextOccurrenceTime", "DateTime", "NextOccurrenceTime", this.NextOccurrenceTime));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_NextOccurrenceTime_Ascending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "NextOccurrenceTime", IsAscending = true });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_NextOccurrenceTime_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "NextOccurrenceTime", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("RecurrenceFrequency"))
            {
                // The enum type is named by an assembly-qualified string rather than by typeof,
                // and the string array of names goes in with the EnumValue kind.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.EnumValue, "RecurrenceFrequency", "ManagementProxy.ManagementService.RecurrenceFrequency, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "RecurrenceFrequency", this.RecurrenceFrequency));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("RecurrenceInterval"))
            {
                this.RecurrenceInterval = this.RecurrenceInterval.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.EnumerableValue, "RecurrenceInterval", "Int32", "RecurrenceInterval", this.RecurrenceInterval));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_RecurrenceInterval_Ascending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "RecurrenceInterval", IsAscending = true });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_RecurrenceInterval_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "RecurrenceInterval", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AllowConcurrentInstances"))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.SingleValue, "AllowConcurrentInstances", "Boolean", "AllowConcurrentInstances", new object[] { this.AllowConcurrentInstances }));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("WorkflowType"))
            {
                this.WorkflowType = this.WorkflowType.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.EnumerableValue, "WorkflowType", "String", "WorkflowType", this.WorkflowType));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_WorkflowType_Ascending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "WorkflowType", IsAscending = true });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_WorkflowType_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "WorkflowType", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("WorkflowReferenceId"))
            {
                this.WorkflowReferenceId = this.WorkflowReferenceId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.EnumerableValue, "WorkflowReferenceId", "String", "WorkflowReferenceId", this.WorkflowReferenceId));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_WorkflowReferenceId_Ascending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "WorkflowReferenceId", IsAscending = true });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_WorkflowReferenceId_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "WorkflowReferenceId", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("WorkflowData"))
            {
                this.WorkflowData = this.WorkflowData.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.EnumerableValue, "WorkflowData", "String", "WorkflowData", this.WorkflowData));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_WorkflowData_Ascending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "WorkflowData", IsAscending = true });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_WorkflowData_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "WorkflowData", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("RuleType"))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.EnumValue, "RuleType", "ManagementProxy.ManagementService.RecurrentWorkflowRuleType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "RuleType", this.RuleType));
            }

            // Checked only after every parameter has been read, so the exception comes before any
            // request is built or sent. For example, -SortBy_Created_Ascending with
            // -SortBy_Version_Descending gives two orders and throws, while no sort switch leaves
            // orders empty.
            if (orders.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            ManagementProxy.ManagementService.RetrieveRequest request = new ManagementProxy.ManagementService.RetrieveRequest();
            request.Ticket = this.Ticket;
            // typeof(...).Name gives the simple class name "RecurrentWorkflowRule", without its
            // namespace, as the entity name.
            request.EntityName = typeof(ManagementProxy.ManagementService.RecurrentWorkflowRule).Name;
            // Offset and Count take PageOffset and PageSize as given, which are 0 and 100 when
            // unset.
            request.Offset = this.PageOffset;
            request.Count = this.PageSize;
            // All top-level filters go into one Condition with IsOrCondition false; with no
            // filters bound, Filters is an empty array rather than null.
            request.Condition = new ManagementProxy.ManagementService.Condition
            {
                IsOrCondition = false,
                Filters = filters.ToArray()
            };

            // Each joinedFilters entry becomes one inner join whose condition holds that entry's
            // filter list.
            foreach (KeyValuePair<Tuple<string, string>, List<ManagementProxy.ManagementService.Filter>> entityToFilters in joinedFilters)
            {
                Tuple<string, string> entityAndAlias = entityToFilters.Key;
                string entityName;
                string otherEntityAlias = null;

                // Item2 names either an alias or a real entity. "AssignedToUser" resolves to
                // entity "SystemUser" and keeps "AssignedToUser" as the join alias, while a name
                // missing from the dictionary, such as "Customer", is used as the entity name with
                // a null alias.
                if (this.entityAliasToEntityNameDictionary.TryGetValue(entityAndAlias.Item2, out entityName))
                {
                    otherEntityAlias = entityAndAlias.Item2;
                }
                else
                {
                    // TryGetValue sets entityName to null when the key is missing, so it has to be
                    // reassigned here.
                    entityName = entityAndAlias.Item2;
                }

                // Every join built here is Inner, and its Condition sets only Filters, leaving
                // IsOrCondition unset.
                joins.Add(new ManagementProxy.ManagementService.Join
                {
                    Type = ManagementProxy.ManagementService.JoinType.Inner,
                    OtherEntityName = entityName,
                    OtherEntityAlias = otherEntityAlias,
                    Condition = new ManagementProxy.ManagementService.Condition() { Filters = entityToFilters.Value.ToArray() }
                });
            }

            // Both arrays are assigned even when empty, so a request with no joins or sorts
            // carries zero-length arrays rather than null.
            request.Joins = joins.ToArray();
            request.Orders = orders.ToArray();

            // If the request contains joins, set ApplyDistinct to true so that results are distinguished by this cmdlet's entity type
            if (WelsaDex.Utils.HasData(request.Joins))
            {
                request.ApplyDistinct = true;
            }

            // The lambda turns each retrieved RecurrentWorkflowRule into a
            // RecurrentWorkflowRuleDTO, and RetrieveAll, PageSize and ShouldUnmaskProperties are
            // forwarded unchanged.
            this.RetrieveEntities<ManagementProxy.ManagementService.RecurrentWorkflowRule, RecurrentWorkflowRuleDTO>(request, entity => new RecurrentWorkflowRuleDTO(entity), this.RetrieveAll, this.PageSize, this.ShouldUnmaskProperties);
        }

        /// <summary>
        /// Maps an ordered pair of entity names to a pair of property names, the first on the first
        /// entity and the second on the other. For example, ("CustomerDevice",
        /// "CustomerDeviceUser") pairs CustomerDevice.Id with CustomerDeviceUser.DeviceId, and
        /// ("CustomerEndUser", "ActiveSubscription") pairs ActiveSubscriptionId with Id. Because
        /// keys are ordered, ("Workgroup", "Customer") would not match ("Customer", "Workgroup").
        /// </summary>
        private Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>>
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
        /// Resolves join aliases to real entity names for the join loop. Both keys,
        /// "ActiveSubscription" and "AssignedToUser", also appear as second names in
        /// entityToOtherEntityKeyDictionary.
        /// </summary>
        private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>
        {
            { "ActiveSubscription", "Subscription" },
            { "AssignedToUser", "SystemUser" }
        };
    }
}
