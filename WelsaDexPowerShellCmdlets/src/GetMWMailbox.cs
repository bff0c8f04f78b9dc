/*
 * Implements a PowerShell cmdlet that turns optional filter, sort and paging parameters into one
 * retrieve request for Mailbox entities and writes each returned entity to the pipeline.
 * InternalProcess, the override of the base class hook, checks which parameters the caller
 * actually bound and builds one filter list and one sort list from them. It rejects more than one
 * sort order. The filters are placed in a SearchCondition inside a RetrieveRequest, which is sent
 * through the inherited ExecuteRequest. A loop then pages through the results by advancing the
 * request offset, and it stops after one page unless RetrieveAll is set.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    #region Namespaces

    using ObteNix;
    using MigrationProxy.WebApi;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Management.Automation;
    using System.Security.Permissions;

    #endregion

    /// <summary>
    /// Represents a mailbox.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "MW_Mailbox")]
    [Description("Represents a mailbox.")]
    public class GetMWMailbox : MWBaseCmdLet
    {
        /// <summary>
        /// Offset of the first request. It defaults to 0, so retrieval starts at the first entity.
        /// Later pages add PageSize to the request's Offset, and this field is never changed.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.")]
        public int PageOffset;

        /// <summary>
        /// Without this switch only one non-empty page is fetched. With it the loop keeps
        /// requesting pages until an empty page comes back or a page is shorter than PageSize.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.")]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// Used in three places: as the request Count, as the step added to the offset, and as the
        /// threshold that detects the last page, so all three stay consistent. Example: with 100,
        /// requests go out at offsets PageOffset, PageOffset+100, PageOffset+200 and so on.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.")]
        public int PageSize = 100;

        /// <summary>
        /// Handed unchanged to ExecuteRequest for every page request. This class does nothing else
        /// with it.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.")]
        public bool ShouldUnmaskProperties;

        /// <summary>
        /// Filter values are declared as object[] so that any input, including PSObject-wrapped
        /// values, can bind. InternalProcess unwraps them before building filters. Both aliases
        /// bind to this same field, so BoundParameters records the value under Id whichever
        /// spelling the caller used.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        public object[] Id;

        /// <summary>
        /// Guid-labelled filter on the connector, handled the same way as Id: unwrapped, then
        /// turned into filters.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Connector ID.")]
        [Alias("FilterBy_Guid_ConnectorId", "FilterBy_Guid_ConnectorId_IN")]
        public object[] ConnectorId;

        /// <summary>
        /// Guid-labelled filter, handled the same way as Id. No sort switch is declared for it.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Customer end user ID.")]
        [Alias("FilterBy_Guid_CustomerEndUserId", "FilterBy_Guid_CustomerEndUserId_IN")]
        public object[] CustomerEndUserId;

        /// <summary>
        /// Guid-labelled filter, handled the same way as Id. No sort switch is declared for it.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "User ID.")]
        [Alias("FilterBy_Guid_UserId", "FilterBy_Guid_UserId_IN")]
        public object[] UserId;

        /// <summary>
        /// Date filters are typed string[], so binding has already produced plain strings and no
        /// PSObject unwrapping is done for them. Only a single alias without the _IN form is
        /// declared.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Create date.")]
        [Alias("FilterBy_DateTime_CreateDate")]
        public string[] CreateDate;

        /// <summary>
        /// Sort switches count by their presence in BoundParameters. Each one adds exactly one
        /// SearchOrder, and no more than one may be given in total.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.")]
        public SwitchParameter SortBy_CreateDate_Ascending;

        /// <summary>
        /// Giving this together with the ascending CreateDate switch produces two orders, and the
        /// call is rejected before any request is sent.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.")]
        public SwitchParameter SortBy_CreateDate_Descending;

        /// <summary>
        /// String date filter, treated like CreateDate and labelled DateTime when it is passed on.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Update date.")]
        [Alias("FilterBy_DateTime_UpdateDate")]
        public string[] UpdateDate;

        /// <summary>
        /// Adds an ascending order on UpdateDate and counts toward the one-sort limit.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.")]
        public SwitchParameter SortBy_UpdateDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.")]
        public SwitchParameter SortBy_UpdateDate_Descending;

        /// <summary>
        /// Text filter labelled String, matching the type segment of its FilterBy_String alias.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Export email address.")]
        [Alias("FilterBy_String_ExportEmailAddress", "FilterBy_String_ExportEmailAddress_IN")]
        public object[] ExportEmailAddress;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ExportEmailAddress.")]
        public SwitchParameter SortBy_ExportEmailAddress_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ExportEmailAddress.")]
        public SwitchParameter SortBy_ExportEmailAddress_Descending;

        /// <summary>
        /// This class passes the values on after unwrapping and does not encrypt or decrypt them.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Export password (encrypted).")]
        [Alias("FilterBy_String_ExportPasswordEncrypted", "FilterBy_String_ExportPasswordEncrypted_IN")]
        public object[] ExportPasswordEncrypted;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ExportPasswordEncrypted.")]
        public SwitchParameter SortBy_ExportPasswordEncrypted_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ExportPasswordEncrypted.")]
        public SwitchParameter SortBy_ExportPasswordEncrypted_Descending;

        /// <summary>
        /// Text filter handled like ExportEmailAddress.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Export user name.")]
        [Alias("FilterBy_String_ExportUserName", "FilterBy_String_ExportUserName_IN")]
        public object[] ExportUserName;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ExportUserName.")]
        public SwitchParameter SortBy_ExportUserName_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ExportUserName.")]
        public SwitchParameter SortBy_ExportUserName_Descending;

        /// <summary>
        /// Text filter. The values are passed on as supplied and are not compiled or checked as
        /// patterns in this class.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Folder filter regular expression.")]
        [Alias("FilterBy_String_FolderFilter", "FilterBy_String_FolderFilter_IN")]
        public object[] FolderFilter;

        [Parameter(Mandatory = false, HelpMessage = "Sort by FolderFilter.")]
        public SwitchParameter SortBy_FolderFilter_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by FolderFilter.")]
        public SwitchParameter SortBy_FolderFilter_Descending;

        /// <summary>
        /// Text filter handled like the other String-labelled fields. The help text spans two lines
        /// through an embedded newline.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Public folder root path.\n            This value is only set if the \"mailbox\" is a public folder.")]
        [Alias("FilterBy_String_PublicFolderPath", "FilterBy_String_PublicFolderPath_IN")]
        public object[] PublicFolderPath;

        [Parameter(Mandatory = false, HelpMessage = "Sort by PublicFolderPath.")]
        public SwitchParameter SortBy_PublicFolderPath_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by PublicFolderPath.")]
        public SwitchParameter SortBy_PublicFolderPath_Descending;

        /// <summary>
        /// Text filter with its own pair of sort switches, handled like ExportEmailAddress.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Import email address.")]
        [Alias("FilterBy_String_ImportEmailAddress", "FilterBy_String_ImportEmailAddress_IN")]
        public object[] ImportEmailAddress;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ImportEmailAddress.")]
        public SwitchParameter SortBy_ImportEmailAddress_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ImportEmailAddress.")]
        public SwitchParameter SortBy_ImportEmailAddress_Descending;

        [Parameter(Mandatory = false, HelpMessage = "Import password (encrypted).")]
        [Alias("FilterBy_String_ImportPasswordEncrypted", "FilterBy_String_ImportPasswordEncrypted_IN")]
        public object[] ImportPasswordEncrypted;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ImportPasswordEncrypted.")]
        public SwitchParameter SortBy_ImportPasswordEncrypted_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ImportPasswordEncrypted.")]
        public SwitchParameter SortBy_ImportPasswordEncrypted_Descending;

        /// <summary>
        /// Text filter handled like ExportEmailAddress.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Import user name.")]
        [Alias("FilterBy_String_ImportUserName", "FilterBy_String_ImportUserName_IN")]
        public object[] ImportUserName;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ImportUserName.")]
        public SwitchParameter SortBy_ImportUserName_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ImportUserName.")]
        public SwitchParameter SortBy_ImportUserName_Descending;

        /// <summary>
        /// Text filter. The values are handed on without being parsed in this class.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Advanced options.")]
        [Alias("FilterBy_String_AdvancedOptions", "FilterBy_String_AdvancedOptions_IN")]
        public object[] AdvancedOptions;

        [Parameter(Mandatory = false, HelpMessage = "Sort by AdvancedOptions.")]
        public SwitchParameter SortBy_AdvancedOptions_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by AdvancedOptions.")]
        public SwitchParameter SortBy_AdvancedOptions_Descending;

        /// <summary>
        /// Numeric filter labelled Int64. Values are unwrapped but not parsed here, so whatever
        /// type arrived is passed on.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Licenses consumed.")]
        [Alias("FilterBy_Int64_LicensesUsed", "FilterBy_Int64_LicensesUsed_IN")]
        public object[] LicensesUsed;

        [Parameter(Mandatory = false, HelpMessage = "Sort by LicensesUsed.")]
        public SwitchParameter SortBy_LicensesUsed_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by LicensesUsed.")]
        public SwitchParameter SortBy_LicensesUsed_Descending;

        /// <summary>
        /// Numeric filter labelled Int64, handled like LicensesUsed.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Last licenses consumed.")]
        [Alias("FilterBy_Int64_LastLicensesUsed", "FilterBy_Int64_LastLicensesUsed_IN")]
        public object[] LastLicensesUsed;

        [Parameter(Mandatory = false, HelpMessage = "Sort by LastLicensesUsed.")]
        public SwitchParameter SortBy_LastLicensesUsed_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by LastLicensesUsed.")]
        public SwitchParameter SortBy_LastLicensesUsed_Descending;

        /// <summary>
        /// Guid-labelled filter that has no sort switches, so this property can be filtered but not
        /// ordered.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Last correlation ID.")]
        [Alias("FilterBy_Guid_LastCorrelationId", "FilterBy_Guid_LastCorrelationId_IN")]
        public object[] LastCorrelationId;

        /// <summary>
        /// Text filter with ascending and descending sort switches, like the other String fields.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Categories.")]
        [Alias("FilterBy_String_Categories", "FilterBy_String_Categories_IN")]
        public object[] Categories;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Categories.")]
        public SwitchParameter SortBy_Categories_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Categories.")]
        public SwitchParameter SortBy_Categories_Descending;

        /// <summary>
        /// String date filter with a single alias, handled like CreateDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Item end date.")]
        [Alias("FilterBy_DateTime_ItemEndDate")]
        public string[] ItemEndDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ItemEndDate.")]
        public SwitchParameter SortBy_ItemEndDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ItemEndDate.")]
        public SwitchParameter SortBy_ItemEndDate_Descending;

        /// <summary>
        /// String date filter with a single alias, handled like CreateDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Item start date.")]
        [Alias("FilterBy_DateTime_ItemStartDate")]
        public string[] ItemStartDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ItemStartDate.")]
        public SwitchParameter SortBy_ItemStartDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ItemStartDate.")]
        public SwitchParameter SortBy_ItemStartDate_Descending;

        /// <summary>
        /// Text filter handled like ExportEmailAddress.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Export Library.")]
        [Alias("FilterBy_String_ExportLibrary", "FilterBy_String_ExportLibrary_IN")]
        public object[] ExportLibrary;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ExportLibrary.")]
        public SwitchParameter SortBy_ExportLibrary_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ExportLibrary.")]
        public SwitchParameter SortBy_ExportLibrary_Descending;

        /// <summary>
        /// Text filter handled like ExportEmailAddress.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Export Url.")]
        [Alias("FilterBy_String_ExportUrl", "FilterBy_String_ExportUrl_IN")]
        public object[] ExportUrl;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ExportUrl.")]
        public SwitchParameter SortBy_ExportUrl_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ExportUrl.")]
        public SwitchParameter SortBy_ExportUrl_Descending;

        /// <summary>
        /// Text filter handled like ExportEmailAddress.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Import Library.")]
        [Alias("FilterBy_String_ImportLibrary", "FilterBy_String_ImportLibrary_IN")]
        public object[] ImportLibrary;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ImportLibrary.")]
        public SwitchParameter SortBy_ImportLibrary_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ImportLibrary.")]
        public SwitchParameter SortBy_ImportLibrary_Descending;

        /// <summary>
        /// Text filter handled like ExportEmailAddress.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Import Url.")]
        [Alias("FilterBy_String_ImportUrl", "FilterBy_String_ImportUrl_IN")]
        public object[] ImportUrl;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ImportUrl.")]
        public SwitchParameter SortBy_ImportUrl_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ImportUrl.")]
        public SwitchParameter SortBy_ImportUrl_Descending;

        /// <summary>
        /// Text filter handled like ExportEmailAddress.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Token.")]
        [Alias("FilterBy_String_Token", "FilterBy_String_Token_IN")]
        public object[] Token;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Token.")]
        public SwitchParameter SortBy_Token_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Token.")]
        public SwitchParameter SortBy_Token_Descending;

        /// <summary>
        /// String date filter with a single alias, handled like CreateDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The mailbox synchronization date for Mspc.")]
        [Alias("FilterBy_DateTime_MspcSynchronizationDate")]
        public string[] MspcSynchronizationDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by MspcSynchronizationDate.")]
        public SwitchParameter SortBy_MspcSynchronizationDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by MspcSynchronizationDate.")]
        public SwitchParameter SortBy_MspcSynchronizationDate_Descending;

        /// <summary>
        /// Enum filter given as strings. InternalProcess labels these values with the
        /// assembly-qualified name of SubscriptionStatus. No sort switch exists for it.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Filter by SyncSubscriptionStatus.")]
        [Alias("FilterBy_SyncSubscriptionStatus")]
        public string[] SyncSubscriptionStatus;

        /// <summary>
        /// Enum filter handled like SyncSubscriptionStatus but labelled with UserStatus. No sort
        /// switch exists for it.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Filter by Status.")]
        [Alias("FilterBy_Status")]
        public string[] Status;

        /// <summary>
        /// The checks run in the fixed order of the if statements below, so filters and orders are
        /// collected in declaration order whatever order the caller typed them in. All filters and
        /// orders are collected before anything is sent.
        /// </summary>
        protected override void InternalProcess()
        {
            // Receives the filters for every bound filter parameter. It stays empty when none are
            // given, and the condition is then sent with no filters.
            List<SearchFilter> searchFilters = new List<SearchFilter>();
            // Receives the sort orders. It must end with zero or one entry for the request to go
            // out.
            List<SearchOrder> searchOrders = new List<SearchOrder>();
            // BoundParameters is keyed by the real parameter name even when an alias such as
            // FilterBy_Guid_Id_IN was used, so one check covers every spelling. Fields that were
            // not bound stay null and are never dereferenced.
            if (MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Elements may arrive wrapped in PSObject. BaseObject replaces each wrapper with
                // the value it holds, and raw values pass through unchanged. The field is
                // overwritten with the unwrapped array, so later code sees only plain values.
                Id = Id.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                // RetrieveFiltersForParameter returns a sequence, and AddRange keeps every filter
                // in it. The type text 'Guid' here matches the segment in the FilterBy_Guid_Id
                // alias.
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "Id", "Guid", "Id", Id));
            }

            if (MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
            {
                // Same unwrapping step as for Id, applied before the values are handed on.
                ConnectorId = ConnectorId.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "ConnectorId", "Guid", "ConnectorId", ConnectorId));
            }

            if (MyInvocation.BoundParameters.ContainsKey("CustomerEndUserId"))
            {
                CustomerEndUserId = CustomerEndUserId.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                // Uses the same argument pattern as Id: the property name appears twice, with the
                // Guid type text between them.
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "CustomerEndUserId", "Guid", "CustomerEndUserId", CustomerEndUserId));
            }

            if (MyInvocation.BoundParameters.ContainsKey("UserId"))
            {
                UserId = UserId.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "UserId", "Guid", "UserId", UserId));
            }

            // No unwrapping is needed because the field is string[]. Only a filter is built here,
            // and the sort is handled by the separate switches below.
            if (MyInvocation.BoundParameters.ContainsKey("CreateDate"))
            {
                // The value type is String while the type text is DateTime, so the date strings go
                // on unparsed.
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.String, "CreateDate", "DateTime", "CreateDate", CreateDate));
            }

            // Presence decides, not the switch's value, so the order is added whenever this switch
            // appears on the command line.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "CreateDate",
                    IsAscending = true
                });
            }

            // If both CreateDate switches are given, two orders are collected here, and the count
            // check after all parameters throws.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "CreateDate",
                    IsAscending = false
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
            {
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.String, "UpdateDate", "DateTime", "UpdateDate", UpdateDate));
            }

            // Any of the SortBy_ switches adds one entry in the same way.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "UpdateDate",
                    IsAscending = true
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "UpdateDate",
                    IsAscending = false
                });
            }

            // String-labelled filter: the values are unwrapped and then passed on with the
            // 'String' type text.
            if (MyInvocation.BoundParameters.ContainsKey("ExportEmailAddress"))
            {
                ExportEmailAddress = ExportEmailAddress.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "ExportEmailAddress", "String", "ExportEmailAddress", ExportEmailAddress));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ExportEmailAddress_Ascending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "ExportEmailAddress",
                    IsAscending = true
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ExportEmailAddress_Descending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "ExportEmailAddress",
                    IsAscending = false
                });
            }

            // Values are unwrapped only. Any encrypted text is compared as the caller supplied it.
            if (MyInvocation.BoundParameters.ContainsKey("ExportPasswordEncrypted"))
            {
                ExportPasswordEncrypted = ExportPasswordEncrypted.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "ExportPasswordEncrypted", "String", "ExportPasswordEncrypted", ExportPasswordEncrypted));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ExportPasswordEncrypted_Ascending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "ExportPasswordEncrypted",
                    IsAscending = true
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ExportPasswordEncrypted_Descending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "ExportPasswordEncrypted",
                    IsAscending = false
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey("ExportUserName"))
            {
                ExportUserName = ExportUserName.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "ExportUserName", "String", "ExportUserName", ExportUserName));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ExportUserName_Ascending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "ExportUserName",
                    IsAscending = true
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ExportUserName_Descending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "ExportUserName",
                    IsAscending = false
                });
            }

            // Handled like the other text filters. Each value is passed on unchanged after
            // unwrapping.
            if (MyInvocation.BoundParameters.ContainsKey("FolderFilter"))
            {
                FolderFilter = FolderFilter.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "FolderFilter", "String", "FolderFilter", FolderFilter));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_FolderFilter_Ascending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "FolderFilter",
                    IsAscending = true
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_FolderFilter_Descending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "FolderFilter",
                    IsAscending = false
                });
            }

            // Handled like the other text filters.
            if (MyInvocation.BoundParameters.ContainsKey("PublicFolderPath"))
            {
                PublicFolderPath = PublicFolderPath.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "PublicFolderPath", "String", "PublicFolderPath", PublicFolderPath));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_PublicFolderPath_Ascending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "PublicFolderPath",
                    IsAscending = true
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_PublicFolderPath_Descending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "PublicFolderPath",
                    IsAscending = false
                });
            }

            // Import-side counterpart of ExportEmailAddress, with an identical call pattern.
            if (MyInvocation.BoundParameters.ContainsKey("ImportEmailAddress"))
            {
                ImportEmailAddress = ImportEmailAddress.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "ImportEmailAddress", "String", "ImportEmailAddress", ImportEmailAddress));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ImportEmailAddress_Ascending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "ImportEmailAddress",
                    IsAscending = true
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ImportEmailAddress_Descending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "ImportEmailAddress",
                    IsAscending = false
                });
            }

            // Handled like ExportPasswordEncrypted.
            if (MyInvocation.BoundParameters.ContainsKey("ImportPasswordEncrypted"))
            {
                ImportPasswordEncrypted = ImportPasswordEncrypted.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "ImportPasswordEncrypted", "String", "ImportPasswordEncrypted", ImportPasswordEncrypted));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ImportPasswordEncrypted_Ascending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "ImportPasswordEncrypted",
                    IsAscending = true
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ImportPasswordEncrypted_Descending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "ImportPasswordEncrypted",
                    IsAscending = false
                });
            }

            // Handled like ExportUserName.
            if (MyInvocation.BoundParameters.ContainsKey("ImportUserName"))
            {
                ImportUserName = ImportUserName.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "ImportUserName", "String", "ImportUserName", ImportUserName));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ImportUserName_Ascending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "ImportUserName",
                    IsAscending = true
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ImportUserName_Descending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "ImportUserName",
                    IsAscending = false
                });
            }

            // Handled like the other text filters. No parsing of the option values takes place
            // here.
            if (MyInvocation.BoundParameters.ContainsKey("AdvancedOptions"))
            {
                AdvancedOptions = AdvancedOptions.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "AdvancedOptions", "String", "AdvancedOptions", AdvancedOptions));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_AdvancedOptions_Ascending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "AdvancedOptions",
                    IsAscending = true
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_AdvancedOptions_Descending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "AdvancedOptions",
                    IsAscending = false
                });
            }

            // Int64-labelled filter. The unwrapped objects are passed on without any numeric
            // conversion here.
            if (MyInvocation.BoundParameters.ContainsKey("LicensesUsed"))
            {
                LicensesUsed = LicensesUsed.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "LicensesUsed", "Int64", "LicensesUsed", LicensesUsed));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_LicensesUsed_Ascending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "LicensesUsed",
                    IsAscending = true
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_LicensesUsed_Descending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "LicensesUsed",
                    IsAscending = false
                });
            }

            // Handled like LicensesUsed.
            if (MyInvocation.BoundParameters.ContainsKey("LastLicensesUsed"))
            {
                LastLicensesUsed = LastLicensesUsed.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "LastLicensesUsed", "Int64", "LastLicensesUsed", LastLicensesUsed));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_LastLicensesUsed_Ascending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "LastLicensesUsed",
                    IsAscending = true
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_LastLicensesUsed_Descending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "LastLicensesUsed",
                    IsAscending = false
                });
            }

            // No sort switch follows for LastCorrelationId, so only a filter block appears.
            if (MyInvocation.BoundParameters.ContainsKey("LastCorrelationId"))
            {
                LastCorrelationId = LastCorrelationId.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "LastCorrelationId", "Guid", "LastCorrelationId", LastCorrelationId));
            }

            // Text filter followed by its pair of sort checks.
            if (MyInvocation.BoundParameters.ContainsKey("Categories"))
            {
                Categories = Categories.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "Categories", "String", "Categories", Categories));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Categories_Ascending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "Categories",
                    IsAscending = true
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Categories_Descending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "Categories",
                    IsAscending = false
                });
            }

            // String date filter, with no unwrapping, handled like CreateDate.
            if (MyInvocation.BoundParameters.ContainsKey("ItemEndDate"))
            {
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.String, "ItemEndDate", "DateTime", "ItemEndDate", ItemEndDate));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ItemEndDate_Ascending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "ItemEndDate",
                    IsAscending = true
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ItemEndDate_Descending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "ItemEndDate",
                    IsAscending = false
                });
            }

            // String date filter handled like ItemEndDate.
            if (MyInvocation.BoundParameters.ContainsKey("ItemStartDate"))
            {
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.String, "ItemStartDate", "DateTime", "ItemStartDate", ItemStartDate));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ItemStartDate_Ascending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "ItemStartDate",
                    IsAscending = true
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ItemStartDate_Descending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "ItemStartDate",
                    IsAscending = false
                });
            }

            // Text filter. The export and import library and URL blocks below all use the same
            // pattern.
            if (MyInvocation.BoundParameters.ContainsKey("ExportLibrary"))
            {
                ExportLibrary = ExportLibrary.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "ExportLibrary", "String", "ExportLibrary", ExportLibrary));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ExportLibrary_Ascending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "ExportLibrary",
                    IsAscending = true
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ExportLibrary_Descending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "ExportLibrary",
                    IsAscending = false
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey("ExportUrl"))
            {
                ExportUrl = ExportUrl.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "ExportUrl", "String", "ExportUrl", ExportUrl));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ExportUrl_Ascending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "ExportUrl",
                    IsAscending = true
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ExportUrl_Descending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "ExportUrl",
                    IsAscending = false
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey("ImportLibrary"))
            {
                ImportLibrary = ImportLibrary.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "ImportLibrary", "String", "ImportLibrary", ImportLibrary));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ImportLibrary_Ascending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "ImportLibrary",
                    IsAscending = true
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ImportLibrary_Descending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "ImportLibrary",
                    IsAscending = false
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey("ImportUrl"))
            {
                ImportUrl = ImportUrl.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "ImportUrl", "String", "ImportUrl", ImportUrl));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ImportUrl_Ascending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "ImportUrl",
                    IsAscending = true
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ImportUrl_Descending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "ImportUrl",
                    IsAscending = false
                });
            }

            // Text filter followed by its pair of sort checks.
            if (MyInvocation.BoundParameters.ContainsKey("Token"))
            {
                Token = Token.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "Token", "String", "Token", Token));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Token_Ascending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "Token",
                    IsAscending = true
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Token_Descending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "Token",
                    IsAscending = false
                });
            }

            // String date filter handled like CreateDate. It is the last property that has sort
            // switches.
            if (MyInvocation.BoundParameters.ContainsKey("MspcSynchronizationDate"))
            {
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.String, "MspcSynchronizationDate", "DateTime", "MspcSynchronizationDate", MspcSynchronizationDate));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_MspcSynchronizationDate_Ascending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "MspcSynchronizationDate",
                    IsAscending = true
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_MspcSynchronizationDate_Descending"))
            {
                searchOrders.Add(new SearchOrder
                {
                    PropertyName = "MspcSynchronizationDate",
                    IsAscending = false
                });
            }

            // The two enum filters use the WelsaDexEnum value type and have no sort switches.
            if (MyInvocation.BoundParameters.ContainsKey("SyncSubscriptionStatus"))
            {
                // The type text is a standard assembly-qualified name: the type, its assembly,
                // version, culture and public key token. Because it is a plain string, renaming
                // the enum or its assembly would leave this text out of step.
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.WelsaDexEnum, "SyncSubscriptionStatus", "MigrationProxy.WebApi.SubscriptionStatus, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "SyncSubscriptionStatus", SyncSubscriptionStatus));
            }

            if (MyInvocation.BoundParameters.ContainsKey("Status"))
            {
                // Same form as the SyncSubscriptionStatus call, but naming UserStatus.
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.WelsaDexEnum, "Status", "MigrationProxy.WebApi.UserStatus, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Status", Status));
            }

            // Checked only after every parameter is read, and before any request is built or sent.
            // Example: -SortBy_Token_Ascending together with -SortBy_ImportUrl_Descending gives
            // two orders and throws. With no switch, an empty order array is sent.
            if (searchOrders.Count > 1)
            {
                // A plain Exception carrying this message ends processing for this invocation.
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            // IsOrCondition is false, so the filters are combined as an AND condition rather than
            // an OR condition. Each extra filter parameter therefore narrows the result.
            SearchCondition searchCondition = new SearchCondition
            {
                IsOrCondition = false,
                SearchFilters = searchFilters.ToArray()
            };

            // Built once and reused for every page, and only Offset changes between requests.
            // EntityName is the simple class name of Mailbox. Ticket is the inherited base class
            // value.
            RetrieveRequest request = new RetrieveRequest
            {
                Ticket = Ticket,
                EntityName = typeof(Mailbox).Name,
                SearchOrders = searchOrders.ToArray(),
                SearchCondition = searchCondition,
                Count = PageSize,
                Offset = PageOffset
            };

            // The loop ends only through the breaks below. Each pass sends one request and writes
            // at most one page.
            while (true)
            {
                // The same request object goes out on each pass, together with
                // ShouldUnmaskProperties. The as cast yields null if a different response type
                // comes back, and the next line would then throw.
                RetrieveResponse response = ExecuteRequest(request, ShouldUnmaskProperties) as RetrieveResponse;

                // An empty page ends the loop. This also covers a previous page that was exactly
                // full. Example: 200 entities, PageSize 100, RetrieveAll: offsets 0 and 100 return
                // full pages, offset 200 returns none, and the loop stops here.
                if (!response.Entities.HasData())
                {
                    break;
                }

                // Entities are written one at a time, so downstream commands receive them page by
                // page rather than as one collection.
                foreach (Entity entity in response.Entities)
                {
                    WriteObject(entity);
                }

                // Without RetrieveAll the loop stops after the first non-empty page. With it, a
                // page shorter than PageSize is treated as the last one. Example: 250 entities,
                // PageSize 100: pages of 100, 100, then 50 at offset 200, and 100 > 50 stops the
                // loop without another request.
                if (!RetrieveAll || PageSize > response.Entities.Count())
                {
                    break;
                }

                // Advances by PageSize rather than by the number received. Only full pages reach
                // this line, so the two are equal here.
                request.Offset += PageSize;
            }
        }
    }
}
