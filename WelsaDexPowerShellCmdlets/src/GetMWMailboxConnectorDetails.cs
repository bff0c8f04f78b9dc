/*
 * Queries the server for MailboxConnectorDetails entities and writes each match to the pipeline,
 * one page at a time. InternalProcess turns each explicitly bound filter parameter into
 * SearchFilter objects through RetrieveFiltersForParameter, and each bound SortBy_ switch into a
 * SearchOrder. It rejects more than one sort and builds a single RetrieveRequest whose filters are
 * ANDed. That request is then sent repeatedly, with its Offset advanced by PageSize between calls,
 * until a page comes back empty or short. If RetrieveAll is absent, only the first page is read.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using System.ComponentModel;
    using System.Management.Automation;

    using MigrationProxy.WebApi;

    /// <summary>
    /// Retrieves items.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "MW_MailboxConnectorDetails"), Description("Represents a mailbox connector.")]
    public class GetMWMailboxConnectorDetails : MWBaseCmdLet
    {
        #region Cmdlet Parameters

        /// <summary>
        /// Also the step added to Offset between pages. The loop uses it to tell a full page from
        /// the last, short one.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.")]
        public int PageSize = 100;

        /// <summary>
        /// Starting offset of the first request. With RetrieveAll, later pages start at PageOffset
        /// + n × PageSize.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.")]
        public int PageOffset = 0;

        /// <summary>
        /// Without this switch only one page is fetched, whatever its size.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.")]
        public SwitchParameter RetrieveAll;
        
        /// <summary>
        /// Passed as the second argument to ExecuteRequest on every page request.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.")]
        public Boolean ShouldUnmaskProperties;

        /// <summary>
        /// The FilterBy_ aliases are other names for this same parameter. BoundParameters is keyed
        /// by the parameter name, so the Id check below fires whichever name was used.
        /// </summary>
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public Object[] Id;
            
        /// <summary>
        /// Taken as strings and passed to the filter helper with the DateTime value kind rather
        /// than parsed here.
        /// </summary>
        [Alias("FilterBy_DateTime_CreateDate")]
        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        public String[] CreateDate;

        /// <summary>
        /// Each SortBy_ switch adds one SearchOrder when bound. Setting any two, even the ascending
        /// and descending switch of one property, makes InternalProcess throw.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.")]
        public SwitchParameter SortBy_CreateDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.")]
        public SwitchParameter SortBy_CreateDate_Descending;
        
        [Alias("FilterBy_DateTime_UpdateDate")]
        [Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
        public String[] UpdateDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.")]
        public SwitchParameter SortBy_UpdateDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.")]
        public SwitchParameter SortBy_UpdateDate_Descending;
        
        /// <summary>
        /// A single string, not an array. It is wrapped in a one-element array when passed to the
        /// filter helper with the Bool value kind.
        /// </summary>
        [Alias("FilterBy_Boolean_PageAutoRefresh")]
        [Parameter(Mandatory = false, HelpMessage = "PageAutoRefresh.", DontShow = false)]
        public String PageAutoRefresh;
            
        [Alias("FilterBy_Int32_PageAutoRefreshInterval", "FilterBy_Int32_PageAutoRefreshInterval_IN")]
        [Parameter(Mandatory = false, HelpMessage = "PageAutoRefreshInterval.", DontShow = false)]
        public Object[] PageAutoRefreshInterval;

        [Parameter(Mandatory = false, HelpMessage = "Sort by PageAutoRefreshInterval.")]
        public SwitchParameter SortBy_PageAutoRefreshInterval_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by PageAutoRefreshInterval.")]
        public SwitchParameter SortBy_PageAutoRefreshInterval_Descending;
        
        [Alias("FilterBy_Int32_Order", "FilterBy_Int32_Order_IN")]
        [Parameter(Mandatory = false, HelpMessage = "The order of the connector.", DontShow = false)]
        public Object[] Order;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Order.")]
        public SwitchParameter SortBy_Order_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Order.")]
        public SwitchParameter SortBy_Order_Descending;
        
        [Alias("FilterBy_String_TenantCountryCode", "FilterBy_String_TenantCountryCode_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Tenant Country Code.", DontShow = false)]
        public Object[] TenantCountryCode;

        [Parameter(Mandatory = false, HelpMessage = "Sort by TenantCountryCode.")]
        public SwitchParameter SortBy_TenantCountryCode_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by TenantCountryCode.")]
        public SwitchParameter SortBy_TenantCountryCode_Descending;
        
        /// <summary>
        /// Like PageAutoRefresh, this property has no SortBy_ switches. Its strings go to the
        /// helper with the Enum value kind.
        /// </summary>
        [Alias("FilterBy_AutomaticallyDetectedDestinationTenantZone")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by AutomaticallyDetectedDestinationTenantZone.", DontShow = false)]
        public String[] AutomaticallyDetectedDestinationTenantZone;
                
        [Alias("FilterBy_String_ServerZoneRequirementsName", "FilterBy_String_ServerZoneRequirementsName_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Server Zone Requirements Name.", DontShow = false)]
        public Object[] ServerZoneRequirementsName;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ServerZoneRequirementsName.")]
        public SwitchParameter SortBy_ServerZoneRequirementsName_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ServerZoneRequirementsName.")]
        public SwitchParameter SortBy_ServerZoneRequirementsName_Descending;
        #endregion

        #region Cmdlet Process Record

        protected override void InternalProcess()
        {
            // Filters and orders are collected separately. Filters become one AND condition, while
            // orders may hold at most one entry by the time the request is built.
            List<SearchFilter> filters = new List<SearchFilter>();
            List<SearchOrder> orders = new List<SearchOrder>();

            // ContainsKey on BoundParameters tests whether the caller passed the parameter, so an
            // omitted one adds no filter even if its field holds a value.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Array elements can arrive wrapped in PSObject, for example from pipeline output
                // or variables. Unwrapping to BaseObject hands the helper the plain values, as is
                // done for every Object[] filter below.
                this.Id = this.Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // The arguments are the value kind, the parameter name, the property's type name,
                // the property name and the values. The result is a collection, added with
                // AddRange.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Default, "Id", "Guid", "Id", this.Id));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("CreateDate"))
            {
                // String[] elements are not PSObject-unwrapped; the strings go straight to the
                // helper.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateTime, "CreateDate", "DateTime", "CreateDate", this.CreateDate));
            }
            if(this.MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "CreateDate", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "CreateDate", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateTime, "UpdateDate", "DateTime", "UpdateDate", this.UpdateDate));
            }
            if(this.MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "UpdateDate", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "UpdateDate", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("PageAutoRefresh"))
            {
                // The lone string is wrapped into an Object[] so the same helper signature
                // applies.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Bool, "PageAutoRefresh", "Boolean", "PageAutoRefresh", new Object[]{this.PageAutoRefresh}));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("PageAutoRefreshInterval"))
            {
                this.PageAutoRefreshInterval = this.PageAutoRefreshInterval.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Default, "PageAutoRefreshInterval", "Int32", "PageAutoRefreshInterval", this.PageAutoRefreshInterval));
            }
            if(this.MyInvocation.BoundParameters.ContainsKey("SortBy_PageAutoRefreshInterval_Ascending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "PageAutoRefreshInterval", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_PageAutoRefreshInterval_Descending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "PageAutoRefreshInterval", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Order"))
            {
                this.Order = this.Order.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Default, "Order", "Int32", "Order", this.Order));
            }
            if(this.MyInvocation.BoundParameters.ContainsKey("SortBy_Order_Ascending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "Order", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Order_Descending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "Order", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("TenantCountryCode"))
            {
                this.TenantCountryCode = this.TenantCountryCode.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Default, "TenantCountryCode", "String", "TenantCountryCode", this.TenantCountryCode));
            }
            if(this.MyInvocation.BoundParameters.ContainsKey("SortBy_TenantCountryCode_Ascending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "TenantCountryCode", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_TenantCountryCode_Descending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "TenantCountryCode", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AutomaticallyDetectedDestinationTenantZone"))
            {
                // The type argument here is the assembly-qualified name of ZoneRequirements rather
                // than a short name like "Int32", which goes with the Enum value kind.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Enum, "AutomaticallyDetectedDestinationTenantZone", "MigrationProxy.WebApi.ZoneRequirements, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "AutomaticallyDetectedDestinationTenantZone", this.AutomaticallyDetectedDestinationTenantZone));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("ServerZoneRequirementsName"))
            {
                this.ServerZoneRequirementsName = this.ServerZoneRequirementsName.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Default, "ServerZoneRequirementsName", "String", "ServerZoneRequirementsName", this.ServerZoneRequirementsName));
            }
            if(this.MyInvocation.BoundParameters.ContainsKey("SortBy_ServerZoneRequirementsName_Ascending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "ServerZoneRequirementsName", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_ServerZoneRequirementsName_Descending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "ServerZoneRequirementsName", IsAscending = false });
            }

            // Two or more SortBy_ switches stop the cmdlet before any request is sent. For
            // example, SortBy_Order_Ascending with SortBy_CreateDate_Descending gives orders.Count
            // of 2.
            if (orders.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            SearchCondition condition = new SearchCondition();
            // false means all filters must match. With no filters bound, SearchFilters is an empty
            // array.
            condition.IsOrCondition = false;
            condition.SearchFilters = filters.ToArray();

            RetrieveRequest request = new RetrieveRequest();
            request.Ticket = this.Ticket;
            // The entity name is taken from the type's Name, so it follows any rename of
            // MailboxConnectorDetails.
            request.EntityName = typeof(MailboxConnectorDetails).Name;
            request.SearchOrders = orders.ToArray();
            request.SearchCondition = condition;
            // Count is the page size for each call. Offset is the only field changed as the loop
            // proceeds.
            request.Count = this.PageSize;
            request.Offset = this.PageOffset;

            while (true)
            {
          
                // The same request object is resent on each pass, with only Offset updated since
                // the last one.
                RetrieveResponse response = this.ExecuteRequest(request, this.ShouldUnmaskProperties) as RetrieveResponse;

                // An empty page ends the loop before anything is written, which covers a first
                // request with no matches. It also ends paging when the result count is an exact
                // multiple of PageSize, since the last full page is then followed by an empty one.
                if (!response.Entities.HasData())
                {
                    break;
                }

                // Write the output, this shows the result in powershell console..
                foreach (Entity entity in response.Entities)
                {
                    // Entities are written one at a time, so results reach the pipeline page by
                    // page instead of after the whole query.
                    this.WriteObject(entity);
                }

                // We break the loop if we set this flag, we don't want to retrieve all the results
                if (!this.RetrieveAll.IsPresent || this.PageSize > response.Entities.Count())
                {
                    // With PageSize 100 and RetrieveAll set, a page of 100 does not break, and
                    // Offset goes from 0 to 100. A next page of 37 makes 100 > 37 true and ends
                    // the loop after those 37 are written. Without RetrieveAll the loop always
                    // stops here after one page.
                    break;
                }

                // increase the offset
                request.Offset += this.PageSize;                
            }
        }

        #endregion
    }
}
