/*
 * Builds and runs a paged retrieval of MailboxStat entities and writes each returned entity to the
 * PowerShell pipeline. The public fields are the cmdlet's parameters: each filterable property has
 * a value field, usually with FilterBy_ aliases, plus an ascending and a descending SortBy_
 * switch. InternalProcess turns every bound value field into search filters and every bound switch
 * into a sort order, and rejects more than one sort order. It then packs both into one
 * RetrieveRequest, which the paging loop reuses, moving only its Offset until a page comes back
 * short or empty, or after the first page when RetrieveAll is not set.
 */
using ObteNix;
using MigrationProxy.WebApi;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents a migration stat.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "MW_MailboxStat")]
    [Description("Represents a migration stat.")]
    public class GetMWMailboxStat : MWBaseCmdLet
    {
        /// <summary>
        /// Page size value, indicates the max amount of entities retrieved in one request.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
        public int PageSize = 100;

        /// <summary>
        /// Page offset value.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
        public int PageOffset = 0;

        /// <summary>
        /// Retrieve all results.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
        public SwitchParameter RetrieveAll = false;

        /// <summary>
        /// Whether passwords are unmasked.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
        public bool ShouldUnmaskProperties;

        /// <summary>
        /// Mailbox ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Mailbox ID.", DontShow = false)]
        [Alias(new string[] { "FilterBy_Guid_MailboxId", "FilterBy_Guid_MailboxId_IN" })]
        public object[] MailboxId;

        /// <summary>
        /// Create date.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        [Alias(new string[] { "FilterBy_DateTime_CreateDate" })]
        public string[] CreateDate;

        /// <summary>
        /// Sort by CreateDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.", DontShow = false)]
        public SwitchParameter SortBy_CreateDate_Ascending;

        /// <summary>
        /// Sort by CreateDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.", DontShow = false)]
        public SwitchParameter SortBy_CreateDate_Descending;

        /// <summary>
        /// Update date.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
        [Alias(new string[] { "FilterBy_DateTime_UpdateDate" })]
        public string[] UpdateDate;

        /// <summary>
        /// Sort by UpdateDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.", DontShow = false)]
        public SwitchParameter SortBy_UpdateDate_Ascending;

        /// <summary>
        /// Sort by UpdateDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.", DontShow = false)]
        public SwitchParameter SortBy_UpdateDate_Descending;

        /// <summary>
        /// Last start date.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Last start date.", DontShow = false)]
        [Alias(new string[] { "FilterBy_DateTime_LastStartDate" })]
        public string[] LastStartDate;

        /// <summary>
        /// Sort by LastStartDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by LastStartDate.", DontShow = false)]
        public SwitchParameter SortBy_LastStartDate_Ascending;

        /// <summary>
        /// Sort by LastStartDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by LastStartDate.", DontShow = false)]
        public SwitchParameter SortBy_LastStartDate_Descending;

        /// <summary>
        /// Last complete date.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Last complete date.", DontShow = false)]
        [Alias(new string[] { "FilterBy_DateTime_LastCompleteDate" })]
        public string[] LastCompleteDate;

        /// <summary>
        /// Sort by LastCompleteDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by LastCompleteDate.", DontShow = false)]
        public SwitchParameter SortBy_LastCompleteDate_Ascending;

        /// <summary>
        /// Sort by LastCompleteDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by LastCompleteDate.", DontShow = false)]
        public SwitchParameter SortBy_LastCompleteDate_Descending;

        /// <summary>
        /// Last assessment complete date.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Last assessment complete date.", DontShow = false)]
        [Alias(new string[] { "FilterBy_DateTime_LastAssessmentCompleteDate" })]
        public string[] LastAssessmentCompleteDate;

        /// <summary>
        /// Sort by LastAssessmentCompleteDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by LastAssessmentCompleteDate.", DontShow = false)]
        public SwitchParameter SortBy_LastAssessmentCompleteDate_Ascending;

        /// <summary>
        /// Sort by LastAssessmentCompleteDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by LastAssessmentCompleteDate.", DontShow = false)]
        public SwitchParameter SortBy_LastAssessmentCompleteDate_Descending;

        /// <summary>
        /// Currently exported folder name.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Currently exported folder name.", DontShow = false)]
        [Alias(new string[] { "FilterBy_String_CurrentlyExportedFolderName", "FilterBy_String_CurrentlyExportedFolderName_IN" })]
        public object[] CurrentlyExportedFolderName;

        /// <summary>
        /// Sort by CurrentlyExportedFolderName.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CurrentlyExportedFolderName.", DontShow = false)]
        public SwitchParameter SortBy_CurrentlyExportedFolderName_Ascending;

        /// <summary>
        /// Sort by CurrentlyExportedFolderName.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CurrentlyExportedFolderName.", DontShow = false)]
        public SwitchParameter SortBy_CurrentlyExportedFolderName_Descending;

        /// <summary>
        /// Currently imported folder name.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Currently imported folder name.", DontShow = false)]
        [Alias(new string[] { "FilterBy_String_CurrentlyImportedFolderName", "FilterBy_String_CurrentlyImportedFolderName_IN" })]
        public object[] CurrentlyImportedFolderName;

        /// <summary>
        /// Sort by CurrentlyImportedFolderName.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CurrentlyImportedFolderName.", DontShow = false)]
        public SwitchParameter SortBy_CurrentlyImportedFolderName_Ascending;

        /// <summary>
        /// Sort by CurrentlyImportedFolderName.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CurrentlyImportedFolderName.", DontShow = false)]
        public SwitchParameter SortBy_CurrentlyImportedFolderName_Descending;

        /// <summary>
        /// Remaining transfer size.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Remaining transfer size.", DontShow = false)]
        [Alias(new string[] { "FilterBy_Int64_RemainingTransferSize", "FilterBy_Int64_RemainingTransferSize_IN" })]
        public object[] RemainingTransferSize;

        /// <summary>
        /// Sort by RemainingTransferSize.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by RemainingTransferSize.", DontShow = false)]
        public SwitchParameter SortBy_RemainingTransferSize_Ascending;

        /// <summary>
        /// Sort by RemainingTransferSize.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by RemainingTransferSize.", DontShow = false)]
        public SwitchParameter SortBy_RemainingTransferSize_Descending;

        /// <summary>
        /// The size of the items at the destination that were previously imported successfully and contain MW watermark IDs preventing duplication.
        /// This value is primary used after statistics reset or after switching to a new connector for the same migration.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The size of the items at the destination that were previously imported successfully and contain MW watermark IDs preventing duplication.\n            This value is primary used after statistics reset or after switching to a new connector for the same migration.", DontShow = false)]
        [Alias(new string[] { "FilterBy_Int64_DestinationImportSuccessSize", "FilterBy_Int64_DestinationImportSuccessSize_IN" })]
        public object[] DestinationImportSuccessSize;

        /// <summary>
        /// Sort by DestinationImportSuccessSize.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by DestinationImportSuccessSize.", DontShow = false)]
        public SwitchParameter SortBy_DestinationImportSuccessSize_Ascending;

        /// <summary>
        /// Sort by DestinationImportSuccessSize.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by DestinationImportSuccessSize.", DontShow = false)]
        public SwitchParameter SortBy_DestinationImportSuccessSize_Descending;

        /// <summary>
        /// The destination import success count.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The destination import success count.", DontShow = false)]
        [Alias(new string[] { "FilterBy_Int64_DestinationImportSuccessCount", "FilterBy_Int64_DestinationImportSuccessCount_IN" })]
        public object[] DestinationImportSuccessCount;

        /// <summary>
        /// Sort by DestinationImportSuccessCount.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by DestinationImportSuccessCount.", DontShow = false)]
        public SwitchParameter SortBy_DestinationImportSuccessCount_Ascending;

        /// <summary>
        /// Sort by DestinationImportSuccessCount.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by DestinationImportSuccessCount.", DontShow = false)]
        public SwitchParameter SortBy_DestinationImportSuccessCount_Descending;

        /// <summary>
        /// Export duration.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Export duration.", DontShow = false)]
        [Alias(new string[] { "FilterBy_Int64_ExportDuration", "FilterBy_Int64_ExportDuration_IN" })]
        public object[] ExportDuration;

        /// <summary>
        /// Sort by ExportDuration.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ExportDuration.", DontShow = false)]
        public SwitchParameter SortBy_ExportDuration_Ascending;

        /// <summary>
        /// Sort by ExportDuration.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ExportDuration.", DontShow = false)]
        public SwitchParameter SortBy_ExportDuration_Descending;

        /// <summary>
        /// Wait export duration.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Wait export duration.", DontShow = false)]
        [Alias(new string[] { "FilterBy_Int64_WaitExportDuration", "FilterBy_Int64_WaitExportDuration_IN" })]
        public object[] WaitExportDuration;

        /// <summary>
        /// Sort by WaitExportDuration.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by WaitExportDuration.", DontShow = false)]
        public SwitchParameter SortBy_WaitExportDuration_Ascending;

        /// <summary>
        /// Sort by WaitExportDuration.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by WaitExportDuration.", DontShow = false)]
        public SwitchParameter SortBy_WaitExportDuration_Descending;

        /// <summary>
        /// Import duration.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Import duration.", DontShow = false)]
        [Alias(new string[] { "FilterBy_Int64_ImportDuration", "FilterBy_Int64_ImportDuration_IN" })]
        public object[] ImportDuration;

        /// <summary>
        /// Sort by ImportDuration.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ImportDuration.", DontShow = false)]
        public SwitchParameter SortBy_ImportDuration_Ascending;

        /// <summary>
        /// Sort by ImportDuration.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ImportDuration.", DontShow = false)]
        public SwitchParameter SortBy_ImportDuration_Descending;

        /// <summary>
        /// Wait import duration.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Wait import duration.", DontShow = false)]
        [Alias(new string[] { "FilterBy_Int64_WaitImportDuration", "FilterBy_Int64_WaitImportDuration_IN" })]
        public object[] WaitImportDuration;

        /// <summary>
        /// Sort by WaitImportDuration.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by WaitImportDuration.", DontShow = false)]
        public SwitchParameter SortBy_WaitImportDuration_Ascending;

        /// <summary>
        /// Sort by WaitImportDuration.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by WaitImportDuration.", DontShow = false)]
        public SwitchParameter SortBy_WaitImportDuration_Descending;

        /// <summary>
        /// Mailbox size.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Mailbox size.", DontShow = false)]
        [Alias(new string[] { "FilterBy_Int64_MailboxSize", "FilterBy_Int64_MailboxSize_IN" })]
        public object[] MailboxSize;

        /// <summary>
        /// Sort by MailboxSize.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by MailboxSize.", DontShow = false)]
        public SwitchParameter SortBy_MailboxSize_Ascending;

        /// <summary>
        /// Sort by MailboxSize.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by MailboxSize.", DontShow = false)]
        public SwitchParameter SortBy_MailboxSize_Descending;

        /// <summary>
        /// Works in three phases. It scans the bound parameters in a fixed order, filling the
        /// filter and order lists. It checks that at most one sort order was requested. It then
        /// sends one or more requests through the inherited ExecuteRequest and streams the results.
        /// Every parameter is optional, so a call with no parameters sends an empty filter list and
        /// no sort order and returns the first PageSize entities from offset PageOffset. Adding a
        /// new property means adding its fields and a matching pair of blocks here, and giving its
        /// sort switches distinct property names.
        /// </summary>
        protected override void InternalProcess()
        {
            // Collects the filters from every bound value parameter. They are appended in the
            // order the blocks below run, and all of them end up in one AND condition, so each
            // extra parameter can only narrow the result.
            List<SearchFilter> filters = new List<SearchFilter>();
            // Collects sort orders from the SortBy_ switches. Any number can be added here, but
            // the check after the scan throws as soon as it holds more than one entry, so a
            // successful request carries zero or one order.
            List<SearchOrder> orders = new List<SearchOrder>();

            // BoundParameters is tested rather than comparing the field with null, so only
            // parameters the caller actually supplied produce filters; fields left at their
            // defaults are ignored. A parameter supplied through one of its aliases is still
            // recorded under the field name, so this check also catches FilterBy_Guid_MailboxId
            // and FilterBy_Guid_MailboxId_IN.
            if (MyInvocation.BoundParameters.ContainsKey("MailboxId"))
            {
                // Unwrap any PSObject entries to avoid complex objects being submitted to the web request
                MailboxId = MailboxId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // The field was overwritten just above, so the helper receives the unwrapped
                // values. AddRange appends whatever filters the helper builds for this parameter
                // without discarding those from parameters already handled.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "MailboxId", "Guid", "MailboxId", MailboxId));
            }
            // The date parameters are declared as string arrays, so PowerShell has already
            // converted the arguments to strings during binding. That is why no PSObject
            // unwrapping step is needed before the field is handed to the helper.
            if (MyInvocation.BoundParameters.ContainsKey("CreateDate"))
            {
                // The DateTime value type is passed with the raw strings, so any parsing of the
                // date text is left to RetrieveFiltersForParameter and whatever sits behind the
                // request.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "CreateDate", "DateTime", "CreateDate", CreateDate));
            }
            // A switch counts as bound even when written as -SortBy_CreateDate_Ascending:$false,
            // so that form still adds an ascending order here. Only leaving the switch out avoids
            // adding it.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending"))
            {
                // Sort orders name the entity property as a plain string. A misspelt name here is
                // not caught at compile time.
                orders.Add(new SearchOrder() { PropertyName = "CreateDate", IsAscending = true });
            }
            // Passing both the ascending and the descending switch for CreateDate adds two orders.
            // The count check after the scan then throws, so the two directions cannot cancel each
            // other out.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "CreateDate", IsAscending = false });
            }
            // Same pattern as CreateDate. It adds filters only when UpdateDate was supplied, under
            // its own name or its FilterBy_DateTime_UpdateDate alias.
            if (MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "UpdateDate", "DateTime", "UpdateDate", UpdateDate));
            }
            // Each switch pair is tested independently of every other pair. Any switch from a
            // different property also counts toward the single-order limit.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "UpdateDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "UpdateDate", IsAscending = false });
            }
            // LastStartDate follows the date pattern: string values go straight to the helper with
            // the DateTime value type.
            if (MyInvocation.BoundParameters.ContainsKey("LastStartDate"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "LastStartDate", "DateTime", "LastStartDate", LastStartDate));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_LastStartDate_Ascending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "LastStartDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_LastStartDate_Descending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "LastStartDate", IsAscending = false });
            }
            // LastCompleteDate is handled exactly like the other date parameters. Its filters are
            // appended after those of LastStartDate.
            if (MyInvocation.BoundParameters.ContainsKey("LastCompleteDate"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "LastCompleteDate", "DateTime", "LastCompleteDate", LastCompleteDate));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_LastCompleteDate_Ascending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "LastCompleteDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_LastCompleteDate_Descending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "LastCompleteDate", IsAscending = false });
            }
            // LastAssessmentCompleteDate is the last of the string-array date parameters. Every
            // parameter from here on is declared as object[] and is unwrapped before use.
            if (MyInvocation.BoundParameters.ContainsKey("LastAssessmentCompleteDate"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "LastAssessmentCompleteDate", "DateTime", "LastAssessmentCompleteDate", LastAssessmentCompleteDate));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_LastAssessmentCompleteDate_Ascending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "LastAssessmentCompleteDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_LastAssessmentCompleteDate_Descending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "LastAssessmentCompleteDate", IsAscending = false });
            }
            // The folder-name parameters are object[] rather than string[], so the binder does not
            // convert their elements. Values can arrive wrapped and must be unwrapped before they
            // reach the request.
            if (MyInvocation.BoundParameters.ContainsKey("CurrentlyExportedFolderName"))
            {
                // Unwrap any PSObject entries to avoid complex objects being submitted to the web request
                CurrentlyExportedFolderName = CurrentlyExportedFolderName.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // The unwrapped folder-name values are appended as filters on
                // CurrentlyExportedFolderName, with "String" passed as the type name.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "CurrentlyExportedFolderName", "String", "CurrentlyExportedFolderName", CurrentlyExportedFolderName));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CurrentlyExportedFolderName_Ascending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "CurrentlyExportedFolderName", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CurrentlyExportedFolderName_Descending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "CurrentlyExportedFolderName", IsAscending = false });
            }
            // Mirrors the exported-folder block for CurrentlyImportedFolderName: the elements are
            // unwrapped, the field is replaced, and the filters are appended.
            if (MyInvocation.BoundParameters.ContainsKey("CurrentlyImportedFolderName"))
            {
                // Unwrap any PSObject entries to avoid complex objects being submitted to the web request
                CurrentlyImportedFolderName = CurrentlyImportedFolderName.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "CurrentlyImportedFolderName", "String", "CurrentlyImportedFolderName", CurrentlyImportedFolderName));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CurrentlyImportedFolderName_Ascending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "CurrentlyImportedFolderName", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CurrentlyImportedFolderName_Descending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "CurrentlyImportedFolderName", IsAscending = false });
            }
            // The size and duration parameters take object[] so a caller can pass one number or
            // several numbers, for example -MailboxSize 1024,2048. Each element is unwrapped the
            // same way before the filters are built.
            if (MyInvocation.BoundParameters.ContainsKey("RemainingTransferSize"))
            {
                // Unwrap any PSObject entries to avoid complex objects being submitted to the web request
                RemainingTransferSize = RemainingTransferSize.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // RemainingTransferSize values are appended as filters with "Int64" as the type
                // name. Any conversion of the unwrapped numbers happens inside the helper.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "RemainingTransferSize", "Int64", "RemainingTransferSize", RemainingTransferSize));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_RemainingTransferSize_Ascending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "RemainingTransferSize", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_RemainingTransferSize_Descending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "RemainingTransferSize", IsAscending = false });
            }
            // The unwrapping lambda leaves non-PSObject elements, including null entries, as they
            // are. Only wrapped values are replaced by their BaseObject.
            if (MyInvocation.BoundParameters.ContainsKey("DestinationImportSuccessSize"))
            {
                // Unwrap any PSObject entries to avoid complex objects being submitted to the web request
                DestinationImportSuccessSize = DestinationImportSuccessSize.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "DestinationImportSuccessSize", "Int64", "DestinationImportSuccessSize", DestinationImportSuccessSize));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_DestinationImportSuccessSize_Ascending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "DestinationImportSuccessSize", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_DestinationImportSuccessSize_Descending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "DestinationImportSuccessSize", IsAscending = false });
            }
            // Same unwrap-then-filter sequence as the other Int64 parameters, here applied to
            // DestinationImportSuccessCount.
            if (MyInvocation.BoundParameters.ContainsKey("DestinationImportSuccessCount"))
            {
                // Unwrap any PSObject entries to avoid complex objects being submitted to the web request
                DestinationImportSuccessCount = DestinationImportSuccessCount.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "DestinationImportSuccessCount", "Int64", "DestinationImportSuccessCount", DestinationImportSuccessCount));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_DestinationImportSuccessCount_Ascending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "DestinationImportSuccessCount", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_DestinationImportSuccessCount_Descending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "DestinationImportSuccessCount", IsAscending = false });
            }
            // ExportDuration, WaitExportDuration, ImportDuration and WaitImportDuration repeat the
            // Int64 pattern. Their filters are appended in that order.
            if (MyInvocation.BoundParameters.ContainsKey("ExportDuration"))
            {
                // Unwrap any PSObject entries to avoid complex objects being submitted to the web request
                ExportDuration = ExportDuration.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "ExportDuration", "Int64", "ExportDuration", ExportDuration));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ExportDuration_Ascending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "ExportDuration", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ExportDuration_Descending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "ExportDuration", IsAscending = false });
            }
            // Handles WaitExportDuration the same way as ExportDuration. Its sort switches below
            // add orders on the WaitExportDuration property.
            if (MyInvocation.BoundParameters.ContainsKey("WaitExportDuration"))
            {
                // Unwrap any PSObject entries to avoid complex objects being submitted to the web request
                WaitExportDuration = WaitExportDuration.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "WaitExportDuration", "Int64", "WaitExportDuration", WaitExportDuration));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_WaitExportDuration_Ascending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "WaitExportDuration", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_WaitExportDuration_Descending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "WaitExportDuration", IsAscending = false });
            }
            // Handles ImportDuration the same way as the other duration parameters.
            if (MyInvocation.BoundParameters.ContainsKey("ImportDuration"))
            {
                // Unwrap any PSObject entries to avoid complex objects being submitted to the web request
                ImportDuration = ImportDuration.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "ImportDuration", "Int64", "ImportDuration", ImportDuration));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ImportDuration_Ascending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "ImportDuration", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ImportDuration_Descending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "ImportDuration", IsAscending = false });
            }
            // Handles WaitImportDuration the same way as the other duration parameters.
            if (MyInvocation.BoundParameters.ContainsKey("WaitImportDuration"))
            {
                // Unwrap any PSObject entries to avoid complex objects being submitted to the web request
                WaitImportDuration = WaitImportDuration.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "WaitImportDuration", "Int64", "WaitImportDuration", WaitImportDuration));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_WaitImportDuration_Ascending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "WaitImportDuration", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_WaitImportDuration_Descending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "WaitImportDuration", IsAscending = false });
            }
            // MailboxSize is the last parameter scanned, so its filters come last in the AND
            // condition and its sort switches are the last ones that can push the order count
            // above one.
            if (MyInvocation.BoundParameters.ContainsKey("MailboxSize"))
            {
                // Unwrap any PSObject entries to avoid complex objects being submitted to the web request
                MailboxSize = MailboxSize.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "MailboxSize", "Int64", "MailboxSize", MailboxSize));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_MailboxSize_Ascending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "MailboxSize", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_MailboxSize_Descending"))
            {
                orders.Add(new SearchOrder() { PropertyName = "MailboxSize", IsAscending = false });
            }

            // Runs only after every parameter has been scanned, and before any request is built or
            // sent. For example, -SortBy_CreateDate_Ascending together with
            // -SortBy_MailboxSize_Descending leaves two entries in orders. The cmdlet then throws
            // without contacting the service and writes no output.
            if (orders.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            // One condition holds every filter. With no filter parameters bound, the array is
            // empty and the request carries no filters.
            SearchCondition condition = new SearchCondition();
            // False makes the filters combine as AND. For example, -MailboxSize 1024 together with
            // -CreateDate values asks for entities matching both, not either.
            condition.IsOrCondition = false;
            condition.SearchFilters = filters.ToArray();

            // Built once and reused for every page. Only Offset changes between iterations, so
            // filters, orders and page size stay the same across all pages.
            RetrieveRequest request = new RetrieveRequest();
            request.Ticket = Ticket;
            // The entity name is taken from the MailboxStat type's own name at run time, so it
            // follows that class name rather than a separate string literal.
            request.EntityName = typeof(MailboxStat).Name;
            request.SearchOrders = orders.ToArray();
            request.SearchCondition = condition;
            // PageSize is sent as the page length and is also the step by which Offset advances
            // and the threshold that detects the last page. All three uses must agree.
            request.Count = PageSize;
            // The first page starts at PageOffset. For example, -PageOffset 200 -PageSize 100 asks
            // for entities 200 to 299 first.
            request.Offset = PageOffset;

            // Ends only through one of the two breaks: an empty page, or the stop condition after
            // a page has been written.
            while (true)
            {
                // Each pass sends the shared request with its current Offset.
                // ShouldUnmaskProperties is forwarded with every call, so all pages are fetched
                // with the same setting.
                RetrieveResponse response = ExecuteRequest(request, ShouldUnmaskProperties) as RetrieveResponse;
                
                // Stops before writing anything when a page has no entities. This ends the loop
                // when the total is an exact multiple of PageSize: with 200 matches and PageSize
                // 100, the third request returns nothing and ends here.
                if (!response.Entities.HasData())
                {
                    break;
                }

                // Each page's entities go to the pipeline as soon as that page arrives, so
                // downstream commands start receiving objects before later pages are requested.
                foreach (Entity entity in response.Entities)
                {
                    // Entities are written one at a time, not as a single collection, so the
                    // pipeline receives one object per stat.
                    WriteObject(entity);
                }

                // Without RetrieveAll, only one page is returned. With it, a page shorter than
                // PageSize marks the end. For example, with 237 matches and PageSize 100, pages of
                // 100 and 100 continue the loop, and the third page of 37 satisfies 100 > 37 and
                // stops it after being written.
                if ((RetrieveAll == false) || PageSize > response.Entities.Count())
                {
                    break;
                }
                // Moves to the next page by exactly one page length. From PageOffset 0 with
                // PageSize 100, successive requests use offsets 0, 100 and 200.
                request.Offset += PageSize;
            }
        }
    }
}
