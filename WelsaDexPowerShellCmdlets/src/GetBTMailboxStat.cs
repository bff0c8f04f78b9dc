/*
 * Implements a PowerShell Get cmdlet that reads mailbox statistic records by building one
 * RetrieveRequest from whichever optional filter and sort parameters the caller bound.
 * InternalProcess checks the bound parameters in a fixed order. Each bound filter parameter adds
 * filters through RetrieveFiltersForParameter, and each bound SortBy_ switch adds one Order; more
 * than one order is rejected before any request is made. The finished request carries the paging
 * values, every filter in one non-OR condition, any joins built from joinFiltersByNames with help
 * from the alias dictionary, and the order. It is then passed to RetrieveEntities with a converter
 * that wraps each MailboxStat in a MailboxStatDTO.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using WelsaDex.PowerShell.DTOs;
using ObteNix;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShell.DTOs.BT;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// The verb VerbsCommon.Get and the noun give the command name Get-BT_MailboxStat. The class
    /// derives from BTBaseCmdLet, and all of its work happens in the InternalProcess override
    /// below.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BT_MailboxStat")]
    [Description("Represents a mailbox stat.")]
    public class GetBTMailboxStat : BTBaseCmdLet
    {
        
        #region Cmdlet Parameters

        /// <summary>
        /// Sent as the request's Count and passed again as a separate argument to RetrieveEntities,
        /// so both the first request and the retrieval call see the same page size. Defaults to 100
        /// when the caller leaves it unbound.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
        public int PageSize = 100;

        /// <summary>
        /// Copied into the request's Offset. The default of 0 starts retrieval at the first record.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
        public int PageOffset = 0;

        /// <summary>
        /// Converted to bool and handed to RetrieveEntities next to PageSize. This cmdlet does not
        /// otherwise read it, so paging across several requests is decided inside that call.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
        public SwitchParameter RetrieveAll = false;

        /// <summary>
        /// Forwarded unchanged as the last argument of RetrieveEntities. This cmdlet does nothing
        /// else with it.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
        public bool ShouldUnmaskProperties = false;

        /// <summary>
        /// Both alias names bind to this one field, and PowerShell records the value in
        /// BoundParameters under the name "Id" whichever alias was used. That is why
        /// InternalProcess can test for "Id" alone. The field is typed object[] so that it can hold
        /// one value or several.
        /// </summary>
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public object[] Id;

        /// <summary>
        /// A single string, unlike the array parameters. InternalProcess wraps it in a one-element
        /// array and sends it with the String value type, even though the property type passed is
        /// "Boolean".
        /// </summary>
        [Alias("FilterBy_Boolean_IsDeleted")]
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public string IsDeleted;

        /// <summary>
        /// Date filters arrive as strings and are passed on as they are with the DateTime value
        /// type. Because they are typed as strings, there is no PSObject unwrapping step for them
        /// as there is for the object[] parameters.
        /// </summary>
        [Alias("FilterBy_DateTime_CreateDate")]
        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        public string[] CreateDate;

        /// <summary>
        /// Each SortBy_ switch adds one Order when it is bound. Binding any two of them, including
        /// the Ascending and Descending switch for the same property, makes InternalProcess throw
        /// before a request is sent.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.", DontShow = false)]
        public SwitchParameter SortBy_CreateDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.", DontShow = false)]
        public SwitchParameter SortBy_CreateDate_Descending;

        [Alias("FilterBy_DateTime_UpdateDate")]
        [Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
        public string[] UpdateDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.", DontShow = false)]
        public SwitchParameter SortBy_UpdateDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.", DontShow = false)]
        public SwitchParameter SortBy_UpdateDate_Descending;

        /// <summary>
        /// A Guid filter that follows the same path as Id: its elements are unwrapped from PSObject
        /// and then sent with the Object value type and the "Guid" property type.
        /// </summary>
        [Alias("FilterBy_Guid_MailboxId", "FilterBy_Guid_MailboxId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Mailbox ID.", DontShow = false)]
        public object[] MailboxId;

        /// <summary>
        /// A string property that is still typed object[] and sent with the Object value type. So,
        /// unlike IsDeleted, its elements go through PSObject unwrapping and several values can be
        /// given.
        /// </summary>
        [Alias("FilterBy_String_CurrentlyImportedFolderName", "FilterBy_String_CurrentlyImportedFolderName_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Currently imported folder name.", DontShow = false)]
        public object[] CurrentlyImportedFolderName;

        [Parameter(Mandatory = false, HelpMessage = "Sort by CurrentlyImportedFolderName.", DontShow = false)]
        public SwitchParameter SortBy_CurrentlyImportedFolderName_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by CurrentlyImportedFolderName.", DontShow = false)]
        public SwitchParameter SortBy_CurrentlyImportedFolderName_Descending;

        [Alias("FilterBy_String_CurrentlyExportedFolderName", "FilterBy_String_CurrentlyExportedFolderName_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Currently exported folder name.", DontShow = false)]
        public object[] CurrentlyExportedFolderName;

        [Parameter(Mandatory = false, HelpMessage = "Sort by CurrentlyExportedFolderName.", DontShow = false)]
        public SwitchParameter SortBy_CurrentlyExportedFolderName_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by CurrentlyExportedFolderName.", DontShow = false)]
        public SwitchParameter SortBy_CurrentlyExportedFolderName_Descending;

        /// <summary>
        /// The DateTime filters LastStartDate, LastCompleteDate and LastAssessmentCompleteDate all
        /// take string arrays, the same way CreateDate does.
        /// </summary>
        [Alias("FilterBy_DateTime_LastStartDate")]
        [Parameter(Mandatory = false, HelpMessage = "Last start date.", DontShow = false)]
        public string[] LastStartDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by LastStartDate.", DontShow = false)]
        public SwitchParameter SortBy_LastStartDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by LastStartDate.", DontShow = false)]
        public SwitchParameter SortBy_LastStartDate_Descending;

        [Alias("FilterBy_DateTime_LastCompleteDate")]
        [Parameter(Mandatory = false, HelpMessage = "Last complete date.", DontShow = false)]
        public string[] LastCompleteDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by LastCompleteDate.", DontShow = false)]
        public SwitchParameter SortBy_LastCompleteDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by LastCompleteDate.", DontShow = false)]
        public SwitchParameter SortBy_LastCompleteDate_Descending;

        [Alias("FilterBy_DateTime_LastAssessmentCompleteDate")]
        [Parameter(Mandatory = false, HelpMessage = "Last assessment complete date.", DontShow = false)]
        public string[] LastAssessmentCompleteDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by LastAssessmentCompleteDate.", DontShow = false)]
        public SwitchParameter SortBy_LastAssessmentCompleteDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by LastAssessmentCompleteDate.", DontShow = false)]
        public SwitchParameter SortBy_LastAssessmentCompleteDate_Descending;

        /// <summary>
        /// From here to MailboxSize, every filter carries the "Int64" property type. Each one is an
        /// object[] that is unwrapped from PSObject and sent with the Object value type, and each
        /// has its own pair of sort switches.
        /// </summary>
        [Alias("FilterBy_Int64_RemainingTransferSize", "FilterBy_Int64_RemainingTransferSize_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Remaining transfer size.", DontShow = false)]
        public object[] RemainingTransferSize;

        [Parameter(Mandatory = false, HelpMessage = "Sort by RemainingTransferSize.", DontShow = false)]
        public SwitchParameter SortBy_RemainingTransferSize_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by RemainingTransferSize.", DontShow = false)]
        public SwitchParameter SortBy_RemainingTransferSize_Descending;

        [Alias("FilterBy_Int64_DestinationImportSuccessSize", "FilterBy_Int64_DestinationImportSuccessSize_IN")]
        [Parameter(Mandatory = false, HelpMessage = "The size of the items at the destination that were previously imported successfully and contain MW watermark IDs preventing duplication.\n            This value is primary used after statistics reset or after switching to a new connector for the same migration.", DontShow = false)]
        public object[] DestinationImportSuccessSize;

        [Parameter(Mandatory = false, HelpMessage = "Sort by DestinationImportSuccessSize.", DontShow = false)]
        public SwitchParameter SortBy_DestinationImportSuccessSize_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by DestinationImportSuccessSize.", DontShow = false)]
        public SwitchParameter SortBy_DestinationImportSuccessSize_Descending;

        [Alias("FilterBy_Int64_DestinationImportSuccessCount", "FilterBy_Int64_DestinationImportSuccessCount_IN")]
        [Parameter(Mandatory = false, HelpMessage = "The destination import success count.", DontShow = false)]
        public object[] DestinationImportSuccessCount;

        [Parameter(Mandatory = false, HelpMessage = "Sort by DestinationImportSuccessCount.", DontShow = false)]
        public SwitchParameter SortBy_DestinationImportSuccessCount_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by DestinationImportSuccessCount.", DontShow = false)]
        public SwitchParameter SortBy_DestinationImportSuccessCount_Descending;

        [Alias("FilterBy_Int64_ExportDuration", "FilterBy_Int64_ExportDuration_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Export duration.", DontShow = false)]
        public object[] ExportDuration;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ExportDuration.", DontShow = false)]
        public SwitchParameter SortBy_ExportDuration_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ExportDuration.", DontShow = false)]
        public SwitchParameter SortBy_ExportDuration_Descending;

        [Alias("FilterBy_Int64_WaitExportDuration", "FilterBy_Int64_WaitExportDuration_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Wait export duration.", DontShow = false)]
        public object[] WaitExportDuration;

        [Parameter(Mandatory = false, HelpMessage = "Sort by WaitExportDuration.", DontShow = false)]
        public SwitchParameter SortBy_WaitExportDuration_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by WaitExportDuration.", DontShow = false)]
        public SwitchParameter SortBy_WaitExportDuration_Descending;

        [Alias("FilterBy_Int64_ImportDuration", "FilterBy_Int64_ImportDuration_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Import duration.", DontShow = false)]
        public object[] ImportDuration;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ImportDuration.", DontShow = false)]
        public SwitchParameter SortBy_ImportDuration_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ImportDuration.", DontShow = false)]
        public SwitchParameter SortBy_ImportDuration_Descending;

        [Alias("FilterBy_Int64_WaitImportDuration", "FilterBy_Int64_WaitImportDuration_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Wait import duration.", DontShow = false)]
        public object[] WaitImportDuration;

        [Parameter(Mandatory = false, HelpMessage = "Sort by WaitImportDuration.", DontShow = false)]
        public SwitchParameter SortBy_WaitImportDuration_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by WaitImportDuration.", DontShow = false)]
        public SwitchParameter SortBy_WaitImportDuration_Descending;

        /// <summary>
        /// The last filter and sort group that InternalProcess checks. Its two switches are the
        /// last possible source of an Order.
        /// </summary>
        [Alias("FilterBy_Int64_MailboxSize", "FilterBy_Int64_MailboxSize_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Mailbox size.", DontShow = false)]
        public object[] MailboxSize;

        [Parameter(Mandatory = false, HelpMessage = "Sort by MailboxSize.", DontShow = false)]
        public SwitchParameter SortBy_MailboxSize_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by MailboxSize.", DontShow = false)]
        public SwitchParameter SortBy_MailboxSize_Descending;
        #endregion

        /// <summary>
        /// Turns the bound parameters into filters and orders, checks that there is at most one
        /// order, builds the request with its paging values and joins, and hands it to
        /// RetrieveEntities. Every branch tests MyInvocation.BoundParameters. A parameter that was
        /// never passed is skipped, even if its field holds a default value.
        /// </summary>
        protected override void InternalProcess()
        {
            // Collects filters from every bound filter parameter. They all end up in one Condition
            // on the request.
            List<Filter> filters = new List<Filter>();
            // At most one entry may remain here by the time the request is built; the check after
            // the last sort switch enforces this.
            List<Order> orders = new List<Order>();
            List<Join> joins = new List<Join>();
            // Keyed by a pair of strings, where Item2 names the other entity or its alias. Each
            // entry's filter list becomes the condition of one Join in the loop after the request
            // is built.
            Dictionary<Tuple<string, string>, List<Filter>> joinFiltersByNames = new Dictionary<Tuple<string, string>, List<Filter>>();
            // Build the filters.
            if (MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Values passed from the pipeline or from variables can arrive wrapped in
                // PSObject. Replacing each wrapped element with its BaseObject means the filter
                // builder gets the underlying value, for example a Guid instead of a wrapper
                // around one. Other values pass through unchanged. The field itself is overwritten
                // with the unwrapped array.
                Id = Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // The arguments are, in order: the value kind, the parameter name, the property
                // type name, the entity property name, and the values. Whatever filters come back
                // are appended, so one parameter can contribute several filters.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Object, "Id", "Guid", "Id", Id));
            }
            if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                // The lone string is wrapped in an array so that it fits the same values argument
                // that the array parameters use.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.String, "IsDeleted", "Boolean", "IsDeleted", new object[] { IsDeleted }));
            }
            if (MyInvocation.BoundParameters.ContainsKey("CreateDate"))
            {
                // The string array goes in directly. Any conversion to dates happens inside
                // RetrieveFiltersForParameter, steered by the DateTime value type.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "CreateDate", "DateTime", "CreateDate", CreateDate));
            }
            // Only the presence of the key is tested. A switch passed explicitly as
            // -SortBy_CreateDate_Ascending:$false is still in BoundParameters, so it still adds an
            // ascending Order.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending"))
            {
                orders.Add(new Order() { PropertyName = "CreateDate", IsAscending = true });
            }
            // If the ascending switch for CreateDate is bound too, orders now holds two entries
            // and the check after the last switch throws.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending"))
            {
                orders.Add(new Order() { PropertyName = "CreateDate", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "UpdateDate", "DateTime", "UpdateDate", UpdateDate));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending"))
            {
                orders.Add(new Order() { PropertyName = "UpdateDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending"))
            {
                orders.Add(new Order() { PropertyName = "UpdateDate", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("MailboxId"))
            {
                // Unwrapped the same way as Id before it is filtered as a Guid property.
                MailboxId = MailboxId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Object, "MailboxId", "Guid", "MailboxId", MailboxId));
            }
            if (MyInvocation.BoundParameters.ContainsKey("CurrentlyImportedFolderName"))
            {
                // Even though the property is a string, elements given as an array or through the
                // pipeline can still be wrapped in PSObject, so they are unwrapped first.
                CurrentlyImportedFolderName = CurrentlyImportedFolderName.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Object, "CurrentlyImportedFolderName", "String", "CurrentlyImportedFolderName", CurrentlyImportedFolderName));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CurrentlyImportedFolderName_Ascending"))
            {
                orders.Add(new Order() { PropertyName = "CurrentlyImportedFolderName", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CurrentlyImportedFolderName_Descending"))
            {
                orders.Add(new Order() { PropertyName = "CurrentlyImportedFolderName", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("CurrentlyExportedFolderName"))
            {
                // Same handling as CurrentlyImportedFolderName, applied to the exported folder
                // name property.
                CurrentlyExportedFolderName = CurrentlyExportedFolderName.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Object, "CurrentlyExportedFolderName", "String", "CurrentlyExportedFolderName", CurrentlyExportedFolderName));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CurrentlyExportedFolderName_Ascending"))
            {
                orders.Add(new Order() { PropertyName = "CurrentlyExportedFolderName", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CurrentlyExportedFolderName_Descending"))
            {
                orders.Add(new Order() { PropertyName = "CurrentlyExportedFolderName", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("LastStartDate"))
            {
                // Same string-array handling as CreateDate, for the LastStartDate property.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "LastStartDate", "DateTime", "LastStartDate", LastStartDate));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_LastStartDate_Ascending"))
            {
                orders.Add(new Order() { PropertyName = "LastStartDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_LastStartDate_Descending"))
            {
                orders.Add(new Order() { PropertyName = "LastStartDate", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("LastCompleteDate"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "LastCompleteDate", "DateTime", "LastCompleteDate", LastCompleteDate));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_LastCompleteDate_Ascending"))
            {
                orders.Add(new Order() { PropertyName = "LastCompleteDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_LastCompleteDate_Descending"))
            {
                orders.Add(new Order() { PropertyName = "LastCompleteDate", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("LastAssessmentCompleteDate"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "LastAssessmentCompleteDate", "DateTime", "LastAssessmentCompleteDate", LastAssessmentCompleteDate));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_LastAssessmentCompleteDate_Ascending"))
            {
                orders.Add(new Order() { PropertyName = "LastAssessmentCompleteDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_LastAssessmentCompleteDate_Descending"))
            {
                orders.Add(new Order() { PropertyName = "LastAssessmentCompleteDate", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("RemainingTransferSize"))
            {
                // The first of the Int64 filters. Each of them unwraps its values and sends them
                // with the Object value type and the "Int64" property type.
                RemainingTransferSize = RemainingTransferSize.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Object, "RemainingTransferSize", "Int64", "RemainingTransferSize", RemainingTransferSize));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_RemainingTransferSize_Ascending"))
            {
                orders.Add(new Order() { PropertyName = "RemainingTransferSize", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_RemainingTransferSize_Descending"))
            {
                orders.Add(new Order() { PropertyName = "RemainingTransferSize", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("DestinationImportSuccessSize"))
            {
                // The values pass through unchanged apart from PSObject unwrapping. Any numeric
                // conversion happens inside RetrieveFiltersForParameter.
                DestinationImportSuccessSize = DestinationImportSuccessSize.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Object, "DestinationImportSuccessSize", "Int64", "DestinationImportSuccessSize", DestinationImportSuccessSize));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_DestinationImportSuccessSize_Ascending"))
            {
                orders.Add(new Order() { PropertyName = "DestinationImportSuccessSize", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_DestinationImportSuccessSize_Descending"))
            {
                orders.Add(new Order() { PropertyName = "DestinationImportSuccessSize", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("DestinationImportSuccessCount"))
            {
                DestinationImportSuccessCount = DestinationImportSuccessCount.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Object, "DestinationImportSuccessCount", "Int64", "DestinationImportSuccessCount", DestinationImportSuccessCount));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_DestinationImportSuccessCount_Ascending"))
            {
                orders.Add(new Order() { PropertyName = "DestinationImportSuccessCount", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_DestinationImportSuccessCount_Descending"))
            {
                orders.Add(new Order() { PropertyName = "DestinationImportSuccessCount", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("ExportDuration"))
            {
                ExportDuration = ExportDuration.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Object, "ExportDuration", "Int64", "ExportDuration", ExportDuration));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ExportDuration_Ascending"))
            {
                orders.Add(new Order() { PropertyName = "ExportDuration", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ExportDuration_Descending"))
            {
                orders.Add(new Order() { PropertyName = "ExportDuration", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("WaitExportDuration"))
            {
                WaitExportDuration = WaitExportDuration.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Object, "WaitExportDuration", "Int64", "WaitExportDuration", WaitExportDuration));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_WaitExportDuration_Ascending"))
            {
                orders.Add(new Order() { PropertyName = "WaitExportDuration", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_WaitExportDuration_Descending"))
            {
                orders.Add(new Order() { PropertyName = "WaitExportDuration", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("ImportDuration"))
            {
                ImportDuration = ImportDuration.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Object, "ImportDuration", "Int64", "ImportDuration", ImportDuration));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ImportDuration_Ascending"))
            {
                orders.Add(new Order() { PropertyName = "ImportDuration", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ImportDuration_Descending"))
            {
                orders.Add(new Order() { PropertyName = "ImportDuration", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("WaitImportDuration"))
            {
                WaitImportDuration = WaitImportDuration.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Object, "WaitImportDuration", "Int64", "WaitImportDuration", WaitImportDuration));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_WaitImportDuration_Ascending"))
            {
                orders.Add(new Order() { PropertyName = "WaitImportDuration", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_WaitImportDuration_Descending"))
            {
                orders.Add(new Order() { PropertyName = "WaitImportDuration", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("MailboxSize"))
            {
                // The last filter parameter checked. After this point, filters is final for the
                // request.
                MailboxSize = MailboxSize.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Object, "MailboxSize", "Int64", "MailboxSize", MailboxSize));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_MailboxSize_Ascending"))
            {
                orders.Add(new Order() { PropertyName = "MailboxSize", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_MailboxSize_Descending"))
            {
                orders.Add(new Order() { PropertyName = "MailboxSize", IsAscending = false });
            }
            // Runs only after every switch has been checked, so the error is the same whichever
            // two switches were combined. For example, SortBy_CreateDate_Ascending together with
            // SortBy_MailboxSize_Descending gives a count of 2 and throws. No request is built or
            // sent in that case.
            if (orders.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }
            // The entity name is the simple type name, "MailboxStat". Every filter goes into one
            // Condition with IsOrCondition set to false. The Offset and Count come straight from
            // PageOffset and PageSize, without any validation here.
            var request = new RetrieveRequest()
            {
                Ticket = Ticket,
                EntityName = typeof(MailboxStat).Name,
                Offset = PageOffset,
                Count = PageSize,
                Condition = new Condition()
                {
                    IsOrCondition = false,
                    Filters = filters.ToArray()
                }
            };
            // Builds one Join for each key in joinFiltersByNames, using that key's filter list as
            // the join condition. Joins and Orders are assigned after this loop, not in the object
            // initializer above.
            foreach (var pair in joinFiltersByNames)
            {
                Tuple<string, string> aliasAndEntityName = pair.Key;
                string entityName;
                string entityAlias = null;
                // If Item2 is a known alias, the real entity name comes from the dictionary and
                // the alias is kept. For example, "ActiveSubscription" gives entityName
                // "Subscription" and entityAlias "ActiveSubscription". Otherwise Item2 is used as
                // the entity name and the alias stays null.
                if (entityAliasToEntityNameDictionary.TryGetValue(aliasAndEntityName.Item2, out entityName))
                {
                    entityAlias = aliasAndEntityName.Item2;
                }
                else
                {
                    entityName = aliasAndEntityName.Item2;
                }
                // Every join uses JoinType.Default. Its condition sets no IsOrCondition, so it
                // keeps whatever default Condition has.
                joins.Add(new Join()
                {
                    Type = JoinType.Default,
                    OtherEntityName = entityName,
                    OtherEntityAlias = entityAlias,
                    Condition = new Condition()
                    {
                        Filters = pair.Value.ToArray()
                    }
                });
            }
            // Even when there are no joins, this assigns an empty array rather than leaving Joins
            // unset.
            request.Joins = joins.ToArray();
            // Holds at most one Order, because of the earlier count check. With no sort switch
            // bound, this is an empty array.
            request.Orders = orders.ToArray();
            // Distinct results are requested only when at least one join was added. A request
            // without joins leaves ApplyDistinct untouched.
            if (request.Joins.HasData())
            {
                request.ApplyDistinct = true;
            }

            // Hands over the finished request, a converter from each MailboxStat to a new
            // MailboxStatDTO, the RetrieveAll flag as a bool, the page size, and the unmask flag.
            // This cmdlet returns nothing itself, so any output comes from this call.
            RetrieveEntities<MailboxStat, MailboxStatDTO>(
                request,
                (MailboxStat entity) => new MailboxStatDTO(entity),
                  (bool)RetrieveAll,
                 PageSize,
                ShouldUnmaskProperties
            );
        }

        /// <summary>
        /// Maps a pair of entity names to a pair of property names. The first pair is keyed by
        /// entity name, for example ("CustomerDevice", "CustomerDeviceUser") maps to ("Id",
        /// "DeviceId"). InternalProcess does not read this dictionary.
        /// </summary>
        private Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>>
        {
            { Tuple.Create("Customer", "ProjectStats"), Tuple.Create("OrganizationId", "OrganizationId") },
            { Tuple.Create("Customer", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") },
            { Tuple.Create("CustomerDevice", "CustomerDeviceUser"), Tuple.Create("Id", "DeviceId") },
            { Tuple.Create("CustomerDevice", "CustomerDeviceUserModule"), Tuple.Create("Id", "DeviceId") },
            { Tuple.Create("CustomerDevice", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") },
            { Tuple.Create("CustomerEndUser", "CustomerDeviceUser"), Tuple.Create("Id", "EndUserId") },
            { Tuple.Create("CustomerEndUser", "CustomerDeviceUserModule"), Tuple.Create("Id", "EndUserId") },
            { Tuple.Create("CustomerEndUser", "Customer"), Tuple.Create("OrganizationId", "OrganizationId") },
            { Tuple.Create("CustomerEndUser", "ActiveSubscription"), Tuple.Create("ActiveSubscriptionId", "Id") },
            { Tuple.Create("CustomerEndUser", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") },
            { Tuple.Create("CustomerEndUser", "Subscription"), Tuple.Create("Id", "ReferenceEntityId") },
            { Tuple.Create("CustomerGroup", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") },
            { Tuple.Create("CustomerResource", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") },
            { Tuple.Create("Endpoint", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") },
            { Tuple.Create("OfferingInstance", "AssignedToUser"), Tuple.Create("AssignedToUserId", "Id") },
            { Tuple.Create("OfferingInstance", "OfferingMetadata"), Tuple.Create("OfferingMetadataId", "Id") },
            { Tuple.Create("OfferingInstance", "Customer"), Tuple.Create("OrganizationId", "OrganizationId") },
            { Tuple.Create("OrganizationMember", "SystemUser"), Tuple.Create("SystemUserId", "Id") },
            { Tuple.Create("OrganizationMember", "Workgroup"), Tuple.Create("OrganizationId", "WorkgroupOrganizationId") },
            { Tuple.Create("TeamMembership", "SystemUser"), Tuple.Create("SystemUserId", "Id") },
            { Tuple.Create("Workgroup", "Customer"), Tuple.Create("Id", "WorkgroupId") },
        };

        /// <summary>
        /// Maps an alias to the entity name it stands for. The join loop uses it to tell an alias
        /// from a plain entity name, so a Join gets the real entity name plus the alias, or the
        /// name alone.
        /// </summary>
        private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>
        {
            { "ActiveSubscription", "Subscription" },
            { "AssignedToUser", "SystemUser" },
        };
    }
}
