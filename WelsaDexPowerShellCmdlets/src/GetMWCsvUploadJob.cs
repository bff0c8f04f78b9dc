/*
 * Retrieves csv upload job entities from the web API, one page at a time. Each bound filter
 * parameter becomes one or more search filters, and the filters are combined with AND. Each bound
 * SortBy_ switch becomes a search order, and at most one order is accepted. The request goes
 * through ExecuteRequest with the unmask flag, and the returned entities are written one by one.
 * With RetrieveAll, the offset advances by PageSize until an empty or short page ends the loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.ComponentModel;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Get, "MW_CsvUploadJob")]
    [Description("Represents a csv upload job, and one hybrid project may contain one csv upload job.")]
    public class GetMWCsvUploadJob : WelsaDex.Powershell.Cmdlets.MWBaseCmdLet
    {
        /// <summary>
        /// Serves as the Count sent with each request and as the step added to the offset when
        /// RetrieveAll pages forward.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.")]
        public int PageSize = 100;

        /// <summary>
        /// Sets the offset of the first request; it defaults to 0, the first page.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.")]
        public int PageOffset;

        /// <summary>
        /// Without this switch, only a single page is fetched, even when more entities match.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.")]
        public SwitchParameter RetrieveAll;

        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.")]
        public bool ShouldUnmaskProperties;

        #region Custom FilterBy parameters
        /// <summary>
        /// The aliases let callers use the FilterBy_ names. The Object[] type accepts values that
        /// arrive wrapped in PSObject, and InternalProcess unwraps them before filtering.
        /// </summary>
        [Alias(new String[] { "FilterBy_Guid_Id", "FilterBy_Guid_Id_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public Object[] Id;

        [Alias(new String[] { "FilterBy_Guid_ConnectorId", "FilterBy_Guid_ConnectorId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Connector ID.")]
        public Object[] ConnectorId;

        [Alias(new String[] { "FilterBy_Status" })]
        [Parameter(Mandatory = false, HelpMessage = "Filter by Status.")]
        public String[] Status;

        /// <summary>
        /// The date strings are passed to RetrieveFiltersForParameter as a DateRangeValue, together
        /// with the DateTime type name.
        /// </summary>
        [Alias(new String[] { "FilterBy_DateTime_CreateDate" })]
        [Parameter(Mandatory = false, HelpMessage = "Create date.")]
        public String[] CreateDate;

        /// <summary>
        /// Each SortBy_ switch adds one search order; if more than one is given, across any
        /// properties, the cmdlet throws before sending a request.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.")]
        public SwitchParameter SortBy_CreateDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.")]
        public SwitchParameter SortBy_CreateDate_Descending;

        [Alias(new String[] { "FilterBy_DateTime_UpdateDate" })]
        [Parameter(Mandatory = false, HelpMessage = "Update date.")]
        public String[] UpdateDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.")]
        public SwitchParameter SortBy_UpdateDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.")]
        public SwitchParameter SortBy_UpdateDate_Descending;

        [Alias(new String[] { "FilterBy_Int32_Version", "FilterBy_Int32_Version_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        public Object[] Version;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter SortBy_Version_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter SortBy_Version_Descending;

        [Alias(new String[] { "FilterBy_Guid_AssetId", "FilterBy_Guid_AssetId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Asset ID.")]
        public Object[] AssetId;

        [Alias(new String[] { "FilterBy_String_FileName", "FilterBy_String_FileName_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Csv upload filename.")]
        public Object[] FileName;

        [Parameter(Mandatory = false, HelpMessage = "Sort by FileName.")]
        public SwitchParameter SortBy_FileName_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by FileName.")]
        public SwitchParameter SortBy_FileName_Descending;

        #endregion

        /// <summary>
        /// The processing logic for this cmdlet.
        /// </summary>
        protected override void InternalProcess()
        {
            // Both lists start empty, so a call with no filter parameters sends an empty filter
            // array and no sort order.
            var searchFilters = new List<MigrationProxy.WebApi.SearchFilter>();
            var searchOrders = new List<MigrationProxy.WebApi.SearchOrder>();

            #region FilterBy property attribute

            // Checking BoundParameters means only parameters the caller actually supplied add
            // filters; an omitted one stays null and is never read.
            if (MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Replaces each PSObject with its BaseObject so the filter helper receives raw
                // values, such as a Guid rather than a wrapper around it; values that are not
                // wrapped pass through unchanged.
                Id = Id.Select(obj => obj is System.Management.Automation.PSObject ? ((System.Management.Automation.PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.GuidValue, "Id", "Guid", "Id", Id));
            }

            if (MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
            {
                ConnectorId = ConnectorId.Select(obj => obj is System.Management.Automation.PSObject ? ((System.Management.Automation.PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.GuidValue, "ConnectorId", "Guid", "ConnectorId", ConnectorId));
            }

            // Status is sent as a string value, with the assembly-qualified HybridStatus type name
            // as the type argument.
            if (MyInvocation.BoundParameters.ContainsKey("Status"))
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.StringValue, "Status", "MigrationProxy.WebApi.HybridStatus, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Status", Status));
            
            if (MyInvocation.BoundParameters.ContainsKey("CreateDate"))
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateRangeValue, "CreateDate", "DateTime", "CreateDate", CreateDate));

            // Giving both the ascending and the descending switch for one property adds two
            // orders, and the count check below rejects that.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending"))
                searchOrders.Add(new MigrationProxy.WebApi.SearchOrder() { PropertyName = "CreateDate", IsAscending = true });

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending"))
                searchOrders.Add(new MigrationProxy.WebApi.SearchOrder() { PropertyName = "CreateDate", IsAscending = false });
            
            if (MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateRangeValue, "UpdateDate", "DateTime", "UpdateDate", UpdateDate));

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending"))
                searchOrders.Add(new MigrationProxy.WebApi.SearchOrder() { PropertyName = "UpdateDate", IsAscending = true });

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending"))
                searchOrders.Add(new MigrationProxy.WebApi.SearchOrder() { PropertyName = "UpdateDate", IsAscending = false });
            
            if (MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                Version = Version.Select(obj => obj is System.Management.Automation.PSObject ? ((System.Management.Automation.PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.GuidValue, "Version", "Int32", "Version", Version));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
                searchOrders.Add(new MigrationProxy.WebApi.SearchOrder() { PropertyName = "Version", IsAscending = true });

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
                searchOrders.Add(new MigrationProxy.WebApi.SearchOrder() { PropertyName = "Version", IsAscending = false });
            
            if (MyInvocation.BoundParameters.ContainsKey("AssetId"))
            {
                AssetId = AssetId.Select(obj => obj is System.Management.Automation.PSObject ? ((System.Management.Automation.PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.GuidValue, "AssetId", "Guid", "AssetId", AssetId));
            }

            if (MyInvocation.BoundParameters.ContainsKey("FileName"))
            {
                FileName = FileName.Select(obj => obj is System.Management.Automation.PSObject ? ((System.Management.Automation.PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.GuidValue, "FileName", "String", "FileName", FileName));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_FileName_Ascending"))
                searchOrders.Add(new MigrationProxy.WebApi.SearchOrder() { PropertyName = "FileName", IsAscending = true });

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_FileName_Descending"))
                searchOrders.Add(new MigrationProxy.WebApi.SearchOrder() { PropertyName = "FileName", IsAscending = false });
            
            #endregion

            // Runs only after every order has been collected; for example,
            // -SortBy_CreateDate_Ascending with -SortBy_Version_Descending yields a count of 2 and
            // throws.
            if (searchOrders.Count > 1)
                throw new Exception(String.Format("Only one SortBy_ switch should be specified."));

            var condition = new MigrationProxy.WebApi.SearchCondition();
            // False means the entity must match all filters, not any one of them.
            condition.IsOrCondition = false;
            condition.SearchFilters = searchFilters.ToArray();

            var retrieveRequest = new MigrationProxy.WebApi.RetrieveRequest();
            retrieveRequest.Ticket = this.Ticket;
            // The entity name comes from the type's simple name, "CsvUploadJob", rather than a
            // literal string.
            retrieveRequest.EntityName = typeof(MigrationProxy.WebApi.CsvUploadJob).Name;
            retrieveRequest.SearchOrders = searchOrders.ToArray();
            retrieveRequest.SearchCondition = condition;
            retrieveRequest.Count = this.PageSize;
            retrieveRequest.Offset = this.PageOffset;

            while (true)
            {
                // The as cast gives null for any other response type, and the next line would then
                // dereference that null.
                var response = this.ExecuteRequest(retrieveRequest, this.ShouldUnmaskProperties) as MigrationProxy.WebApi.RetrieveResponse;
                // The loop ends as soon as Utils.HasData reports no entities, for example when the
                // offset is past the last record.
                if (!WelsaDex.Utils.HasData(response.Entities))
                {
                    break;
                }

                foreach (MigrationProxy.WebApi.Entity entity in response.Entities)
                {
                    // Entities are written one at a time, so downstream commands receive them as
                    // each page arrives.
                    WriteObject(entity);
                }

                // NOTE: We do not recommend retrieving all records if RetrieveAll is used with a high value for PageSize.
                //       A better way is to loop pages manually using the PageSize and PageOffset parameters.
                if ((!(bool)RetrieveAll) || (PageSize > response.Entities.Count()))
                {
                    // The loop also ends on a short page: with PageSize 100 and 37 entities
                    // returned, 100 > 37 marks the last page.
                    break;
                }
                // The offset advances by a whole page, for example 0, then 100, then 200, until an
                // empty or short page stops the loop.
                retrieveRequest.Offset += PageSize;
            }
        }
    }
}
