/*
 * Turns the command's parameters into a query for Batch entities and writes the matching entities
 * to the pipeline, either one page or every page. InternalProcess goes through each filter and
 * sort parameter in a fixed order. Each bound filter adds SearchFilter entries and each bound sort
 * switch adds a SearchOrder. All filters are ANDed into one SearchCondition. A RetrieveRequest
 * then carries that condition, the single allowed order and the paging values to ExecuteRequest.
 * The request is repeated with a larger offset while RetrieveAll is set and full pages keep coming
 * back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using ObteNix;
using WelsaDex;
using System.ComponentModel;
using MigrationProxy.WebApi;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents a batch.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "MW_Batch")]
    [Description("Represents a batch.")]
    public class GetMWBatch : MWBaseCmdLet
    {
        /// <summary>
        /// Serves both as the Count of each request and as the step added to Offset between pages.
        /// When RetrieveAll is set, a page shorter than this value is treated as the last one.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
        public int PageSize = 100;

        /// <summary>
        /// Offset of the first request. With RetrieveAll, later requests move on from here by
        /// PageSize, so entities before this offset are never fetched.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
        public int PageOffset;

        /// <summary>
        /// Without this switch only one request is sent, however many entities it returns.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// Handed to ExecuteRequest unchanged with every page request.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
        public bool ShouldUnmaskProperties;

        /// <summary>
        /// ID
        /// </summary>
        [Alias(new string[] { "FilterBy_Guid_Id", "FilterBy_Guid_Id_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public object[] Id;

        /// <summary>
        /// Connector ID
        /// </summary>
        [Alias(new string[] { "FilterBy_Guid_ConnectorId", "FilterBy_Guid_ConnectorId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Connector ID.", DontShow = false)]
        public object[] ConnectorId;

        /// <summary>
        /// Endpoint ID
        /// </summary>
        [Alias(new string[] { "FilterBy_Guid_EndpointId", "FilterBy_Guid_EndpointId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Endpoint ID.", DontShow = false)]
        public object[] EndpointId;

        /// <summary>
        /// Create date
        /// </summary>
        [Alias(new string[] { "FilterBy_DateTime_CreateDate" })]
        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        public string[] CreateDate;

        /// <summary>
        /// Each bound SortBy_ switch adds one SearchOrder. Binding any two of them, even two for
        /// the same property, makes InternalProcess throw before any request is sent.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.", DontShow = false)]
        public SwitchParameter SortBy_CreateDate_Ascending;
        /// <summary>
        /// Naming this together with the ascending switch for CreateDate counts as two orders and
        /// throws.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.", DontShow = false)]
        public SwitchParameter SortBy_CreateDate_Descending;

        /// <summary>
        /// Update date
        /// </summary>
        [Alias(new string[] { "FilterBy_DateTime_UpdateDate" })]
        [Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
        public string[] UpdateDate;

        /// <summary>
        /// Adds one order on UpdateDate and counts toward the one-order limit.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.", DontShow = false)]
        public SwitchParameter SortBy_UpdateDate_Ascending;
        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.", DontShow = false)]
        public SwitchParameter SortBy_UpdateDate_Descending;

        /// <summary>
        /// Last viewed event log date
        /// </summary>
        [Alias(new string[] { "FilterBy_DateTime_LastViewedEventLogDate" })]
        [Parameter(Mandatory = false, HelpMessage = "Last viewed event log date.", DontShow = false)]
        public string[] LastViewedEventLogDate;

        /// <summary>
        /// Adds one order on LastViewedEventLogDate and counts toward the one-order limit.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by LastViewedEventLogDate.", DontShow = false)]
        public SwitchParameter SortBy_LastViewedEventLogDate_Ascending;
        [Parameter(Mandatory = false, HelpMessage = "Sort by LastViewedEventLogDate.", DontShow = false)]
        public SwitchParameter SortBy_LastViewedEventLogDate_Descending;

        /// <summary>
        /// Sync scheduled date
        /// </summary>
        [Alias(new string[] { "FilterBy_DateTime_SyncScheduledDate" })]
        [Parameter(Mandatory = false, HelpMessage = "Sync scheduled date.", DontShow = false)]
        public string[] SyncScheduledDate;

        /// <summary>
        /// Adds one order on SyncScheduledDate and counts toward the one-order limit.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by SyncScheduledDate.", DontShow = false)]
        public SwitchParameter SortBy_SyncScheduledDate_Ascending;
        [Parameter(Mandatory = false, HelpMessage = "Sort by SyncScheduledDate.", DontShow = false)]
        public SwitchParameter SortBy_SyncScheduledDate_Descending;

        /// <summary>
        /// Finalize scheduled date
        /// </summary>
        [Alias(new string[] { "FilterBy_DateTime_FinalizeScheduledDate" })]
        [Parameter(Mandatory = false, HelpMessage = "Finalize scheduled date.", DontShow = false)]
        public string[] FinalizeScheduledDate;

        /// <summary>
        /// Adds one order on FinalizeScheduledDate and counts toward the one-order limit.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by FinalizeScheduledDate.", DontShow = false)]
        public SwitchParameter SortBy_FinalizeScheduledDate_Ascending;
        [Parameter(Mandatory = false, HelpMessage = "Sort by FinalizeScheduledDate.", DontShow = false)]
        public SwitchParameter SortBy_FinalizeScheduledDate_Descending;

        /// <summary>
        /// Version
        /// </summary>
        [Alias(new string[] { "FilterBy_Int32_Version", "FilterBy_Int32_Version_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public object[] Version;

        /// <summary>
        /// Adds one order on Version and counts toward the one-order limit.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Ascending;
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Descending;

        /// <summary>
        /// Name
        /// </summary>
        [Alias(new string[] { "FilterBy_String_Name", "FilterBy_String_Name_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Name.", DontShow = false)]
        public object[] Name;

        /// <summary>
        /// Adds one order on Name and counts toward the one-order limit.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Name.", DontShow = false)]
        public SwitchParameter SortBy_Name_Ascending;
        [Parameter(Mandatory = false, HelpMessage = "Sort by Name.", DontShow = false)]
        public SwitchParameter SortBy_Name_Descending;

        /// <summary>
        /// Status
        /// </summary>
        [Alias(new string[] { "FilterBy_Status" })]
        [Parameter(Mandatory = false, HelpMessage = "Filter by Status.", DontShow = false)]
        public string[] Status;

        /// <summary>
        /// StatusMessage
        /// </summary>
        [Alias(new string[] { "FilterBy_String_StatusMessage", "FilterBy_String_StatusMessage_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Status message.", DontShow = false)]
        public object[] StatusMessage;

        /// <summary>
        /// Adds one order on StatusMessage and counts toward the one-order limit.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by StatusMessage.", DontShow = false)]
        public SwitchParameter SortBy_StatusMessage_Ascending;
        [Parameter(Mandatory = false, HelpMessage = "Sort by StatusMessage.", DontShow = false)]
        public SwitchParameter SortBy_StatusMessage_Descending;

        /// <summary>
        /// LastSuccessfulStatus
        /// </summary>
        [Alias(new string[] { "FilterBy_LastSuccessfulStatus" })]
        [Parameter(Mandatory = false, HelpMessage = "Filter by LastSuccessfulStatus.", DontShow = false)]
        public string[] LastSuccessfulStatus;

        /// <summary>
        /// IsMRSBatchCreated
        /// </summary>
        [Alias(new string[] { "FilterBy_Boolean_IsMRSBatchCreated" })]
        [Parameter(Mandatory = false, HelpMessage = "The flag to indicate if MRS batch is created or not with the specified endpoint.", DontShow = false)]
        public String IsMRSBatchCreated;

        /// <summary>
        /// Gathers filters and orders from the bound parameters, rejects more than one order, and
        /// then pages through the results. Every check uses ContainsKey on BoundParameters, so
        /// presence decides and the value does not. A sort switch given as
        /// -SortBy_Name_Ascending:$false still adds its order, and an unsupplied filter adds
        /// nothing even though its field holds a default.
        /// </summary>
        protected override void InternalProcess()
        {
            // Stays empty when no filter parameter is bound. The condition then carries an empty
            // filter array.
            var searchFilters = new List<SearchFilter>();
            // Holds at most one entry by the time the request is built, because of the count check
            // after all parameters are read.
            var searchOrders = new List<SearchOrder>();

            // The IN aliases bind to this same parameter, so both alias forms take this path.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Replaces each PSObject wrapper with its BaseObject before the values reach the
                // filter builder. For example, a Guid piped from another command arrives as the
                // Guid itself rather than the wrapper around it.
                this.Id = this.Id.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                // The GenericIds kind is used for list-valued parameters, with Guid as the type
                // name. The same name is passed as both the parameter name and the entity property
                // name.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.GenericIds, "Id", "Guid", "Id", this.Id));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
            {
                // Same PSObject unwrapping as for Id, needed because the field is object[].
                this.ConnectorId = this.ConnectorId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.GenericIds, "ConnectorId", "Guid", "ConnectorId", this.ConnectorId));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("EndpointId"))
            {
                // Same PSObject unwrapping as for Id.
                this.EndpointId = this.EndpointId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.GenericIds, "EndpointId", "Guid", "EndpointId", this.EndpointId));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("CreateDate"))
            {
                // Date filters stay as strings and go through the Comparison kind with DateTime as
                // the type name. No parsing happens in this method.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Comparison, "CreateDate", "DateTime", "CreateDate", this.CreateDate));
            }
            // Sort switches are read right after their property's filter, but the order they are
            // read in does not matter, since only one may survive.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "CreateDate", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "CreateDate", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
            {
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Comparison, "UpdateDate", "DateTime", "UpdateDate", this.UpdateDate));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "UpdateDate", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "UpdateDate", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("LastViewedEventLogDate"))
            {
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Comparison, "LastViewedEventLogDate", "DateTime", "LastViewedEventLogDate", this.LastViewedEventLogDate));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_LastViewedEventLogDate_Ascending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "LastViewedEventLogDate", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_LastViewedEventLogDate_Descending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "LastViewedEventLogDate", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SyncScheduledDate"))
            {
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Comparison, "SyncScheduledDate", "DateTime", "SyncScheduledDate", this.SyncScheduledDate));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_SyncScheduledDate_Ascending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "SyncScheduledDate", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_SyncScheduledDate_Descending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "SyncScheduledDate", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("FinalizeScheduledDate"))
            {
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Comparison, "FinalizeScheduledDate", "DateTime", "FinalizeScheduledDate", this.FinalizeScheduledDate));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_FinalizeScheduledDate_Ascending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "FinalizeScheduledDate", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_FinalizeScheduledDate_Descending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "FinalizeScheduledDate", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                // Version is object[] too, so it is unwrapped the same way before filtering.
                this.Version = this.Version.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Uses the same list form as the ids but with Int32 as the type name.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.GenericIds, "Version", "Int32", "Version", this.Version));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "Version", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "Version", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Name"))
            {
                // Name values are unwrapped like the ids, so strings coming from pipeline objects
                // are passed as plain values.
                this.Name = this.Name.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.GenericIds, "Name", "String", "Name", this.Name));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Ascending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "Name", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Descending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "Name", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Status"))
            {
                // Status strings are passed under the Enum kind, with the assembly-qualified name
                // of HybridMigrationStatus as the type. Status has no sort switch.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "Status", "MigrationProxy.WebApi.HybridMigrationStatus, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Status", this.Status));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("StatusMessage"))
            {
                // Unwrapped like the other object[] filters.
                this.StatusMessage = this.StatusMessage.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.GenericIds, "StatusMessage", "String", "StatusMessage", this.StatusMessage));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_StatusMessage_Ascending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "StatusMessage", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_StatusMessage_Descending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "StatusMessage", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("LastSuccessfulStatus"))
            {
                // Takes the same enum type name as Status. It has no sort switch either.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "LastSuccessfulStatus", "MigrationProxy.WebApi.HybridMigrationStatus, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "LastSuccessfulStatus", this.LastSuccessfulStatus));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("IsMRSBatchCreated"))
            {
                // The single string is wrapped in a one-element array because the builder takes an
                // array, and Boolean is given as the type name.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SingleString, "IsMRSBatchCreated", "Boolean", "IsMRSBatchCreated", new object[] { this.IsMRSBatchCreated }));
            }

            // Runs only after every parameter has been read, so the count covers all seven pairs
            // of sort switches.
            if (searchOrders.Count > 1)
            {
                // Thrown before any request is built, so nothing is written to the pipeline.
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            var searchCondition = new SearchCondition();
            // False means an entity must match every filter.
            searchCondition.IsOrCondition = false;
            searchCondition.SearchFilters = searchFilters.ToArray();

            var request = new RetrieveRequest();
            request.Ticket = this.Ticket;
            // The entity name is taken from the Batch type's own name instead of a separate
            // literal.
            request.EntityName = typeof(Batch).Name;
            // Either empty or a single order.
            request.SearchOrders = searchOrders.ToArray();
            request.SearchCondition = searchCondition;
            // The same PageSize value later sets the offset step and the short-page test, so all
            // three stay in step.
            request.Count = this.PageSize;
            request.Offset = this.PageOffset;

            // Exits in three ways: an empty page, RetrieveAll not set, or a page shorter than
            // PageSize.
            while (true)
            {
                // Uses an as-cast, so a response of another type becomes null instead of throwing
                // at the cast.
                var response = this.ExecuteRequest(request, this.ShouldUnmaskProperties) as RetrieveResponse;

                // An empty page ends the loop. This covers an offset that lands just past the last
                // entity: with 200 entities and PageSize 100, offsets 0 and 100 return full pages
                // and offset 200 returns none.
                if (!response.Entities.HasData())
                    break;

                // Entities are written as each page arrives, not after all pages are collected.
                foreach (var entity in response.Entities)
                    WriteObject(entity);

                // Example with PageSize 100, RetrieveAll and 250 entities: the pages hold 100, 100
                // and then 50. Since 100 > 50, the loop stops after the last 50 are written.
                if (!this.RetrieveAll || this.PageSize > response.Entities.Count())
                    break;

                // The next request begins right after the page just written, so no entity is
                // requested twice as long as the data does not change between requests.
                request.Offset += this.PageSize;
            }
        }
    }
}
