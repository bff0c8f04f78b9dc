/*
 * Queries the server for NPSBanner records, filtered and optionally sorted by whichever parameters
 * the caller actually bound, and writes each match to the pipeline. InternalProcess turns every
 * bound filter parameter into SearchFilter entries through RetrieveFiltersForParameter, and every
 * bound SortBy_ switch into a SearchOrder. It rejects more than one sort, then builds a single
 * RetrieveRequest. The request is sent in pages: Offset advances by PageSize only while
 * RetrieveAll is set and full pages keep arriving. The request object is reused across pages, so
 * only Offset changes between calls.
 */
using System;
using System.Collections.Generic;
using MigrationProxy.WebApi;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.ComponentModel;
using Google.Apis.Services;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// <para type="synopsis">Represents a NPSBanner.</para>
    /// </summary>

    [Cmdlet(VerbsCommon.Get, "MW_NPSBanner")]
    [Description("Represents a NPSBanner.")]

    public class GetMWNPSBanner : MWBaseCmdLet
    {

        #region parameters

        /// <summary>
        /// Used both as the request's Count and as the step added to Offset between pages, and as
        /// the threshold that decides whether another page is fetched; it defaults to 100 when not
        /// given.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.")]
        public int PageSize = 100;

        [Parameter(Mandatory = false, HelpMessage = "Page offset value.")]
        public int PageOffset;

        /// <summary>
        /// Without this switch only the single page starting at PageOffset is fetched, however many
        /// records match.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.")]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// Forwarded unchanged as the second argument of ExecuteRequest on every page request.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.")]
        public bool ShouldUnmaskProperties;

        /// <summary>
        /// Declared as object[] so values piped in may arrive wrapped in PSObject; they are
        /// unwrapped before use, and the aliases let the same parameter be bound under its
        /// filter-style names.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        public object[] Id;

        [Parameter(Mandatory = false, HelpMessage = "Create date.")]
        [Alias("FilterBy_DateTime_CreateDate")]
        public string[] CreateDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.")]
        public SwitchParameter SortBy_CreateDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.")]
        public SwitchParameter SortBy_CreateDate_Descending;

        [Parameter(Mandatory = false, HelpMessage = "Update date.")]
        [Alias("FilterBy_DateTime_UpdateDate")]
        public string[] UpdateDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.")]
        public SwitchParameter SortBy_UpdateDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.")]
        public SwitchParameter SortBy_UpdateDate_Descending;

        [Parameter(Mandatory = false, HelpMessage = "Banner Text.")]
        [Alias("FilterBy_String_BannerText", "FilterBy_String_BannerText_IN")]
        public object[] BannerText;

        [Parameter(Mandatory = false, HelpMessage = "Sort by BannerText.")]
        public SwitchParameter SortBy_BannerText_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by BannerText.")]
        public SwitchParameter SortBy_BannerText_Descending;

        [Parameter(Mandatory = false, HelpMessage = "Hyperlink Text.")]
        [Alias("FilterBy_String_HyperlinkText", "FilterBy_String_HyperlinkText_IN")]
        public object[] HyperlinkText;

        [Parameter(Mandatory = false, HelpMessage = "Sort by HyperlinkText.")]
        public SwitchParameter SortBy_HyperlinkText_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by HyperlinkText.")]
        public SwitchParameter SortBy_HyperlinkText_Descending;

        [Parameter(Mandatory = false, HelpMessage = "Banner Text.")]
        [Alias("FilterBy_String_HyperlinkURL", "FilterBy_String_HyperlinkURL_IN")]
        public object[] HyperlinkURL;

        [Parameter(Mandatory = false, HelpMessage = "Sort by HyperlinkURL.")]
        public SwitchParameter SortBy_HyperlinkURL_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by HyperlinkURL.")]
        public SwitchParameter SortBy_HyperlinkURL_Descending;

        [Parameter(Mandatory = false, HelpMessage = "Banner Text.")]
        [Alias("FilterBy_Int64_MessageType", "FilterBy_Int64_MessageType_IN")]
        public object[] MessageType;

        [Parameter(Mandatory = false, HelpMessage = "Sort by MessageType.")]
        public SwitchParameter SortBy_MessageType_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by MessageType.")]
        public SwitchParameter SortBy_MessageType_Descending;

        [Parameter(Mandatory = false, HelpMessage = "Publish Start Date.")]
        [Alias("FilterBy_DateTime_PublishStartDate")]
        public string[] PublishStartDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by PublishStartDate.")]
        public SwitchParameter SortBy_PublishStartDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by PublishStartDate.")]
        public SwitchParameter SortBy_PublishStartDate_Descending;

        [Parameter(Mandatory = false, HelpMessage = "Publish End Date.")]
        [Alias("FilterBy_DateTime_PublishEndDate")]
        public string[] PublishEndDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by PublishEndDate.")]
        public SwitchParameter SortBy_PublishEndDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by PublishEndDate.")]
        public SwitchParameter SortBy_PublishEndDate_Descending;

        /// <summary>
        /// Takes a single string, unlike the other filters; it is wrapped into a one-element array
        /// before being handed to the filter helper.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether the NPSBanner has been marked for deletion.")]
        [Alias("FilterBy_Boolean_IsDeleted")]
        public string IsDeleted;

        #endregion

        #region constructors
        #endregion

        #region destructors
        #endregion

        #region InternalProcess
        protected override void InternalProcess()
        {
            // Filters and sort orders are collected separately: filters go into the search
            // condition, while orders go straight onto the request.
            List<SearchFilter> searchFilterList = new List<SearchFilter>();
            List<SearchOrder> searchOrderList = new List<SearchOrder>();
            // Only parameters present in BoundParameters are turned into filters, so an omitted
            // parameter adds nothing, while an explicitly bound one is used even if its value is
            // empty.
            if (MyInvocation.BoundParameters.ContainsKey("Id") == true)
            {
                // PowerShell may wrap pipeline or array values in PSObject; replacing each with
                // its BaseObject passes the underlying value to the filter helper, and plain
                // values are left as they are.
                this.Id = this.Id.Select(obj =>
                {
                            return obj is PSObject ? ((PSObject)obj).BaseObject : obj;
                        }).ToArray();
                // RetrieveFiltersForParameter may return several filters for one parameter, so the
                // result is appended with AddRange rather than Add.
                searchFilterList.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.String, "Id", "Guid", "Id", this.Id));
            }
            if (MyInvocation.BoundParameters.ContainsKey("CreateDate") == true)
            {
                // Date parameters are string arrays and are passed as they are, without the
                // PSObject unwrapping used for the object[] parameters.
                searchFilterList.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateTime, "CreateDate", "DateTime", "CreateDate", this.CreateDate));
            }
            // Each sort switch that is bound adds one SearchOrder; the ascending and descending
            // switches for the same property are separate entries, so binding both counts as two
            // sorts.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending") == true)
            {
                searchOrderList.Add(new SearchOrder
                {
                    PropertyName = "CreateDate",
                    IsAscending = true
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending") == true)
            {
                searchOrderList.Add(new SearchOrder
                {
                    PropertyName = "CreateDate",
                    IsAscending = false
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("UpdateDate") == true)
            {
                searchFilterList.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateTime, "UpdateDate", "DateTime", "UpdateDate", this.UpdateDate));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending") == true)
            {
                searchOrderList.Add(new SearchOrder
                {
                    PropertyName = "UpdateDate",
                    IsAscending = true
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending") == true)
            {
                searchOrderList.Add(new SearchOrder
                {
                    PropertyName = "UpdateDate",
                    IsAscending = false
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("BannerText") == true)
            {
                this.BannerText = this.BannerText.Select(obj =>
                {
                            return obj is PSObject ? ((PSObject)obj).BaseObject : obj;
                        }).ToArray();
                searchFilterList.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.String, "BannerText", "String", "BannerText", this.BannerText));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_BannerText_Ascending") == true)
            {
                searchOrderList.Add(new SearchOrder
                {
                    PropertyName = "BannerText",
                    IsAscending = true
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_BannerText_Descending") == true)
            {
                searchOrderList.Add(new SearchOrder
                {
                    PropertyName = "BannerText",
                    IsAscending = false
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("HyperlinkText") == true)
            {
                this.HyperlinkText = this.HyperlinkText.Select(obj =>
                {
                            return obj is PSObject ? ((PSObject)obj).BaseObject : obj;
                        }).ToArray();
                searchFilterList.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.String, "HyperlinkText", "String", "HyperlinkText", this.HyperlinkText));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_HyperlinkText_Ascending") == true)
            {
                searchOrderList.Add(new SearchOrder
                {
                    PropertyName = "HyperlinkText",
                    IsAscending = true
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_HyperlinkText_Descending") == true)
            {
                searchOrderList.Add(new SearchOrder
                {
                    PropertyName = "HyperlinkText",
                    IsAscending = false
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("HyperlinkURL") == true)
            {
                this.HyperlinkURL = this.HyperlinkURL.Select(obj =>
                {
                            return obj is PSObject ? ((PSObject)obj).BaseObject : obj;
                        }).ToArray();
                searchFilterList.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.String, "HyperlinkURL", "String", "HyperlinkURL", this.HyperlinkURL));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_HyperlinkURL_Ascending") == true)
            {
                searchOrderList.Add(new SearchOrder
                {
                    PropertyName = "HyperlinkURL",
                    IsAscending = true
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_HyperlinkURL_Descending") == true)
            {
                searchOrderList.Add(new SearchOrder
                {
                    PropertyName = "HyperlinkURL",
                    IsAscending = false
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("MessageType") == true)
            {
                this.MessageType = this.MessageType.Select(obj =>
                {
                            return obj is PSObject ? ((PSObject)obj).BaseObject : obj;
                        }).ToArray();
                searchFilterList.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.String, "MessageType", "Int64", "MessageType", this.MessageType));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_MessageType_Ascending") == true)
            {
                searchOrderList.Add(new SearchOrder
                {
                    PropertyName = "MessageType",
                    IsAscending = true
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_MessageType_Descending") == true)
            {
                searchOrderList.Add(new SearchOrder
                {
                    PropertyName = "MessageType",
                    IsAscending = false
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("PublishStartDate") == true)
            {
                searchFilterList.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateTime, "PublishStartDate", "DateTime", "PublishStartDate", this.PublishStartDate));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_PublishStartDate_Ascending") == true)
            {
                searchOrderList.Add(new SearchOrder
                {
                    PropertyName = "PublishStartDate",
                    IsAscending = true
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_PublishStartDate_Descending") == true)
            {
                searchOrderList.Add(new SearchOrder
                {
                    PropertyName = "PublishStartDate",
                    IsAscending = false
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("PublishEndDate") == true)
            {
                searchFilterList.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateTime, "PublishEndDate", "DateTime", "PublishEndDate", this.PublishEndDate));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_PublishEndDate_Ascending") == true)
            {
                searchOrderList.Add(new SearchOrder
                {
                    PropertyName = "PublishEndDate",
                    IsAscending = true
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_PublishEndDate_Descending") == true)
            {
                searchOrderList.Add(new SearchOrder
                {
                    PropertyName = "PublishEndDate",
                    IsAscending = false
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("IsDeleted") == true)
            {
                // The single IsDeleted string is wrapped in a new one-element array because the
                // helper takes an array of values.
                searchFilterList.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Boolean, "IsDeleted", "Boolean", "IsDeleted", new object[] { this.IsDeleted }));
            }
            // Checked after every parameter has been processed, so any combination of two SortBy_
            // switches, for example SortBy_CreateDate_Ascending with SortBy_BannerText_Descending,
            // throws before any request is sent; zero or one sort order is allowed.
            if (searchOrderList.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }
            // With IsOrCondition set to false, all collected filters go into one condition; when
            // no filter parameter was bound the filter array is empty.
            SearchCondition searchCondition = new SearchCondition();
            searchCondition.IsOrCondition = false;
            searchCondition.SearchFilters = searchFilterList.ToArray();
            RetrieveRequest request = new RetrieveRequest();
            request.Ticket = this.Ticket;
            // The entity is named by the NPSBanner type's name, so the server is asked for that
            // entity kind.
            request.EntityName = typeof(NPSBanner).Name;
            request.SearchOrders = searchOrderList.ToArray();
            request.SearchCondition = searchCondition;
            // Count and Offset start from PageSize and PageOffset; PageOffset is 0 unless given,
            // so the first page starts at the beginning.
            request.Count = this.PageSize;
            request.Offset = this.PageOffset;
            // The loop sends at least one request and leaves through one of its breaks, so
            // RetrieveAll decides whether it repeats.
            while (true)/* This is intended to execute at least once */
            {
                // The same request object is sent each time; only its Offset has been advanced
                // since the previous pass.
                RetrieveResponse response = this.ExecuteRequest(request, this.ShouldUnmaskProperties) as RetrieveResponse;
                // An empty page ends the loop immediately; this also ends paging when the previous
                // page was exactly PageSize long and no records remain.
                if (!response.Entities.HasData()) break;
                // Each entity is written individually as soon as its page arrives, so output
                // streams page by page rather than after all pages are fetched.
                foreach (var entity in response.Entities)
                {
                    WriteObject(entity);
                }
                // Stops after one page unless RetrieveAll is set, and stops on a short page.
                // Example with PageSize 100 and 240 matches: pages of 100 and 100 continue, the
                // page of 40 satisfies 100 > 40 and ends the loop after writing those 40.
                if (RetrieveAll == false || PageSize > response.Entities.Count())
                    break;
                // Advancing by PageSize, for example from 0 to 100 to 200, requests the next page.
                request.Offset += PageSize;
            }
            return;

        }
        #endregion

    }
}
