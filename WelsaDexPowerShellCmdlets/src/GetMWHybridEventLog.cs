/*
 * Retrieves hybrid event log entities page by page, narrowed by optional filters and at most one
 * sort order. InternalProcess turns each explicitly bound filter parameter into SearchFilter
 * entries through the inherited RetrieveFiltersForParameter, and each bound SortBy_ switch into a
 * SearchOrder, then rejects more than one order. Both lists feed a single RetrieveRequest whose
 * Count and Offset start from PageSize and PageOffset. The same request object is reused on every
 * loop pass with only its Offset advanced, and each returned entity is written to the pipeline as
 * its page arrives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ObteNix;
using System.Management.Automation;
using MigrationProxy.WebApi;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents a hybrid event log.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "MW_HybridEventLog")]
    [System.ComponentModel.Description("Represents a hybrid event log.")]
    public class GetMWHybridEventLog : MWBaseCmdLet
    {
        /// <summary>
        /// Page size value, indicates the max amount of entities retrieved in one request.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
        public Int32 PageSize = 100;

        /// <summary>
        /// Page offset value.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
        public Int32 PageOffset;

        /// <summary>
        /// Retrieve all results.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// Whether passwords are unmasked.
        /// </summary>
#pragma warning disable 1591
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
#pragma warning restore 1591
        public Boolean ShouldUnmaskProperties;

        /// <summary>
        /// ID.
        /// </summary>
#pragma warning disable 1591
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
#pragma warning restore 1591
        public Object[] Id;

        /// <summary>
        /// Batch ID.
        /// </summary>
#pragma warning disable 1591
        [Alias("FilterBy_Guid_BatchId", "FilterBy_Guid_BatchId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Batch ID.", DontShow = false)]
#pragma warning restore 1591
        public Object[] BatchId;

        /// <summary>
        /// Connector ID.
        /// </summary>
#pragma warning disable 1591
        [Alias("FilterBy_Guid_ConnectorId", "FilterBy_Guid_ConnectorId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Connector ID.", DontShow = false)]
#pragma warning restore 1591
        public Object[] ConnectorId;

        /// <summary>
        /// Filter by LogType.
        /// </summary>
#pragma warning disable 1591
        [Alias("FilterBy_LogType")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by LogType.", DontShow = false)]
#pragma warning restore 1591
        public String[] LogType;

        /// <summary>
        /// Message.
        /// </summary>
#pragma warning disable 1591
        [Alias("FilterBy_String_Message", "FilterBy_String_Message_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Message.", DontShow = false)]
#pragma warning restore 1591
        public Object[] Message;

        /// <summary>
        /// Sort by Message.
        /// </summary>
#pragma warning disable 1591
        [Parameter(Mandatory = false, HelpMessage = "Sort by Message.", DontShow = false)]
#pragma warning restore 1591
        public SwitchParameter SortBy_Message_Ascending;

        /// <summary>
        /// Sort by Message.
        /// </summary>
#pragma warning disable 1591
        [Parameter(Mandatory = false, HelpMessage = "Sort by Message.", DontShow = false)]
#pragma warning restore 1591
        public SwitchParameter SortBy_Message_Descending;

        /// <summary>
        /// Filter by Status.
        /// </summary>
#pragma warning disable 1591
        [Alias("FilterBy_Status")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by Status.", DontShow = false)]
#pragma warning restore 1591
        public String[] Status;

        /// <summary>
        /// Filter by SourceType.
        /// </summary>
#pragma warning disable 1591
        [Alias("FilterBy_SourceType")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by SourceType.", DontShow = false)]
#pragma warning restore 1591
        public String[] SourceType;

        /// <summary>
        /// Filter by ResolutionType.
        /// </summary>
#pragma warning disable 1591
        [Alias("FilterBy_ResolutionType")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by ResolutionType.", DontShow = false)]
#pragma warning restore 1591
        public String[] ResolutionType;

        /// <summary>
        /// KB Topic ID.
        /// </summary>
#pragma warning disable 1591
        [Alias("FilterBy_String_KBTopicId", "FilterBy_String_KBTopicId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "KB Topic ID.", DontShow = false)]
#pragma warning restore 1591
        public Object[] KBTopicId;

        /// <summary>
        /// Sort by KBTopicId.
        /// </summary>
#pragma warning disable 1591
        [Parameter(Mandatory = false, HelpMessage = "Sort by KBTopicId.", DontShow = false)]
#pragma warning restore 1591
        public SwitchParameter SortBy_KBTopicId_Ascending;

        /// <summary>
        /// Sort by KBTopicId.
        /// </summary>
#pragma warning disable 1591
        [Parameter(Mandatory = false, HelpMessage = "Sort by KBTopicId.", DontShow = false)]
#pragma warning restore 1591
        public SwitchParameter SortBy_KBTopicId_Descending;

        /// <summary>
        /// Filter by Severity.
        /// </summary>
#pragma warning disable 1591
        [Alias("FilterBy_Severity")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by Severity.", DontShow = false)]
#pragma warning restore 1591
        public String[] Severity;

        /// <summary>
        /// Filter by EventType.
        /// </summary>
#pragma warning disable 1591
        [Alias("FilterBy_EventType")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by EventType.", DontShow = false)]
#pragma warning restore 1591
        public String[] EventType;

        /// <summary>
        /// Create date.
        /// </summary>
#pragma warning disable 1591
        [Alias("FilterBy_DateTime_CreateDate")]
        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
#pragma warning restore 1591
        public String[] CreateDate;

        /// <summary>
        /// Sort by CreateDate.
        /// </summary>
#pragma warning disable 1591
        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.", DontShow = false)]
#pragma warning restore 1591
        public SwitchParameter SortBy_CreateDate_Ascending;

        /// <summary>
        /// Sort by CreateDate.
        /// </summary>
#pragma warning disable 1591
        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.", DontShow = false)]
#pragma warning restore 1591
        public SwitchParameter SortBy_CreateDate_Descending;

        /// <summary>
        /// Update date.
        /// </summary>
#pragma warning disable 1591
        [Alias("FilterBy_DateTime_UpdateDate")]
        [Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
#pragma warning restore 1591
        public String[] UpdateDate;

        /// <summary>
        /// Sort by UpdateDate.
        /// </summary>
#pragma warning disable 1591
        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.", DontShow = false)]
#pragma warning restore 1591
        public SwitchParameter SortBy_UpdateDate_Ascending;

        /// <summary>
        /// Sort by UpdateDate.
        /// </summary>
#pragma warning disable 1591
        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.", DontShow = false)]
#pragma warning restore 1591
        public SwitchParameter SortBy_UpdateDate_Descending;

        /// <summary>
        /// Version.
        /// </summary>
#pragma warning disable 1591
        [Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
#pragma warning restore 1591
        public Object[] Version;

        /// <summary>
        /// Sort by Version.
        /// </summary>
#pragma warning disable 1591
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
#pragma warning restore 1591
        public SwitchParameter SortBy_Version_Ascending;

        /// <summary>
        /// Sort by Version.
        /// </summary>
#pragma warning disable 1591
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
#pragma warning restore 1591
        public SwitchParameter SortBy_Version_Descending;

        /// <summary>
        /// InternalProcess method.
        /// </summary>
        protected override void InternalProcess()
        {
            // Every bound filter parameter appends its filters here. When no filter is bound the
            // list stays empty, and the request is still sent, with an empty filter array.
            List<SearchFilter> filters = new List<SearchFilter>();
            // Orders come from the SortBy_ switches. The count check after all switches are read
            // lets at most one of them reach the request.
            List<SearchOrder> orders = new List<SearchOrder>();

            // BoundParameters holds only the parameters the caller actually supplied, keyed by
            // parameter name even when an alias such as FilterBy_Guid_Id_IN was used. So an unset
            // filter adds nothing, and a field's default value never becomes a filter.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Values that are piped in or built in a script can arrive wrapped in PSObject.
                // Unwrapping to BaseObject passes the underlying value to the filter builder
                // instead of the wrapper. The unwrapped array replaces the field, so the call
                // below reads plain values.
                this.Id = this.Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // The arguments are the value kind Single, the parameter name, the type name Guid,
                // the entity property name Id and then the values. The other Object[] filters
                // repeat this shape with their own type names.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Single, "Id", "Guid", "Id", this.Id));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("BatchId"))
            {
                this.BatchId = this.BatchId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Single, "BatchId", "Guid", "BatchId", this.BatchId));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
            {
                this.ConnectorId = this.ConnectorId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Single, "ConnectorId", "Guid", "ConnectorId", this.ConnectorId));
            }

            // Enum filters are String[] and are passed without PSObject unwrapping. Instead of a
            // short type name such as Guid, the enum type is given by its assembly-qualified name.
            if (this.MyInvocation.BoundParameters.ContainsKey("LogType"))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "LogType", "MigrationProxy.WebApi.HybridLogType, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "LogType", this.LogType));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Message"))
            {
                this.Message = this.Message.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Single, "Message", "String", "Message", this.Message));
            }

            // A sort switch counts as soon as it is bound, even when written as
            // -SortBy_Message_Ascending:$false, because only the key is checked and IsPresent is
            // never read.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Message_Ascending"))
            {
                orders.Add(new SearchOrder()
                {
                    PropertyName = "Message",
                    IsAscending = true
                });
            }

            // If both the ascending and the descending switch for the same property are bound, two
            // orders are added, and the count check below then throws.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Message_Descending"))
            {
                orders.Add(new SearchOrder()
                {
                    PropertyName = "Message",
                    IsAscending = false
                });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Status"))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "Status", "MigrationProxy.WebApi.HybridEventStatus, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Status", this.Status));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SourceType"))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "SourceType", "MigrationProxy.WebApi.HybridEventSource, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "SourceType", this.SourceType));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("ResolutionType"))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "ResolutionType", "MigrationProxy.WebApi.HybridEventResolution, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "ResolutionType", this.ResolutionType));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("KBTopicId"))
            {
                this.KBTopicId = this.KBTopicId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Single, "KBTopicId", "String", "KBTopicId", this.KBTopicId));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_KBTopicId_Ascending"))
            {
                orders.Add(new SearchOrder()
                {
                    PropertyName = "KBTopicId",
                    IsAscending = true
                });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_KBTopicId_Descending"))
            {
                orders.Add(new SearchOrder()
                {
                    PropertyName = "KBTopicId",
                    IsAscending = false
                });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Severity"))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "Severity", "MigrationProxy.WebApi.HybridEventSeverity, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Severity", this.Severity));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("EventType"))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "EventType", "MigrationProxy.WebApi.HybridEventType, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "EventType", this.EventType));
            }

            // Date filters use the DateTime value kind and pass the caller's strings through
            // unparsed. UpdateDate below is handled the same way.
            if (this.MyInvocation.BoundParameters.ContainsKey("CreateDate"))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "CreateDate", "DateTime", "CreateDate", this.CreateDate));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending"))
            {
                orders.Add(new SearchOrder()
                {
                    PropertyName = "CreateDate",
                    IsAscending = true
                });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending"))
            {
                orders.Add(new SearchOrder()
                {
                    PropertyName = "CreateDate",
                    IsAscending = false
                });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "UpdateDate", "DateTime", "UpdateDate", this.UpdateDate));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending"))
            {
                orders.Add(new SearchOrder()
                {
                    PropertyName = "UpdateDate",
                    IsAscending = true
                });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending"))
            {
                orders.Add(new SearchOrder()
                {
                    PropertyName = "UpdateDate",
                    IsAscending = false
                });
            }

            // Version values are unwrapped like the Guid and string filters and are sent with the
            // type name Int32.
            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                this.Version = this.Version.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Single, "Version", "Int32", "Version", this.Version));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                orders.Add(new SearchOrder()
                {
                    PropertyName = "Version",
                    IsAscending = true
                });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                orders.Add(new SearchOrder()
                {
                    PropertyName = "Version",
                    IsAscending = false
                });
            }

            // Orders are collected for every bound switch before this check. For example,
            // -SortBy_Message_Ascending together with -SortBy_Version_Descending gives a count of
            // 2 and throws before any request is sent. Zero orders is allowed and sends an empty
            // order array.
            if (orders.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            // build a condition based on the filters we have
            SearchCondition searchCondition = new SearchCondition();
            // This one condition carries the filters from every parameter, with IsOrCondition
            // false, so they are not marked as alternatives to one another.
            searchCondition.IsOrCondition = false;
            searchCondition.SearchFilters = filters.ToArray();

            // build the retrieve request
            RetrieveRequest request = new RetrieveRequest();
            request.Ticket = this.Ticket;
            // The entity name is the simple type name of HybridEventLog, without namespace, so
            // renaming that class changes which entity is requested.
            request.EntityName = typeof(HybridEventLog).Name;
            request.SearchOrders = orders.ToArray();
            request.SearchCondition = searchCondition;
            // Count starts from PageSize, which is 100 unless bound, and Offset from PageOffset,
            // which is 0 unless bound. Only Offset changes between loop passes.
            request.Count = this.PageSize;
            request.Offset = this.PageOffset;

            // loop through all pages
            RetrieveResponse response;
            // Without -RetrieveAll the loop makes exactly one pass. With it, Offset grows by
            // PageSize on each pass. For example, PageSize 100, PageOffset 0 and 250 matches give
            // requests at offsets 0, 100 and 200, which return 100, 100 and 50 entities, and the
            // short last page ends the loop.
            while (true)
            {
                // execute the request
                response = this.ExecuteRequest(request, this.ShouldUnmaskProperties) as RetrieveResponse;
                
                // write out the result
                if (!response.Entities.HasData())
                {
                    // An empty page ends the loop before anything is written. This is what stops
                    // it when the total is an exact multiple of PageSize: 200 matches with
                    // PageSize 100 give full pages at offsets 0 and 100, then an empty page at
                    // 200.
                    break;
                }

                foreach (var entity in response.Entities)
                {
                    // Entities are written one at a time as each page arrives, so downstream
                    // commands receive results before later pages are fetched.
                    this.WriteObject(entity);
                }

                // retrieve all the pages
                if (!this.RetrieveAll || this.PageSize > (response.Entities == null ? 0 : response.Entities.Count()))
                {
                    // The loop continues only when RetrieveAll is set and the page was full. A
                    // page with fewer entities than PageSize is taken to be the last, and the null
                    // check counts a missing entity list as 0.
                    break;
                }

                // set the new offset for the retrieve request (to go to the next page)
                request.Offset += this.PageSize;
            }
        }
    }
}
