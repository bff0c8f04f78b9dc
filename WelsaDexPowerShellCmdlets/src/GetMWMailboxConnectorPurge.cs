/*
 * Lists mailbox connector purge records with optional filtering, single-column sorting and paging.
 * Each bound filter parameter becomes search filters via RetrieveFiltersForParameter, and each
 * bound SortBy_ switch becomes a SearchOrder. Both lists go into a RetrieveRequest for the
 * MailboxConnectorPurge entity name. The request is then sent page by page through ExecuteRequest,
 * and every returned entity is written to the pipeline. Paging stops when a page is empty, when a
 * page comes back short, or after the first page when RetrieveAll is absent.
 */
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using MigrationProxy.WebApi;
using System;
using System.Collections.Generic;
using ObteNix;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Get, "MW_MailboxConnectorPurge")]
    [Description("Represents a to-be-purged/purge-notified mailbox connector.")]
    public class GetMWMailboxConnectorPurge : MWBaseCmdLet
    {
        /// <summary>
        /// Used both as the request's Count and as the step added to Offset between pages, so a
        /// page holding fewer than PageSize entities is taken as the last one.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
        public int PageSize = 100;

        [Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
        public int PageOffset = 0;

        /// <summary>
        /// Without this switch only the single page starting at PageOffset is returned.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
        public SwitchParameter RetrieveAll = false;

        /// <summary>
        /// Passed to ExecuteRequest alongside every retrieve request this cmdlet sends.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
        public bool ShouldUnmaskProperties = false;

        /// <summary>
        /// Typed object[] so that Guid values or strings can be bound. Both aliases bind to this
        /// same array.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        public object[] Id;

        /// <summary>
        /// Date filters are kept as raw strings and handed on with the FuzzyString kind. Ids,
        /// Version, UserId and Name use the Exact kind instead.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        [Alias("FilterBy_DateTime_CreateDate")]
        public System.String[] CreateDate;

        /// <summary>
        /// At most one SortBy_ switch may be bound across all columns; InternalProcess throws when
        /// two or more are.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.", DontShow = false)]
        public SwitchParameter SortBy_CreateDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.", DontShow = false)]
        public SwitchParameter SortBy_CreateDate_Descending;

        [Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
        [Alias("FilterBy_DateTime_UpdateDate")]
        public System.String[] UpdateDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.", DontShow = false)]
        public SwitchParameter SortBy_UpdateDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.", DontShow = false)]
        public SwitchParameter SortBy_UpdateDate_Descending;

        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        [Alias("FilterBy_DateTime_PurgeDate")]
        public System.String[] PurgeDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by PurgeDate.", DontShow = false)]
        public SwitchParameter SortBy_PurgeDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by PurgeDate.", DontShow = false)]
        public SwitchParameter SortBy_PurgeDate_Descending;

        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        [Alias("FilterBy_DateTime_PurgeNotificationDate")]
        public System.String[] PurgeNotificationDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by PurgeNotificationDate.", DontShow = false)]
        public SwitchParameter SortBy_PurgeNotificationDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by PurgeNotificationDate.", DontShow = false)]
        public SwitchParameter SortBy_PurgeNotificationDate_Descending;

        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        [Alias("FilterBy_String_Version", "FilterBy_String_Version_IN")]
        public object[] Version;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Descending;

        /// <summary>
        /// Id and UserId have no SortBy_ switches, so results cannot be ordered by them here.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "User ID.", DontShow = false)]
        [Alias("FilterBy_Guid_UserId", "FilterBy_Guid_UserId_IN")]
        public object[] UserId;

        [Parameter(Mandatory = false, HelpMessage = "Name.", DontShow = false)]
        [Alias("FilterBy_String_Name", "FilterBy_String_Name_IN")]
        public object[] Name;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Name.", DontShow = false)]
        public SwitchParameter SortBy_Name_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Name.", DontShow = false)]
        public SwitchParameter SortBy_Name_Descending;

        /// <summary>
        /// Each parameter is tested with BoundParameters.ContainsKey, so only values the caller
        /// actually supplied become filters or orders. A switch written as
        /// -SortBy_Name_Ascending:$false is still bound and still adds an order.
        /// </summary>
        protected override void InternalProcess()
        {
            //handle search filter
            List<SearchFilter> searchFilters = new List<SearchFilter>();
            List<SearchOrder> searchOrders = new List<SearchOrder>();

            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // PowerShell can hand array elements over wrapped in PSObject. Unwrapping each one
                // to its BaseObject gives RetrieveFiltersForParameter the plain values; Version,
                // UserId and Name are unwrapped the same way below.
                this.Id = this.Id.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Exact, "Id", "Guid", "Id", this.Id));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("CreateDate"))
            {
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.FuzzyString, "CreateDate", "DateTime", "CreateDate", this.CreateDate));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "CreateDate", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "CreateDate", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
            {
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.FuzzyString, "UpdateDate", "DateTime", "UpdateDate", this.UpdateDate));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "UpdateDate", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "UpdateDate", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("PurgeDate"))
            {
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.FuzzyString, "PurgeDate", "DateTime", "PurgeDate", this.PurgeDate));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_PurgeDate_Ascending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "PurgeDate", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_PurgeDate_Descending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "PurgeDate", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("PurgeNotificationDate"))
            {
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.FuzzyString, "PurgeNotificationDate", "DateTime", "PurgeNotificationDate", this.PurgeNotificationDate));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_PurgeNotificationDate_Ascending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "PurgeNotificationDate", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_PurgeNotificationDate_Descending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "PurgeNotificationDate", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                this.Version = this.Version.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Exact, "Version", "String", "Version", this.Version));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "Version", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "Version", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("UserId"))
            {
                this.UserId = this.UserId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Exact, "UserId", "Guid", "UserId", this.UserId));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Name"))
            {
                this.Name = this.Name.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Exact, "Name", "String", "Name", this.Name));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Ascending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "Name", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Descending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "Name", IsAscending = false });
            }

            // Both directions of one column count as two orders, so -SortBy_Name_Ascending
            // together with -SortBy_Name_Descending also fails. The check runs before any request
            // is sent.
            if (searchOrders.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            SearchCondition condition = new SearchCondition();
            // IsOrCondition is false. When no filter parameter is bound, the condition is still
            // sent, with an empty SearchFilters array.
            condition.IsOrCondition = false;
            condition.SearchFilters = searchFilters.ToArray();

            //build the retrieve request
            RetrieveRequest request = new RetrieveRequest();
            request.Ticket = this.Ticket;
            // The entity name is taken from the type itself, so it always matches the class name
            // MailboxConnectorPurge.
            request.EntityName = typeof(MailboxConnectorPurge).Name;
            // After the check above this holds zero or one order.
            request.SearchOrders = searchOrders.ToArray();
            request.SearchCondition = condition;
            request.Count = this.PageSize;
            // PageOffset sets where the first page starts; later pages move on from there.
            request.Offset = this.PageOffset;

            while (true)
            {
                RetrieveResponse response = this.ExecuteRequest(request, this.ShouldUnmaskProperties) as RetrieveResponse;
                // An empty page ends the loop. This covers a total that is an exact multiple of
                // PageSize: with 200 matches and PageSize 100, offsets 0 and 100 return full pages
                // and offset 200 returns none.
                if (!response.Entities.HasData())
                {
                    break;
                }

                foreach (Entity entity in response.Entities)
                {
                    // Entities are written one at a time as each page arrives, so output streams
                    // before later pages are fetched.
                    this.WriteObject(entity);
                }

                // Example with RetrieveAll and PageSize 100 over 250 matches: offsets 0 and 100
                // each return 100 and the loop continues. Offset 200 returns 50, 100 > 50 holds,
                // and the loop stops after writing those 50.
                if (!(bool)this.RetrieveAll || this.PageSize > response.Entities.Count())
                {
                    break;
                }

                // The step is PageSize rather than the count returned, because the loop only
                // reaches this line when the page held at least PageSize entities.
                request.Offset = request.Offset + this.PageSize;
            }
        }
    }
}
