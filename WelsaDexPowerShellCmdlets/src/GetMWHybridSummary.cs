/*
 * Queries HybridSummary entities from the service and pages through the results. InternalProcess
 * checks each parameter in BoundParameters and unwraps PSObject values. It hands them to the base
 * class's RetrieveFiltersForParameter along with the property name and type, while each sort
 * switch becomes a SearchOrder. The filters and orders go into one RetrieveRequest, which is
 * reused for every page with only its Offset changing. Each returned entity is written to the
 * pipeline as its page arrives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Host;
using System.Security.Cryptography;
using System.Web;

using MigrationProxy.WebApi;

using ObteNix;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Get, "MW_HybridSummary")]
    [System.ComponentModel.Description(@"Represents a hybrid summary.")]
    public class GetMWHybridSummary : MWBaseCmdLet
    {
        /// <summary>
        /// Sent as the request Count. With RetrieveAll it is also the Offset step and the size a
        /// page must reach for another request to follow.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = @"Page size value, indicates the max amount of entities retrieved in one request.")]
        public int PageSize = 100;
        /// <summary>
        /// Offset of the first request; defaults to 0.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = @"Page offset value.")]
        public int PageOffset;
        /// <summary>
        /// Without this switch only the one page at PageOffset is fetched.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = @"Retrieve all results.")]
        public SwitchParameter RetrieveAll;
        /// <summary>
        /// Passed to ExecuteRequest on every page request.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = @"Whether passwords are unmasked.")]
        public bool ShouldUnmaskProperties;

        #region Filter Parameters

        /// <summary>
        /// Both aliases bind to this one parameter, so FilterBy_Guid_Id and FilterBy_Guid_Id_IN
        /// give the same filter. Values are typed object and unwrapped from PSObject in
        /// InternalProcess.
        /// </summary>
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        [Parameter(Mandatory = false, HelpMessage = @"ID.")]
        public object[] Id;
        [Alias("FilterBy_Guid_ConnectorId", "FilterBy_Guid_ConnectorId_IN")]
        [Parameter(Mandatory = false, HelpMessage = @"Connector ID.")]
        public object[] ConnectorId;
        /// <summary>
        /// Date filters are taken as strings and handed to the filter builder as a single value
        /// rather than an IN list, and each has only one alias.
        /// </summary>
        [Alias("FilterBy_DateTime_CreateDate")]
        [Parameter(Mandatory = false, HelpMessage = @"Create date.")]
        public string[] CreateDate;
        /// <summary>
        /// Each sort switch adds one SearchOrder. Giving any two, even Ascending and Descending on
        /// the same property, makes InternalProcess throw.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = @"Sort by CreateDate.")]
        public SwitchParameter SortBy_CreateDate_Ascending;
        [Parameter(Mandatory = false, HelpMessage = @"Sort by CreateDate.")]
        public SwitchParameter SortBy_CreateDate_Descending;
        [Alias("FilterBy_DateTime_UpdateDate")]
        [Parameter(Mandatory = false, HelpMessage = @"Update date.")]
        public string[] UpdateDate;
        [Parameter(Mandatory = false, HelpMessage = @"Sort by UpdateDate.")]
        public SwitchParameter SortBy_UpdateDate_Ascending;
        [Parameter(Mandatory = false, HelpMessage = @"Sort by UpdateDate.")]
        public SwitchParameter SortBy_UpdateDate_Descending;
        [Alias("FilterBy_DateTime_LastViewedEventLogDate")]
        [Parameter(Mandatory = false, HelpMessage = @"Last viewed event log date.")]
        public string[] LastViewedEventLogDate;
        [Parameter(Mandatory = false, HelpMessage = @"Sort by LastViewedEventLogDate.")]
        public SwitchParameter SortBy_LastViewedEventLogDate_Ascending;
        [Parameter(Mandatory = false, HelpMessage = @"Sort by LastViewedEventLogDate.")]
        public SwitchParameter SortBy_LastViewedEventLogDate_Descending;
        [Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
        [Parameter(Mandatory = false, HelpMessage = @"Version.")]
        public object[] Version;
        [Parameter(Mandatory = false, HelpMessage = @"Sort by Version.")]
        public SwitchParameter SortBy_Version_Ascending;
        [Parameter(Mandatory = false, HelpMessage = @"Sort by Version.")]
        public SwitchParameter SortBy_Version_Descending;
        [Alias("FilterBy_String_O365LicensePacksInfo", "FilterBy_String_O365LicensePacksInfo_IN")]
        [Parameter(Mandatory = false, HelpMessage = @"The O365 license packs.")]
        public object[] O365LicensePacksInfo;
        [Parameter(Mandatory = false, HelpMessage = @"Sort by O365LicensePacksInfo.")]
        public SwitchParameter SortBy_O365LicensePacksInfo_Ascending;
        [Parameter(Mandatory = false, HelpMessage = @"Sort by O365LicensePacksInfo.")]
        public SwitchParameter SortBy_O365LicensePacksInfo_Descending;
        [Alias("FilterBy_String_RetentionPoliciesInfo", "FilterBy_String_RetentionPoliciesInfo_IN")]
        [Parameter(Mandatory = false, HelpMessage = @"The Retention Policies.")]
        public object[] RetentionPoliciesInfo;
        [Parameter(Mandatory = false, HelpMessage = @"Sort by RetentionPoliciesInfo.")]
        public SwitchParameter SortBy_RetentionPoliciesInfo_Ascending;
        [Parameter(Mandatory = false, HelpMessage = @"Sort by RetentionPoliciesInfo.")]
        public SwitchParameter SortBy_RetentionPoliciesInfo_Descending;

        #endregion Filter Parameters

        protected override void InternalProcess()
        {
            // Filters and orders are collected in parameter order, and at most one order survives
            // to the request.
            List<SearchFilter> searchFilters = new List<SearchFilter>();
            List<SearchOrder> searchOrders = new List<SearchOrder>();

            // BoundParameters holds only parameters the caller actually passed, so an omitted
            // filter adds nothing to the search.
            if (MyInvocation.BoundParameters.ContainsKey(@"Id"))
            {
                // PowerShell may wrap values in PSObject; taking BaseObject gives the filter
                // builder the underlying value, e.g. a wrapped Guid becomes the Guid itself. The
                // unwrapped array replaces the field.
                Id = Id.Select(obj => (obj is PSObject psObject) ? psObject.BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IEnumerableValue, "Id", "Guid", "Id", Id));
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"ConnectorId"))
            {
                ConnectorId = ConnectorId.Select(obj => (obj is PSObject psObject) ? psObject.BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IEnumerableValue, "ConnectorId", "Guid", "ConnectorId", ConnectorId));
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"CreateDate"))
            {
                // DateTime filters pass through as the raw strings, and parsing them is left to
                // RetrieveFiltersForParameter.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SingleValue, "CreateDate", "DateTime", "CreateDate", CreateDate));
            }
            // The key test ignores the switch's value, so -SortBy_CreateDate_Ascending:$false
            // still adds an ascending order.
            if (MyInvocation.BoundParameters.ContainsKey(@"SortBy_CreateDate_Ascending"))
            {
                searchOrders.Add(new SearchOrder()
                {
                    PropertyName = "CreateDate",
                    IsAscending = true
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey(@"SortBy_CreateDate_Descending"))
            {
                searchOrders.Add(new SearchOrder()
                {
                    PropertyName = "CreateDate",
                    IsAscending = false
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"UpdateDate"))
            {
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SingleValue, "UpdateDate", "DateTime", "UpdateDate", UpdateDate));
            }
            if (MyInvocation.BoundParameters.ContainsKey(@"SortBy_UpdateDate_Ascending"))
            {
                searchOrders.Add(new SearchOrder()
                {
                    PropertyName = "UpdateDate",
                    IsAscending = true
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey(@"SortBy_UpdateDate_Descending"))
            {
                searchOrders.Add(new SearchOrder()
                {
                    PropertyName = "UpdateDate",
                    IsAscending = false
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"LastViewedEventLogDate"))
            {
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SingleValue, "LastViewedEventLogDate", "DateTime", "LastViewedEventLogDate", LastViewedEventLogDate));
            }
            if (MyInvocation.BoundParameters.ContainsKey(@"SortBy_LastViewedEventLogDate_Ascending"))
            {
                searchOrders.Add(new SearchOrder()
                {
                    PropertyName = "LastViewedEventLogDate",
                    IsAscending = true
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey(@"SortBy_LastViewedEventLogDate_Descending"))
            {
                searchOrders.Add(new SearchOrder()
                {
                    PropertyName = "LastViewedEventLogDate",
                    IsAscending = false
                });
            }

            // Once unwrapped, the values are filtered as Int32.
            if (MyInvocation.BoundParameters.ContainsKey(@"Version"))
            {
                Version = Version.Select(obj => (obj is PSObject psObject) ? psObject.BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IEnumerableValue, "Version", "Int32", "Version", Version));
            }
            if (MyInvocation.BoundParameters.ContainsKey(@"SortBy_Version_Ascending"))
            {
                searchOrders.Add(new SearchOrder()
                {
                    PropertyName = "Version",
                    IsAscending = true
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey(@"SortBy_Version_Descending"))
            {
                searchOrders.Add(new SearchOrder()
                {
                    PropertyName = "Version",
                    IsAscending = false
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"O365LicensePacksInfo"))
            {
                O365LicensePacksInfo = O365LicensePacksInfo.Select(obj => (obj is PSObject psObject) ? psObject.BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IEnumerableValue, "O365LicensePacksInfo", "String", "O365LicensePacksInfo", O365LicensePacksInfo));
            }
            if (MyInvocation.BoundParameters.ContainsKey(@"SortBy_O365LicensePacksInfo_Ascending"))
            {
                searchOrders.Add(new SearchOrder()
                {
                    PropertyName = "O365LicensePacksInfo",
                    IsAscending = true
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey(@"SortBy_O365LicensePacksInfo_Descending"))
            {
                searchOrders.Add(new SearchOrder()
                {
                    PropertyName = "O365LicensePacksInfo",
                    IsAscending = false
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey(@"RetentionPoliciesInfo"))
            {
                RetentionPoliciesInfo = RetentionPoliciesInfo.Select(obj => (obj is PSObject psObject) ? psObject.BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IEnumerableValue, "RetentionPoliciesInfo", "String", "RetentionPoliciesInfo", RetentionPoliciesInfo));
            }
            if (MyInvocation.BoundParameters.ContainsKey(@"SortBy_RetentionPoliciesInfo_Ascending"))
            {
                searchOrders.Add(new SearchOrder()
                {
                    PropertyName = "RetentionPoliciesInfo",
                    IsAscending = true
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey(@"SortBy_RetentionPoliciesInfo_Descending"))
            {
                searchOrders.Add(new SearchOrder()
                {
                    PropertyName = "RetentionPoliciesInfo",
                    IsAscending = false
                });
            }
            // Checked after every switch is read and before any request is sent. For example,
            // SortBy_Version_Ascending plus SortBy_CreateDate_Descending fails with no call made.
            if (searchOrders.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            // All collected filters go into one condition with IsOrCondition false. With no filter
            // parameters the array is empty.
            var searchCondition = new SearchCondition()
            {
                IsOrCondition = false,
                SearchFilters = searchFilters.ToArray()
            };
            // EntityName is the type's simple name, "HybridSummary". An empty SearchOrders array
            // is sent when no sort switch was given.
            RetrieveRequest retrieveRequest = new RetrieveRequest()
            {
                Ticket = this.Ticket,
                EntityName = typeof(HybridSummary).Name,
                SearchOrders = searchOrders.ToArray(),
                SearchCondition = searchCondition,
                Count = this.PageSize,
                Offset = this.PageOffset
            };
            // Worked example with PageSize 100, PageOffset 0 and RetrieveAll: a first page of 100
            // entities moves Offset to 100. A second page of 40 is written and, being smaller than
            // PageSize, ends the loop with 140 written.
            while (true)
            {
                RetrieveResponse retrieveResponse = ExecuteRequest(retrieveRequest, ShouldUnmaskProperties) as RetrieveResponse;
                // Stops when the page holds no entities, as judged by HasData. This is what ends
                // the loop when the previous page was exactly full; 200 results, for example, read
                // as 100, then 100, then an empty third page.
                if (!retrieveResponse.Entities.HasData())
                {
                    break;
                }
                // Entities are written one at a time as each page arrives, not collected first.
                foreach (Entity entity in retrieveResponse.Entities)
                {
                    WriteObject(entity);
                }

                // A page shorter than PageSize is taken as the last one, so no further request is
                // made.
                if (!this.RetrieveAll || this.PageSize > retrieveResponse.Entities.Count())
                {
                    break;
                }
                // Advancing by the requested Count keeps successive offsets contiguous: 0, 100,
                // 200 with PageSize 100.
                retrieveRequest.Offset += this.PageSize;
            };
        }
    }
}
