/*
 * Queries organizational units from the migration service, with optional filters, one sort order
 * and paging. InternalProcess turns each bound filter parameter into SearchFilter entries through
 * RetrieveFiltersForParameter and each bound SortBy_ switch into a SearchOrder, and it rejects
 * more than one order. All filters are combined with AND in a single SearchCondition. The
 * resulting RetrieveRequest is sent repeatedly, advancing Offset by PageSize, and each returned
 * entity is written to the pipeline one at a time. Without RetrieveAll only the first page is
 * fetched.
 */
using ObteNix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.ComponentModel;
using System.Management.Automation.Host;
using MigrationProxy.WebApi;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Get, "MW_OrganizationalUnit")]
    [Description("Represents an organizational unit.")]
    public class GetMWOrganizationalUnit : MWBaseCmdLet
    {
        /// <summary>
        /// Sent as request.Count, and also used as the offset step and as the short-page threshold
        /// that ends the loop.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage="Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
        public int PageSize = 100;
    
        /// <summary>
        /// Starting offset of the first request; each later page adds PageSize to it.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage="Page offset value.", DontShow = false)]
        public int PageOffset;
    
        /// <summary>
        /// When absent, the loop stops after one page even if that page was full.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage="Retrieve all results.", DontShow = false)]
        public SwitchParameter RetrieveAll;
    
        /// <summary>
        /// Passed to ExecuteRequest on every page request.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage="Whether passwords are unmasked.", DontShow = false)]
        public bool ShouldUnmaskProperties;
    
        /// <summary>
        /// Both aliases bind to this same parameter, so -FilterBy_Guid_Id and -FilterBy_Guid_Id_IN
        /// behave identically here, and the value array is passed on as a whole.
        /// </summary>
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        [Parameter(Mandatory = false, HelpMessage="ID.", DontShow = false)]
        public object[] Id;
    
        [Alias("FilterBy_Guid_ConnectorId", "FilterBy_Guid_ConnectorId_IN")]
        [Parameter(Mandatory = false, HelpMessage="Connector ID.", DontShow = false)]
        public object[] ConnectorId;
    
        [Alias("FilterBy_String_Name", "FilterBy_String_Name_IN")]
        [Parameter(Mandatory = false, HelpMessage="Name.", DontShow = false)]
        public object[] Name;
    
        [Parameter(Mandatory = false, HelpMessage="Sort by Name.", DontShow = false)]
        public SwitchParameter SortBy_Name_Ascending;
    
        [Parameter(Mandatory = false, HelpMessage="Sort by Name.", DontShow = false)]
        public SwitchParameter SortBy_Name_Descending;
    
        /// <summary>
        /// Kept as strings and handed to RetrieveFiltersForParameter with the Queue value type
        /// rather than Array. These values are not unwrapped from PSObject like the object[]
        /// filters are.
        /// </summary>
        [Alias("FilterBy_DateTime_CreateDate")]
        [Parameter(Mandatory = false, HelpMessage="Create date.", DontShow = false)]
        public string[] CreateDate;
    
        [Parameter(Mandatory = false, HelpMessage="Sort by CreateDate.", DontShow = false)]
        public SwitchParameter SortBy_CreateDate_Ascending;
    
        [Parameter(Mandatory = false, HelpMessage="Sort by CreateDate.", DontShow = false)]
        public SwitchParameter SortBy_CreateDate_Descending;
    
        [Alias("FilterBy_DateTime_UpdateDate")]
        [Parameter(Mandatory = false, HelpMessage="Update date.", DontShow = false)]
        public string[] UpdateDate;
    
        [Parameter(Mandatory = false, HelpMessage="Sort by UpdateDate.", DontShow = false)]
        public SwitchParameter SortBy_UpdateDate_Ascending;
    
        [Parameter(Mandatory = false, HelpMessage="Sort by UpdateDate.", DontShow = false)]
        public SwitchParameter SortBy_UpdateDate_Descending;
    
        [Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
        [Parameter(Mandatory = false, HelpMessage="Version.", DontShow = false)]
        public object[] Version;
    
        [Parameter(Mandatory = false, HelpMessage="Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Ascending;
    
        [Parameter(Mandatory = false, HelpMessage="Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Descending;
    
        protected override void InternalProcess()
        {   
            // Filters and orders are added only for parameters the caller actually bound, so
            // unbound fields place no constraint on the query.
            List<SearchFilter> filters = new List<SearchFilter>();
            List<SearchOrder> searchOrders = new List<SearchOrder>();
            
            if (MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Values coming from the pipeline or from a PowerShell array can arrive wrapped in
                // PSObject. Replacing each with its BaseObject hands the raw Guid, string or int
                // to the filter builder, and elements that are not PSObject pass through
                // unchanged.
                Id = Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(
                    GetCmdletFilterParameterValueType.Array, // valueType
                    "Id", // parameterName
                    "Guid", // filterType
                    "Id",
                    Id));
            }
            if (MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
            {
                ConnectorId = ConnectorId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(
                    GetCmdletFilterParameterValueType.Array, // valueType
                    "ConnectorId", // parameterName
                    "Guid", // filterType
                    "ConnectorId",
                    ConnectorId));
            }
            if (MyInvocation.BoundParameters.ContainsKey("Name"))
            {
                Name = Name.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(
                    GetCmdletFilterParameterValueType.Array, // valueType
                    "Name", // parameterName
                    "String", // filterType
                    "Name",
                    Name));
            }
            // Only presence in BoundParameters counts, so even -SortBy_Name_Ascending:$false adds
            // an ascending order.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Ascending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "Name", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Descending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "Name", IsAscending = false });
            }
            
            if (MyInvocation.BoundParameters.ContainsKey("CreateDate"))
            {
                filters.AddRange(RetrieveFiltersForParameter(
                    GetCmdletFilterParameterValueType.Queue, // valueType
                    "CreateDate", // parameterName
                    "DateTime", // filterType
                    "CreateDate",
                    CreateDate));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "CreateDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "CreateDate", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
            {
                filters.AddRange(RetrieveFiltersForParameter(
                    GetCmdletFilterParameterValueType.Queue, // valueType
                    "UpdateDate", // parameterName
                    "DateTime", // filterType
                    "UpdateDate",
                    UpdateDate));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "UpdateDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "UpdateDate", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                Version = Version.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(
                    GetCmdletFilterParameterValueType.Array, // valueType
                    "Version", // parameterName
                    "Int32", // filterType
                    "Version",
                    Version));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "Version", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "Version", IsAscending = false });
            }
            // Checked after all switches are read and before any request is sent. For example,
            // passing both SortBy_Name_Ascending and SortBy_Version_Descending, or ascending and
            // descending on the same property, yields two orders and this exception.
            if (searchOrders.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }
            
            SearchCondition searchCondition = new SearchCondition();
            // false makes the filters combine with AND, so an entity must match every filter built
            // above.
            searchCondition.IsOrCondition = false;
            searchCondition.SearchFilters = filters.ToArray();
            
            RetrieveRequest request = new RetrieveRequest();
            request.Ticket = Ticket;
            // The entity type is named by its plain type name, "OrganizationalUnit".
            request.EntityName = typeof(OrganizationalUnit).Name;
            request.SearchOrders = searchOrders.ToArray();
            request.SearchCondition = searchCondition;
            request.Count = PageSize;
            request.Offset = PageOffset;
            // Example with PageSize 100 and RetrieveAll over 250 matching units: offsets 0 and 100
            // return full pages, and offset 200 returns 50, fewer than 100, so the loop ends. With
            // exactly 200 units, the third request comes back without data and the HasData check
            // ends the loop.
            while (true)
            {
                RetrieveResponse response  = ExecuteRequest(request, ShouldUnmaskProperties) as RetrieveResponse;
                // Stops before writing anything when a page has no entities, which also covers an
                // offset past the last result.
                if (!response.Entities.HasData()) break;

                foreach (Entity result in response.Entities)
                {
                    WriteObject(result);
                }

                // A page shorter than PageSize is taken as the last one, which saves an extra
                // request.
                if (!RetrieveAll || PageSize > response.Entities.Count()) break;
                // Offset moves by the requested page size, not by the number received. The two are
                // equal here because shorter pages have already exited.
                request.Offset += PageSize;
            }
        }
    }
}
