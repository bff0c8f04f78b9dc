/*
 * Queries CSV ingestion jobs. Each bound filter parameter is turned into search filters by
 * RetrieveFiltersForParameter, and each bound sort switch becomes a SearchOrder. The filters are
 * combined with AND into one SearchCondition, and a RetrieveRequest for the CsvIngestionJob entity
 * is sent. Results are written one entity at a time. With RetrieveAll, the same request is re-sent
 * with the offset advanced by PageSize until a short or empty page comes back. At most one sort
 * switch may be used, and that rule is checked before any request is made.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using ObteNix;
using MigrationProxy.WebApi;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Get, "MW_CsvIngestionJob")]
    [Description("Represents a CSV Ingestion Job.")]
    public class GetMWCsvIngestionJob : MWBaseCmdLet
    {
        /// <summary>
        /// PageSize sets the Count of every request. It is also the step added to Offset between
        /// pages, and the length a page must reach for paging to continue.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
        public int PageSize = 100;

        [Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
        public int PageOffset = 0;

        /// <summary>
        /// Without this switch, only the single page starting at PageOffset is fetched.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// The flag is passed to ExecuteRequest on every page request.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
        public bool ShouldUnmaskProperties = false;

        /// <summary>
        /// Typed as object[] so that values may arrive wrapped in PSObject. Both aliases bind to
        /// this same array.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        public object[] Id;

        [Parameter(Mandatory = false, HelpMessage = "Connector ID.", DontShow = false)]
        [Alias("FilterBy_Guid_ConnectorId", "FilterBy_Guid_ConnectorId_IN")]
        public object[] ConnectorId;

        /// <summary>
        /// Status values stay strings and are handed over with the Enum value kind and the
        /// HybridStatus type name, so no conversion happens in this cmdlet.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Filter by Status.", DontShow = false)]
        [Alias("FilterBy_Status")]
        public string[] Status;

        [Parameter(Mandatory = false, HelpMessage = "Current row.", DontShow = false)]
        [Alias("FilterBy_Int32_CurrentRow", "FilterBy_Int32_CurrentRow_IN")]
        public object[] CurrentRow;

        /// <summary>
        /// Each Ascending or Descending switch adds its own SearchOrder. Since only one order is
        /// allowed in total, giving both switches for CurrentRow makes the cmdlet throw.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CurrentRow.", DontShow = false)]
        public SwitchParameter SortBy_CurrentRow_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by CurrentRow.", DontShow = false)]
        public SwitchParameter SortBy_CurrentRow_Descending;

        [Parameter(Mandatory = false, HelpMessage = "Asset ID.", DontShow = false)]
        [Alias("FilterBy_Guid_AssetId", "FilterBy_Guid_AssetId_IN")]
        public object[] AssetId;

        [Parameter(Mandatory = false, HelpMessage = "Workflow ID.", DontShow = false)]
        [Alias("FilterBy_Guid_WorkflowId", "FilterBy_Guid_WorkflowId_IN")]
        public object[] WorkflowId;

        /// <summary>
        /// Dates are kept as strings and passed with the DateTime value kind, so any parsing is
        /// left to RetrieveFiltersForParameter.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        [Alias("FilterBy_DateTime_CreateDate")]
        public string[] CreateDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.", DontShow = false)]
        public SwitchParameter SortBy_CreateDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.", DontShow = false)]
        public SwitchParameter SortBy_CreateDate_Descending;

        [Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
        [Alias("FilterBy_DateTime_UpdateDate")]
        public string[] UpdateDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.", DontShow = false)]
        public SwitchParameter SortBy_UpdateDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.", DontShow = false)]
        public SwitchParameter SortBy_UpdateDate_Descending;

        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        [Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
        public object[] Version;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Descending;

        [Parameter(Mandatory = false, HelpMessage = "Filter by HybridCsvImportUpdateMailboxesOption.", DontShow = false)]
        [Alias("FilterBy_HybridCsvImportUpdateMailboxesOption")]
        public string[] HybridCsvImportUpdateMailboxesOption;

        protected override void InternalProcess()
        {
            // Filters and orders come only from bound parameters. Unbound array parameters stay
            // null and are never read.
            var searchFilters = new List<SearchFilter>();
            var searchOrders = new List<SearchOrder>();

            // The test is on BoundParameters rather than on null, so an explicitly passed
            // parameter always produces filters.
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.Id)))
            {
                // Replaces each PSObject with its BaseObject so the filter helper receives the
                // underlying Guid rather than the wrapper. The string[] parameters skip this step.
                this.Id = this.Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, nameof(this.Id), "Guid", nameof(Id), this.Id));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.ConnectorId)))
            {
                this.ConnectorId = this.ConnectorId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, nameof(this.ConnectorId), "Guid", nameof(ConnectorId), this.ConnectorId));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.Status)))
            {
                // The enum type is named by an assembly-qualified string, not by a Type object.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, nameof(this.Status), "MigrationProxy.WebApi.HybridStatus, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", nameof(Status), this.Status));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.CurrentRow)))
            {
                this.CurrentRow = this.CurrentRow.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, nameof(this.CurrentRow), "Int32", nameof(CurrentRow), this.CurrentRow));
            }

            // Only whether the switch is bound matters. -SortBy_CurrentRow_Ascending:$false is
            // still bound and still adds an ascending order.
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.SortBy_CurrentRow_Ascending)))
            {
                searchOrders.Add(new SearchOrder { PropertyName = nameof(this.CurrentRow), IsAscending = true });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.SortBy_CurrentRow_Descending)))
            {
                searchOrders.Add(new SearchOrder { PropertyName = nameof(this.CurrentRow), IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.AssetId)))
            {
                this.AssetId = this.AssetId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, nameof(this.AssetId), "Guid", nameof(AssetId), this.AssetId));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.WorkflowId)))
            {
                this.WorkflowId = this.WorkflowId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, nameof(this.WorkflowId), "Guid", nameof(WorkflowId), this.WorkflowId));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.CreateDate)))
            {
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, nameof(this.CreateDate), "DateTime", nameof(CreateDate), this.CreateDate));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.SortBy_CreateDate_Ascending)))
            {
                searchOrders.Add(new SearchOrder { PropertyName = nameof(this.CreateDate), IsAscending = true });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.SortBy_CreateDate_Descending)))
            {
                searchOrders.Add(new SearchOrder { PropertyName = nameof(this.CreateDate), IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.UpdateDate)))
            {
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, nameof(this.UpdateDate), "DateTime", nameof(UpdateDate), this.UpdateDate));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.SortBy_UpdateDate_Ascending)))
            {
                searchOrders.Add(new SearchOrder { PropertyName = nameof(this.UpdateDate), IsAscending = true });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.SortBy_UpdateDate_Descending)))
            {
                searchOrders.Add(new SearchOrder { PropertyName = nameof(this.UpdateDate), IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.Version)))
            {
                this.Version = this.Version.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, nameof(this.Version), "Int32", nameof(Version), this.Version));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.SortBy_Version_Ascending)))
            {
                searchOrders.Add(new SearchOrder { PropertyName = nameof(this.Version), IsAscending = true });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.SortBy_Version_Descending)))
            {
                searchOrders.Add(new SearchOrder { PropertyName = nameof(this.Version), IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.HybridCsvImportUpdateMailboxesOption)))
            {
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, nameof(this.HybridCsvImportUpdateMailboxesOption), "MigrationProxy.WebApi.HybridCsvImportUpdateMailboxesOption, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", nameof(HybridCsvImportUpdateMailboxesOption), this.HybridCsvImportUpdateMailboxesOption));
            }

            // Checked after all orders are collected. For example, SortBy_CreateDate_Ascending
            // together with SortBy_Version_Descending gives Count 2, so the cmdlet throws before
            // sending anything.
            if (searchOrders.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            // IsOrCondition false means every filter must match. With no filter parameters bound,
            // the SearchFilters array is empty.
            var condition = new SearchCondition();
            condition.IsOrCondition = false;
            condition.SearchFilters = searchFilters.ToArray();

            var request = new RetrieveRequest();
            request.Ticket = this.Ticket;
            // The entity name comes from the CsvIngestionJob type's name, so it follows any rename
            // of that type.
            request.EntityName = typeof(CsvIngestionJob).Name;
            request.SearchOrders = searchOrders.ToArray();
            request.SearchCondition = condition;
            request.Count = this.PageSize;
            request.Offset = this.PageOffset;

            // Each pass re-sends the same request object. Only its Offset changes between passes.
            while (true)
            {
                var response = this.ExecuteRequest(request, this.ShouldUnmaskProperties) as RetrieveResponse;

                // An empty page ends the loop. With RetrieveAll and a total that is an exact
                // multiple of PageSize, the final request comes back empty and stops here.
                if (!WelsaDex.Utils.HasData(response.Entities))
                {
                    break;
                }

                foreach (var t in response.Entities)
                {
                    this.WriteObject(t);
                }

                // Without RetrieveAll the loop stops after one page. With it, a page shorter than
                // PageSize is treated as the last. Example: PageSize 100 and 250 matches give
                // pages of 100, 100 and 50, and since 100 > 50 no fourth request is sent.
                if (!this.RetrieveAll || this.PageSize > response.Entities.Count())
                {
                    break;
                }

                // Offsets advance from the starting PageOffset: 0, 100, 200 for the defaults.
                request.Offset += this.PageSize;
            }
        }
    }
}
