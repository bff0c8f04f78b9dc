/*
 * Lists mailbox error records through a PowerShell cmdlet by turning its bound parameters into
 * search filters and at most one sort order, then paging through retrieve requests.
 * InternalProcess walks the parameters in a fixed order. Each bound filter parameter is unwrapped
 * from PSObject where needed and handed to the inherited RetrieveFiltersForParameter, whose
 * results all collect in one list, while each bound SortBy_ switch adds one SearchOrder. After
 * rejecting more than one sort order, it builds a single RetrieveRequest carrying the ticket,
 * entity name, page size and offset, and reuses it for every page. Each page's entities go to the
 * pipeline as they arrive, and further pages are fetched only under -RetrieveAll while pages come
 * back full.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ObteNix;
using MigrationProxy.WebApi;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents a mailbox error.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "MW_MailboxError"), System.ComponentModel.Description("Represents a mailbox error.")]
    public class GetMWMailboxError : MWBaseCmdLet
    {
        /// <summary>
        /// Page size value, indicates the max amount of entities retrieved in one request.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.")]
        public int PageSize = 100;

        /// <summary>
        /// Page offset value.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.")]
        public int PageOffset = 0;

        /// <summary>
        /// Retrieve all results.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.")]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// Whether passwords are unmasked.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.")]
        public bool ShouldUnmaskProperties = false;

        /// <summary>
        /// ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        public System.Object[] Id;

        /// <summary>
        /// Auto ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Auto ID.")]
        [Alias("FilterBy_Int64_AutoId", "FilterBy_Int64_AutoId_IN")]
        public System.Object[] AutoId;

        /// <summary>
        /// Sort by AutoId.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by AutoId.")]
        public SwitchParameter SortBy_AutoId_Ascending;

        /// <summary>
        /// Sort by AutoId.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by AutoId.")]
        public SwitchParameter SortBy_AutoId_Descending;

        /// <summary>
        /// Mailbox ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Mailbox ID.")]
        [Alias("FilterBy_Guid_MailboxId", "FilterBy_Guid_MailboxId_IN")]
        public System.Object[] MailboxId;

        /// <summary>
        /// Create date.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Create date.")]
        [Alias("FilterBy_DateTime_CreateDate")]
        public System.String[] CreateDate;

        /// <summary>
        /// Sort by CreateDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.")]
        public SwitchParameter SortBy_CreateDate_Ascending;

        /// <summary>
        /// Sort by CreateDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.")]
        public SwitchParameter SortBy_CreateDate_Descending;

        /// <summary>
        /// Update date.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Update date.")]
        [Alias("FilterBy_DateTime_UpdateDate")]
        public System.String[] UpdateDate;

        /// <summary>
        /// Sort by UpdateDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.")]
        public SwitchParameter SortBy_UpdateDate_Ascending;

        /// <summary>
        /// Sort by UpdateDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.")]
        public SwitchParameter SortBy_UpdateDate_Descending;

        /// <summary>
        /// Message.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Message.")]
        [Alias("FilterBy_String_Message", "FilterBy_String_Message_IN")]
        public System.Object[] Message;

        /// <summary>
        /// Sort by Message.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Message.")]
        public SwitchParameter SortBy_Message_Ascending;

        /// <summary>
        /// Sort by Message.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Message.")]
        public SwitchParameter SortBy_Message_Descending;

        /// <summary>
        /// Stack.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Stack.")]
        [Alias("FilterBy_String_Stack", "FilterBy_String_Stack_IN")]
        public System.Object[] Stack;

        /// <summary>
        /// Sort by Stack.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Stack.")]
        public SwitchParameter SortBy_Stack_Ascending;

        /// <summary>
        /// Sort by Stack.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Stack.")]
        public SwitchParameter SortBy_Stack_Descending;

        /// <summary>
        /// Filter by Type.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Filter by Type.")]
        [Alias("FilterBy_Type")]
        public System.String[] Type;

        /// <summary>
        /// Filter by Severity.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Filter by Severity.")]
        [Alias("FilterBy_Severity")]
        public System.String[] Severity;

        /// <summary>
        /// Mailbox folder ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Mailbox folder ID.")]
        [Alias("FilterBy_String_FolderId", "FilterBy_String_FolderId_IN")]
        public System.Object[] FolderId;

        /// <summary>
        /// Sort by FolderId.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by FolderId.")]
        public SwitchParameter SortBy_FolderId_Ascending;

        /// <summary>
        /// Sort by FolderId.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by FolderId.")]
        public SwitchParameter SortBy_FolderId_Descending;

        /// <summary>
        /// Mailbox folder name.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Mailbox folder name.")]
        [Alias("FilterBy_String_ContainerName", "FilterBy_String_ContainerName_IN")]
        public System.Object[] ContainerName;

        /// <summary>
        /// Sort by ContainerName.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ContainerName.")]
        public SwitchParameter SortBy_ContainerName_Ascending;

        /// <summary>
        /// Sort by ContainerName.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ContainerName.")]
        public SwitchParameter SortBy_ContainerName_Descending;

        /// <summary>
        /// Mailbox item ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Mailbox item ID.")]
        [Alias("FilterBy_String_ItemId", "FilterBy_String_ItemId_IN")]
        public System.Object[] ItemId;

        /// <summary>
        /// Sort by ItemId.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ItemId.")]
        public SwitchParameter SortBy_ItemId_Ascending;

        /// <summary>
        /// Sort by ItemId.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ItemId.")]
        public SwitchParameter SortBy_ItemId_Descending;

        /// <summary>
        /// Mailbox item subject.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Mailbox item subject.")]
        [Alias("FilterBy_String_ItemSubject", "FilterBy_String_ItemSubject_IN")]
        public System.Object[] ItemSubject;

        /// <summary>
        /// Sort by ItemSubject.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ItemSubject.")]
        public SwitchParameter SortBy_ItemSubject_Ascending;

        /// <summary>
        /// Sort by ItemSubject.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ItemSubject.")]
        public SwitchParameter SortBy_ItemSubject_Descending;

        /// <summary>
        /// Mailbox item size.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Mailbox item size.")]
        [Alias("FilterBy_Int64_ItemSize", "FilterBy_Int64_ItemSize_IN")]
        public System.Object[] ItemSize;

        /// <summary>
        /// Sort by ItemSize.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ItemSize.")]
        public SwitchParameter SortBy_ItemSize_Ascending;

        /// <summary>
        /// Sort by ItemSize.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ItemSize.")]
        public SwitchParameter SortBy_ItemSize_Descending;

        /// <summary>
        /// Process record.
        /// </summary>
        protected override void InternalProcess()
        {
            // Create a list of SearchFilters.
            List<SearchFilter> searchFilters = new List<SearchFilter>();

            // Create a list of SearchOrders.
            List<SearchOrder> searchOrders = new List<SearchOrder>();

            // BoundParameters holds only the parameters the caller actually supplied, keyed by the
            // declared name. A value given through the FilterBy_Guid_Id or FilterBy_Guid_Id_IN
            // alias is therefore still found under "Id". A parameter that is not bound adds no
            // filter at all.
            if (MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // PowerShell may hand array elements over wrapped in PSObject, for example values
                // taken from the pipeline or a variable. Replacing each such element with its
                // BaseObject gives the filter builder the underlying value, while unwrapped
                // elements pass through unchanged. The field itself is overwritten with the
                // unwrapped array.
                this.Id = this.Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // The arguments are the primitive value kind, the parameter name, the type name
                // "Guid", the entity property "Id" and the values. Every filter returned is
                // appended to the shared list, so filters from later parameters add to these
                // rather than replace them.
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IsPrimitiveType, "Id", "Guid", "Id", this.Id));
            }
            if (MyInvocation.BoundParameters.ContainsKey("AutoId"))
            {
                // AutoId is unwrapped the same way as Id, so numbers arriving as PSObject reach
                // the filter builder as their base values.
                this.AutoId = this.AutoId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // The type name here is "Int64" rather than "Guid", which is the only difference
                // from the Id filter.
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IsPrimitiveType, "AutoId", "Int64", "AutoId", this.AutoId));
            }
            // Only the presence of the switch is checked, not its value. A switch written as
            // -SortBy_AutoId_Ascending:$false is still in BoundParameters and still adds an
            // ascending order here.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_AutoId_Ascending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "AutoId", IsAscending = true });
            }
            // Passing both the ascending and the descending switch for the same property adds two
            // orders. The count check below rejects that case just as it rejects two different
            // properties.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_AutoId_Descending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "AutoId", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("MailboxId"))
            {
                // MailboxId gets the same PSObject unwrapping as the other object-array filters
                // before it is turned into filters.
                this.MailboxId = this.MailboxId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // MailboxId is filtered as a Guid, matching the entity property of the same name.
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IsPrimitiveType, "MailboxId", "Guid", "MailboxId", this.MailboxId));
            }
            if (MyInvocation.BoundParameters.ContainsKey("CreateDate"))
            {
                // CreateDate is declared as a string array and is not unwrapped from PSObject. It
                // is passed with the DateTime UTC value kind, so turning the strings into dates is
                // left to RetrieveFiltersForParameter.
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IsDateTimeUtcType, "CreateDate", "DateTime", "CreateDate", this.CreateDate));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending"))
            {
                // CreateDate has no IN alias, unlike most other filters, but its sort switches
                // work like every other pair.
                searchOrders.Add(new SearchOrder { PropertyName = "CreateDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "CreateDate", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
            {
                // UpdateDate is handled exactly like CreateDate: string values, the DateTime UTC
                // value kind, and no unwrapping.
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IsDateTimeUtcType, "UpdateDate", "DateTime", "UpdateDate", this.UpdateDate));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "UpdateDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "UpdateDate", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("Message"))
            {
                // Message and the other String-typed filters below are unwrapped first, because
                // they are declared as object arrays.
                this.Message = this.Message.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // This uses the same primitive value kind as the numeric and Guid filters, with
                // "String" as the type name.
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IsPrimitiveType, "Message", "String", "Message", this.Message));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Message_Ascending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "Message", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Message_Descending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "Message", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("Stack"))
            {
                this.Stack = this.Stack.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Stack follows the Message pattern exactly, differing only in the property name.
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IsPrimitiveType, "Stack", "String", "Stack", this.Stack));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Stack_Ascending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "Stack", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Stack_Descending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "Stack", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("Type"))
            {
                // Type takes strings and is passed with the enumeration value kind and an
                // assembly-qualified enum type name instead of a primitive type name. The strings
                // are matched against that enum by the filter builder, and they are not unwrapped,
                // since the field is a string array.
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IsEnumerationType, "Type", "MigrationProxy.WebApi.MailboxErrorType, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Type", this.Type));
            }
            if (MyInvocation.BoundParameters.ContainsKey("Severity"))
            {
                // Severity repeats the Type pattern using the ErrorSeverityLevel enum name.
                // Neither Type nor Severity has a sort switch.
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IsEnumerationType, "Severity", "MigrationProxy.WebApi.ErrorSeverityLevel, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Severity", this.Severity));
            }
            if (MyInvocation.BoundParameters.ContainsKey("FolderId"))
            {
                this.FolderId = this.FolderId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // FolderId is filtered as a String, even though it identifies a folder.
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IsPrimitiveType, "FolderId", "String", "FolderId", this.FolderId));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_FolderId_Ascending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "FolderId", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_FolderId_Descending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "FolderId", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("ContainerName"))
            {
                this.ContainerName = this.ContainerName.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // ContainerName uses the same String filter as FolderId; the HelpMessage describes
                // it as the mailbox folder name.
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IsPrimitiveType, "ContainerName", "String", "ContainerName", this.ContainerName));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ContainerName_Ascending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "ContainerName", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ContainerName_Descending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "ContainerName", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("ItemId"))
            {
                this.ItemId = this.ItemId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // ItemId, like FolderId, is filtered as a String.
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IsPrimitiveType, "ItemId", "String", "ItemId", this.ItemId));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ItemId_Ascending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "ItemId", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ItemId_Descending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "ItemId", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("ItemSubject"))
            {
                this.ItemSubject = this.ItemSubject.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // ItemSubject follows the same String filter pattern.
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IsPrimitiveType, "ItemSubject", "String", "ItemSubject", this.ItemSubject));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ItemSubject_Ascending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "ItemSubject", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ItemSubject_Descending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "ItemSubject", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("ItemSize"))
            {
                this.ItemSize = this.ItemSize.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // ItemSize is the second Int64 filter after AutoId; its values are unwrapped above
                // so numeric PSObject wrappers reach the builder as plain values.
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IsPrimitiveType, "ItemSize", "Int64", "ItemSize", this.ItemSize));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ItemSize_Ascending"))
            {
                searchOrders.Add(new SearchOrder { PropertyName = "ItemSize", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ItemSize_Descending"))
            {
                // This is the last sort switch checked. The order of these checks does not affect
                // the outcome, because at most one order survives the check that follows.
                searchOrders.Add(new SearchOrder { PropertyName = "ItemSize", IsAscending = false });
            }

            // Make sure Sort By is not used more than once.
            if (searchOrders.Count > 1)
            {
                // The throw happens before any request is sent, so a call with two sort switches
                // writes no output. For example, SortBy_Message_Ascending together with
                // SortBy_ItemSize_Descending leaves a count of 2 and throws.
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            // Create the search condition.
            var searchCondition = new SearchCondition();
            // Marking the condition as non-OR means the filters from separate parameters are not
            // offered as alternatives to each other.
            searchCondition.IsOrCondition = false;
            // When no filter parameter was bound, this array is empty and the request carries no
            // filters.
            searchCondition.SearchFilters = searchFilters.ToArray();

            // The same request object is reused for every page, and only its Offset changes inside
            // the loop.
            MigrationProxy.WebApi.RetrieveRequest request = new MigrationProxy.WebApi.RetrieveRequest();
            request.Ticket = this.Ticket;
            // typeof(...).Name yields the class name without its namespace, "MailboxError".
            request.EntityName = typeof(MigrationProxy.WebApi.MailboxError).Name;
            // This array holds zero or one element, as guaranteed by the check above.
            request.SearchOrders = searchOrders.ToArray();
            request.SearchCondition = searchCondition;
            // PageSize and PageOffset come from the caller or from their defaults of 100 and 0.
            // PageSize also drives the loop's stop test and the offset step.
            request.Count = this.PageSize;
            request.Offset = this.PageOffset;

            // The loop exits only through the two break statements: on a page with no data, or
            // when no further page is wanted.
            while (true)
            {
                // ShouldUnmaskProperties is passed on every call, so each page is fetched with the
                // same unmasking choice.
                MigrationProxy.WebApi.RetrieveResponse response = ExecuteRequest(request, ShouldUnmaskProperties) as MigrationProxy.WebApi.RetrieveResponse;
                // When HasData reports no entities, the loop ends without writing anything for
                // that page. This covers the case where the previous page was exactly full: 200
                // matching records with PageSize 100 need a third request at offset 200, which
                // comes back empty.
                if (!WelsaDex.Utils.HasData(response.Entities))
                {
                    break;
                }
                // Return the result.
                foreach (MigrationProxy.WebApi.Entity entity in response.Entities)
                {
                    // WriteObject emits each entity as its own pipeline object. Downstream
                    // commands therefore receive the first page before later pages are requested.
                    this.WriteObject(entity);
                }
                // By default, only 100 results are returned. (PageSize = 100)
                // If -RetrieveAll is present, we need to loop and get all results in multiple requests if the total amount of results is larger than 100.
                if (!this.RetrieveAll || this.PageSize > response.Entities.Count())
                {
                    // With -RetrieveAll and PageSize 100, 250 matching records are read at offsets
                    // 0, 100 and 200. The third page holds 50, and since 100 > 50 the loop stops.
                    // Without -RetrieveAll, only the first page is written, whatever its size.
                    break;
                }
                else
                {
                    // The offset builds on the caller's PageOffset. With PageOffset 30 and
                    // PageSize 100, the requests use offsets 30, 130, 230 and so on until a short
                    // or empty page arrives.
                    request.Offset += this.PageSize;
                }
            }
        }
    }
}
