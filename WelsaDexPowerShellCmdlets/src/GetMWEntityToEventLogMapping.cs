/*
 * Retrieves entity-to-event-log mapping records from the service page by page, narrowed by
 * optional filters and at most one sort order. InternalProcess turns each bound filter parameter
 * into SearchFilter objects through RetrieveFiltersForParameter and each bound SortBy_ switch into
 * a SearchOrder. It then places the filters in one SearchCondition on a RetrieveRequest. That
 * request is sent repeatedly through ExecuteRequest, and its Offset advances by PageSize while
 * RetrieveAll is set and full pages keep coming back. Each returned entity is written to the
 * pipeline as soon as its page arrives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Runtime.InteropServices;
using System.Web;
using System.ComponentModel;

namespace WelsaDex.Powershell.Cmdlets {
    /// <summary>
    /// Registers the cmdlet as Get-MW_EntityToEventLogMapping. Filter parameters also answer to
    /// their FilterBy_ aliases, so -FilterBy_Guid_Id and -FilterBy_Guid_Id_IN bind to the same Id
    /// array as -Id.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "MW_EntityToEventLogMapping")]
    [Description("Represents a mapping of entity to event log.")]
    public class GetMWEntityToEventLogMapping : MWBaseCmdLet {

#region Parameters

       /// <summary>
       /// <para type="description">Page size value, indicates the max amount of entities retrieved in one request.</para>
       /// </summary>
       [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.")]
       public System.Int32 PageSize = 100;
       
       /// <summary>
       /// <para type="description">Page offset value.</para>
       /// </summary>
       [Parameter(Mandatory = false, HelpMessage = "Page offset value.")]
       public System.Int32 PageOffset;
       
       /// <summary>
       /// <para type="description">Retrieve all results.</para>
       /// </summary>
       [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.")]
       public SwitchParameter RetrieveAll;

       /// <summary>
       /// <para type="description">Whether passwords are unmasked.</para>
       /// </summary>
       [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.")]
       public bool ShouldUnmaskProperties;

        /// <summary>
        /// <para type="description">ID.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        public object[] Id;
        
        /// <summary>
        /// <para type="description">Event Log ID.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Event Log ID.")]
        [Alias("FilterBy_Guid_EventLogId", "FilterBy_Guid_EventLogId_IN")]
        public object[] EventLogId;
        
        /// <summary>
        /// <para type="description">Entity ID.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Entity ID.")]
        [Alias("FilterBy_Guid_EntityId", "FilterBy_Guid_EntityId_IN")]
        public object[] EntityId;

        /// <summary>
        /// <para type="description">Connector ID.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Connector ID.")]
        [Alias("FilterBy_Guid_ConnectorId", "FilterBy_Guid_ConnectorId_IN")]
        public object[] ConnectorId;

        /// <summary>
        /// <para type="description">Create date.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Create date.")]
        [Alias("FilterBy_DateTime_CreateDate")]
        public string[] CreateDate;
        
        /// <summary>
        /// <para type="description">Sort by CreateDate.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.")]
        public SwitchParameter SortBy_CreateDate_Ascending;

        /// <summary>
        /// <para type="description">Sort by CreateDate.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.")]
        public SwitchParameter SortBy_CreateDate_Descending;
        
        /// <summary>
        /// <para type="description">Update date.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Update date.")]
        [Alias("FilterBy_DateTime_UpdateDate")]
        public string[] UpdateDate;
        
        /// <summary>
        /// <para type="description">Sort by UpdateDate.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.")]
        public SwitchParameter SortBy_UpdateDate_Ascending;

        /// <summary>
        /// <para type="description">Sort by UpdateDate.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.")]
        public SwitchParameter SortBy_UpdateDate_Descending;
        
        /// <summary>
        /// <para type="description">Version.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        [Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
        public object[] Version;
        
        /// <summary>
        /// <para type="description">Sort by Version.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter SortBy_Version_Ascending;

        /// <summary>
        /// <para type="description">Sort by Version.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter SortBy_Version_Descending;

#endregion

        /// <summary>
        /// Each filter and sort step checks BoundParameters rather than the field value, so it
        /// reacts only to parameters the caller actually supplied. A parameter that was not
        /// supplied adds nothing, and the search is not narrowed on that property.
        /// </summary>
        protected override void InternalProcess() {
            var filters = new List<MigrationProxy.WebApi.SearchFilter>();
            var orders = new List<MigrationProxy.WebApi.SearchOrder>();

            if (MyInvocation.BoundParameters.ContainsKey("Id")) {
                // Values from PowerShell variables or the pipeline can arrive wrapped in PSObject.
                // Unwrapping them to BaseObject hands RetrieveFiltersForParameter the underlying
                // values, and the unwrapped array replaces the field.
                Id = Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // AddRange is used because RetrieveFiltersForParameter returns a sequence, so one
                // parameter can contribute several filters.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Ids, "Id", "Guid", "Id", Id));
            }
            
            if (MyInvocation.BoundParameters.ContainsKey("EventLogId")) {
                EventLogId = EventLogId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Ids, "EventLogId", "Guid", "EventLogId", EventLogId));
            }
            
            if (MyInvocation.BoundParameters.ContainsKey("EntityId")) {
                EntityId = EntityId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Ids, "EntityId", "Guid", "EntityId", EntityId));
            }
            
            if (MyInvocation.BoundParameters.ContainsKey("ConnectorId")) {
                ConnectorId = ConnectorId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Ids, "ConnectorId", "Guid", "ConnectorId", ConnectorId));
            }
            
            if (MyInvocation.BoundParameters.ContainsKey("CreateDate")) {
                // Date filters pass the raw string array without the PSObject unwrapping applied
                // to the object[] parameters, and they use the DateTimes value kind instead of
                // Ids.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateTimes, "CreateDate", "DateTime", "CreateDate", CreateDate));
            }
            
            // Sort switches are also tested by presence, so even
            // -SortBy_CreateDate_Ascending:$false adds an ascending order.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending")) {
                orders.Add(new MigrationProxy.WebApi.SearchOrder{PropertyName = "CreateDate", IsAscending = true});
            }
            
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending")) {
                orders.Add(new MigrationProxy.WebApi.SearchOrder{PropertyName = "CreateDate", IsAscending = false});
            }
            
            if (MyInvocation.BoundParameters.ContainsKey("UpdateDate")) {
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateTimes, "UpdateDate", "DateTime", "UpdateDate", UpdateDate));
            }
            
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending")) {
                orders.Add(new MigrationProxy.WebApi.SearchOrder{PropertyName = "UpdateDate", IsAscending = true});
            }
            
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending")) {
                orders.Add(new MigrationProxy.WebApi.SearchOrder{PropertyName = "UpdateDate", IsAscending = false});
            }
            
            if (MyInvocation.BoundParameters.ContainsKey("Version")) {
                Version = Version.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Version is passed with the Ids value kind, like the Guid filters, but with the
                // type name Int32.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Ids, "Version", "Int32", "Version", Version));
            }
            
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending")) {
                orders.Add(new MigrationProxy.WebApi.SearchOrder{PropertyName = "Version", IsAscending = true});
            }
            
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending")) {
                orders.Add(new MigrationProxy.WebApi.SearchOrder{PropertyName = "Version", IsAscending = false});
            }
            
            // At most one sort order is allowed. Combining ascending and descending CreateDate, or
            // CreateDate with Version, throws before any request is sent.
            if (orders.Count > 1) {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            var searchCondition = new MigrationProxy.WebApi.SearchCondition();
            // IsOrCondition is set to false for the whole filter list. When no filter parameters
            // are bound, SearchFilters is an empty array.
            searchCondition.IsOrCondition = false;
            searchCondition.SearchFilters = filters.ToArray();
            var request = new MigrationProxy.WebApi.RetrieveRequest();
            request.Ticket = this.Ticket;
            // EntityName is the simple class name of EntityToEventLogMapping without its
            // namespace, so renaming that proxy type changes the name sent.
            request.EntityName = typeof(MigrationProxy.WebApi.EntityToEventLogMapping).Name;
            request.SearchOrders = orders.ToArray();
            request.SearchCondition = searchCondition;
            // PageSize defaults to 100 and PageOffset to 0, so a call with neither asks for the
            // first 100 records.
            request.Count = PageSize;
            request.Offset = PageOffset;

            // Example with PageSize 100, PageOffset 0, -RetrieveAll and 250 matches: offsets 0 and
            // 100 return 100 each and offset 200 returns 50. Because 100 > 50, the loop stops
            // after three requests. With exactly 200 matches, the third request at offset 200
            // returns nothing and the HasData check ends the loop.
            while (true) {
                // ShouldUnmaskProperties is forwarded on every page request, not only the first.
                var response = this.ExecuteRequest(request, ShouldUnmaskProperties) as MigrationProxy.WebApi.RetrieveResponse;
                // An empty page ends retrieval at once, before anything is written for it.
                if(!WelsaDex.Utils.HasData(response.Entities)) {
                    break;
                }

                foreach(var currentEntity in response.Entities) {
                    this.WriteObject(currentEntity);
                }

                // Without RetrieveAll only the first page is returned. With it, a page shorter
                // than PageSize is treated as the last one.
                if(!RetrieveAll || PageSize > response.Entities.Count()) {
                    break;
                }

                // Offset advances by PageSize, not by the number of entities received. The two are
                // equal here, because a shorter page has already ended the loop.
                request.Offset = request.Offset + PageSize;
            }
        }
    }
}
