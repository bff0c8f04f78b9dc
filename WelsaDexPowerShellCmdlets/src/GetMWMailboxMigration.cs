/*
 * Queries the migration service for MailboxMigration entities and writes each one to the
 * PowerShell pipeline. The public fields are the cmdlet's parameters. InternalProcess looks only
 * at the parameters the caller actually bound. It turns each filter parameter into SearchFilter
 * entries through RetrieveFiltersForParameter and each sort switch into a SearchOrder, and rejects
 * the call if more than one sort was asked for. The filters and the order then go into one
 * RetrieveRequest, together with the base class's Ticket, the page size and the starting offset.
 * ExecuteRequest is called with that request, and the offset moves forward a page at a time while
 * RetrieveAll is set and full pages keep coming back.
 */
using ObteNix;
using MigrationProxy.WebApi;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// mailbox migration.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "MW_MailboxMigration")]
    [Description("Represents a mailbox migration.")]
    public class GetMWMailboxMigration : MWBaseCmdLet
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
        public int PageOffset;
        /// <summary>
        /// Retrieve all results.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
        public SwitchParameter RetrieveAll;
        /// <summary>
        /// Shall I unmask properties
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
        public bool ShouldUnmaskProperties;
        /// <summary>
        /// ID
        /// </summary>
        [Alias(new string[] { "FilterBy_Guid_Id", "FilterBy_Guid_Id_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public object[] Id;
        /// <summary>
        /// Create date.
        /// </summary>
        [Alias(new string[] { "FilterBy_DateTime_CreateDate" })]
        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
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
        [Alias(new string[] { "FilterBy_DateTime_UpdateDate" })]
        [Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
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
        /// Mailbox ID
        /// </summary>
        [Alias(new string[] { "FilterBy_Guid_MailboxId", "FilterBy_Guid_MailboxId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Mailbox ID.", DontShow = false)]
        public object[] MailboxId;
        /// <summary>
        /// Connector ID
        /// </summary>
        [Alias(new string[] { "FilterBy_Guid_ConnectorId", "FilterBy_Guid_ConnectorId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Connector ID.", DontShow = false)]
        public object[] ConnectorId;
        /// <summary>
        /// Server ID
        /// </summary>
        [Alias(new string[] { "FilterBy_Guid_ServerId", "FilterBy_Guid_ServerId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Server ID.", DontShow = false)]
        public object[] ServerId;
        /// <summary>
        /// User ID
        /// </summary>
        [Alias(new string[] { "FilterBy_Guid_UserId", "FilterBy_Guid_UserId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "User ID.", DontShow = false)]
        public object[] UserId;
        /// <summary>
        /// Item end date.
        /// </summary>
        [Alias(new string[] { "FilterBy_DateTime_ItemEndDate" })]
        [Parameter(Mandatory = false, HelpMessage = "Item end date.", DontShow = false)]
        public string[] ItemEndDate;
        /// <summary>
        /// Sort by ItemEndDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ItemEndDate.", DontShow = false)]
        public SwitchParameter SortBy_ItemEndDate_Ascending;

        /// <summary>
        /// Sort by ItemEndDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ItemEndDate.", DontShow = false)]
        public SwitchParameter SortBy_ItemEndDate_Descending;
        /// <summary>
        /// Item start date.
        /// </summary>
        [Alias(new string[] { "FilterBy_DateTime_ItemStartDate" })]
        [Parameter(Mandatory = false, HelpMessage = "Item start date.", DontShow = false)]
        public string[] ItemStartDate;
        /// <summary>
        /// Sort by ItemStartDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ItemStartDate.", DontShow = false)]
        public SwitchParameter SortBy_ItemStartDate_Ascending;

        /// <summary>
        /// Sort by ItemStartDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ItemStartDate.", DontShow = false)]
        public SwitchParameter SortBy_ItemStartDate_Descending;
        /// <summary>
        /// Use server affinity.
        /// </summary>
        [Alias(new string[] { "FilterBy_Boolean_UseServerAffinity" })]
        [Parameter(Mandatory = false, HelpMessage = "Use server affinity.", DontShow = false)]
        public string UseServerAffinity;
        /// <summary>
        /// Version
        /// </summary>
        [Alias(new string[] { "FilterBy_String_Version", "FilterBy_String_Version_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public object[] Version;
        /// <summary>
        /// Sort by Version.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Ascending;

        /// <summary>
        /// Sort by Version.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Descending;
        /// <summary>
        /// Tags
        /// </summary>
        [Alias(new string[] { "FilterBy_String_Tags", "FilterBy_String_Tags_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Tags.", DontShow = false)]
        public object[] Tags;
        /// <summary>
        /// Sort by Tags.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Tags.", DontShow = false)]
        public SwitchParameter SortBy_Tags_Ascending;

        /// <summary>
        /// Sort by Tags.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Tags.", DontShow = false)]
        public SwitchParameter SortBy_Tags_Descending;
        /// <summary>
        /// Start date.
        /// </summary>
        [Alias(new string[] { "FilterBy_DateTime_StartDate" })]
        [Parameter(Mandatory = false, HelpMessage = "Start date.", DontShow = false)]
        public string[] StartDate;
        /// <summary>
        /// Sort by StartDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by StartDate.", DontShow = false)]
        public SwitchParameter SortBy_StartDate_Ascending;

        /// <summary>
        /// Sort by StartDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by StartDate.", DontShow = false)]
        public SwitchParameter SortBy_StartDate_Descending;
        /// <summary>
        /// Start requested date.
        /// </summary>
        [Alias(new string[] { "FilterBy_DateTime_StartRequestedDate" })]
        [Parameter(Mandatory = false, HelpMessage = "Start requested date.", DontShow = false)]
        public string[] StartRequestedDate;
        /// <summary>
        /// Sort by StartRequestedDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by StartRequestedDate.", DontShow = false)]
        public SwitchParameter SortBy_StartRequestedDate_Ascending;

        /// <summary>
        /// Sort by StartRequestedDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by StartRequestedDate.", DontShow = false)]
        public SwitchParameter SortBy_StartRequestedDate_Descending;
        /// <summary>
        /// Complete date.
        /// </summary>
        [Alias(new string[] { "FilterBy_DateTime_CompleteDate" })]
        [Parameter(Mandatory = false, HelpMessage = "Complete date.", DontShow = false)]
        public string[] CompleteDate;
        /// <summary>
        /// Sort by CompleteDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CompleteDate.", DontShow = false)]
        public SwitchParameter SortBy_CompleteDate_Ascending;

        /// <summary>
        /// Sort by CompleteDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CompleteDate.", DontShow = false)]
        public SwitchParameter SortBy_CompleteDate_Descending;
        /// <summary>
        /// Failure message
        /// </summary>
        [Alias(new string[] { "FilterBy_String_FailureMessage", "FilterBy_String_FailureMessage_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Failure message.", DontShow = false)]
        public object[] FailureMessage;
        /// <summary>
        /// Sort by FailureMessage.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by FailureMessage.", DontShow = false)]
        public SwitchParameter SortBy_FailureMessage_Ascending;

        /// <summary>
        /// Sort by FailureMessage.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by FailureMessage.", DontShow = false)]
        public SwitchParameter SortBy_FailureMessage_Descending;
        /// <summary>
        /// Failure stack
        /// </summary>
        [Alias(new string[] { "FilterBy_String_FailureStack", "FilterBy_String_FailureStack_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Failure stack.", DontShow = false)]
        public object[] FailureStack;
        /// <summary>
        /// Sort by FailureStack.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by FailureStack.", DontShow = false)]
        public SwitchParameter SortBy_FailureStack_Ascending;

        /// <summary>
        /// Sort by FailureStack.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by FailureStack.", DontShow = false)]
        public SwitchParameter SortBy_FailureStack_Descending;
        /// <summary>
        /// IP address of the client who started the migration
        /// </summary>
        [Alias(new string[] { "FilterBy_String_IpAddress", "FilterBy_String_IpAddress_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "IP address of the client who started the migration.", DontShow = false)]
        public object[] IpAddress;
        /// <summary>
        /// Sort by IpAddress.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by IpAddress.", DontShow = false)]
        public SwitchParameter SortBy_IpAddress_Ascending;

        /// <summary>
        /// Sort by IpAddress.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by IpAddress.", DontShow = false)]
        public SwitchParameter SortBy_IpAddress_Descending;
        /// <summary>
        /// Max data transfer.
        /// </summary>
        [Alias(new string[] { "FilterBy_Int64_MaximumDataTransfer", "FilterBy_Int64_MaximumDataTransfer_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Max data transfer.", DontShow = false)]
        public object[] MaximumDataTransfer;
        /// <summary>
        /// Sort by MaximumDataTransfer.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by MaximumDataTransfer.", DontShow = false)]
        public SwitchParameter SortBy_MaximumDataTransfer_Ascending;

        /// <summary>
        /// Sort by MaximumDataTransfer.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by MaximumDataTransfer.", DontShow = false)]
        public SwitchParameter SortBy_MaximumDataTransfer_Descending;
        /// <summary>
        /// Max items per folder.
        /// </summary>
        [Alias(new string[] { "FilterBy_Int32_MaximumItemsPerFolder", "FilterBy_Int32_MaximumItemsPerFolder_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Max items per folder.", DontShow = false)]
        public object[] MaximumItemsPerFolder;
        /// <summary>
        /// Sort by MaximumItemsPerFolder.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by MaximumItemsPerFolder.", DontShow = false)]
        public SwitchParameter SortBy_MaximumItemsPerFolder_Ascending;

        /// <summary>
        /// Sort by MaximumItemsPerFolder.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by MaximumItemsPerFolder.", DontShow = false)]
        public SwitchParameter SortBy_MaximumItemsPerFolder_Descending;
        /// <summary>
        /// Priority
        /// </summary>
        [Alias(new string[] { "FilterBy_Int32_Priority", "FilterBy_Int32_Priority_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Priority.", DontShow = false)]
        public object[] Priority;
        /// <summary>
        /// Sort by Priority.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Priority.", DontShow = false)]
        public SwitchParameter SortBy_Priority_Ascending;

        /// <summary>
        /// Sort by Priority.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Priority.", DontShow = false)]
        public SwitchParameter SortBy_Priority_Descending;
        /// <summary>
        /// Repair start date.
        /// </summary>
        [Alias(new string[] { "FilterBy_DateTime_RepairStartDate" })]
        [Parameter(Mandatory = false, HelpMessage = "Repair start date.", DontShow = false)]
        public string[] RepairStartDate;
        /// <summary>
        /// Sort by RepairStartDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by RepairStartDate.", DontShow = false)]
        public SwitchParameter SortBy_RepairStartDate_Ascending;

        /// <summary>
        /// Sort by RepairStartDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by RepairStartDate.", DontShow = false)]
        public SwitchParameter SortBy_RepairStartDate_Descending;
        /// <summary>
        /// Repair end date.
        /// </summary>
        [Alias(new string[] { "FilterBy_DateTime_RepairEndDate" })]
        [Parameter(Mandatory = false, HelpMessage = "Repair end date.", DontShow = false)]
        public string[] RepairEndDate;
        /// <summary>
        /// Sort by RepairEndDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by RepairEndDate.", DontShow = false)]
        public SwitchParameter SortBy_RepairEndDate_Ascending;

        /// <summary>
        /// Sort by RepairEndDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by RepairEndDate.", DontShow = false)]
        public SwitchParameter SortBy_RepairEndDate_Descending;
        /// <summary>
        /// Status
        /// </summary>
        [Alias(new string[] { "FilterBy_Status" })]
        [Parameter(Mandatory = false, HelpMessage = "Filter by Status.", DontShow = false)]
        public string[] Status;
        /// <summary>
        /// Type
        /// </summary>
        [Alias(new string[] { "FilterBy_Type" })]
        [Parameter(Mandatory = false, HelpMessage = "Filter by Type.", DontShow = false)]
        public string[] Type;
        /// <summary>
        /// License pack ID.
        /// </summary>
        [Alias(new string[] { "FilterBy_Guid_LicensePackId", "FilterBy_Guid_LicensePackId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "License pack ID.", DontShow = false)]
        public object[] LicensePackId;
        /// <summary>
        /// Master license pack ID (license pack -> coupon -> license pack).
        /// </summary>
        [Alias(new string[] { "FilterBy_Guid_MasterLicensePackId", "FilterBy_Guid_MasterLicensePackId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Master license pack ID (license pack -> coupon -> license pack).", DontShow = false)]
        public object[] MasterLicensePackId;
        /// <summary>
        /// Whether a license was consumed.
        /// </summary>
        [Alias(new string[] { "FilterBy_Boolean_ConsumedLicense" })]
        [Parameter(Mandatory = false, HelpMessage = "Whether a license was consumed.", DontShow = false)]
        public string ConsumedLicense;
        /// <summary>
        /// Restriction
        /// </summary>
        [Alias(new string[] { "FilterBy_String_Restriction", "FilterBy_String_Restriction_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Restriction.", DontShow = false)]
        public object[] Restriction;
        /// <summary>
        /// Sort by Restriction.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Restriction.", DontShow = false)]
        public SwitchParameter SortBy_Restriction_Ascending;

        /// <summary>
        /// Sort by Restriction.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Restriction.", DontShow = false)]
        public SwitchParameter SortBy_Restriction_Descending;
        /// <summary>
        /// Migration Server Ip
        /// </summary>
        [Alias(new string[] { "FilterBy_String_MigrationServerIp", "FilterBy_String_MigrationServerIp_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Migration Server Ip.", DontShow = false)]
        public object[] MigrationServerIp;
        /// <summary>
        /// Sort by MigrationServerIp.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by MigrationServerIp.", DontShow = false)]
        public SwitchParameter SortBy_MigrationServerIp_Ascending;

        /// <summary>
        /// Sort by MigrationServerIp.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by MigrationServerIp.", DontShow = false)]
        public SwitchParameter SortBy_MigrationServerIp_Descending;
        /// <summary>
        /// The number of times the migration has been assigned to a server.
        /// </summary>
        [Alias(new string[] { "FilterBy_Int32_AssignmentCount", "FilterBy_Int32_AssignmentCount_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "The number of times the migration has been assigned to a server.", DontShow = false)]
        public object[] AssignmentCount;
        /// <summary>
        /// Sort by AssignmentCount.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by AssignmentCount.", DontShow = false)]
        public SwitchParameter SortBy_AssignmentCount_Ascending;

        /// <summary>
        /// Sort by AssignmentCount.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by AssignmentCount.", DontShow = false)]
        public SwitchParameter SortBy_AssignmentCount_Descending;
        // Cmd-let specific code
        /// <summary>
        /// InternalProcess
        /// </summary>
        protected override void InternalProcess()
        {
            // Every filter gathered here ends up in the single SearchCondition built below. The
            // list starts empty, so a call with no filter parameters sends a condition whose
            // SearchFilters array has no entries.
            List<SearchFilter> searchFilterList = new List<SearchFilter>();
            // Sort entries collected from the SortBy_ switches. The count check after the last
            // parameter block allows at most one entry, so this list reaches the request with zero
            // or one item.
            List<SearchOrder> searchOrderList = new List<SearchOrder>();
            // Each block tests BoundParameters rather than the field's value, so only parameters
            // the caller named take part. A field left at its default, such as a null array or an
            // unset switch, is never read. PowerShell records a parameter bound through an alias
            // under its real name, so FilterBy_Guid_Id and FilterBy_Guid_Id_IN both land in this
            // block as "Id".
            if (MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Values bound to an object[] parameter can arrive wrapped in PSObject, for
                // example when they come from the pipeline or from a property of another
                // PowerShell object. BaseObject strips that wrapper, so
                // RetrieveFiltersForParameter receives the underlying value, such as a Guid or a
                // string. Items that are not PSObject pass through unchanged, and the field is
                // overwritten with the unwrapped array.
                Id = Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Primitive filter on the Guid-typed Id property. Every call in this method passes
                // the same text as the second and fourth arguments (parameter name and property
                // name). A new block must keep both in step with the BoundParameters key and the
                // entity's property. Whatever collection the helper returns is appended as it is,
                // so one parameter may add several SearchFilter entries.
                searchFilterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "Id", "Guid", "Id", Id));
            }
            // Date parameters are typed string[], so PowerShell has already converted each
            // argument to text at binding time and no PSObject unwrapping is done. The raw strings
            // go to RetrieveFiltersForParameter with the DateTime value kind. Any interpretation
            // of the date text happens inside that helper, not in this method.
            if (MyInvocation.BoundParameters.ContainsKey("CreateDate"))
            {
                searchFilterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "CreateDate", "DateTime", "CreateDate", CreateDate));
            }
            // A sort switch counts if its key is present in BoundParameters, whatever its value.
            // Writing -SortBy_CreateDate_Ascending:$false still adds an ascending CreateDate
            // order, because the key is bound either way.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "CreateDate", IsAscending = true });
            }
            // Ascending and descending for one property are separate switches. Giving both adds
            // two SearchOrder entries, and the count check further down then rejects the call.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "CreateDate", IsAscending = false });
            }
            // UpdateDate follows the CreateDate pattern: its strings are handed over with the
            // DateTime value kind, and it has its own pair of sort switches below.
            if (MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
            {
                searchFilterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "UpdateDate", "DateTime", "UpdateDate", UpdateDate));
            }
            // The PropertyName strings in SearchOrder must match the property name used in the
            // filter calls, since both refer to the same entity property in the request.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "UpdateDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "UpdateDate", IsAscending = false });
            }
            // MailboxId, ConnectorId, ServerId and UserId are Guid filters with no sort switches.
            // In this cmdlet they can narrow the results but cannot decide the order.
            if (MyInvocation.BoundParameters.ContainsKey("MailboxId"))
            {
                // Same PSObject unwrapping as for Id. Without it, a wrapped value would reach the
                // helper as the wrapper object rather than the Guid or string it holds.
                MailboxId = MailboxId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "MailboxId", "Guid", "MailboxId", MailboxId));
            }
            if (MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
            {
                // ConnectorId accepts several values through its array, and the
                // FilterBy_Guid_ConnectorId_IN alias lands here under the same key.
                ConnectorId = ConnectorId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "ConnectorId", "Guid", "ConnectorId", ConnectorId));
            }
            if (MyInvocation.BoundParameters.ContainsKey("ServerId"))
            {
                // ServerId is unwrapped and filtered exactly like MailboxId, with Guid as the type
                // name.
                ServerId = ServerId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "ServerId", "Guid", "ServerId", ServerId));
            }
            if (MyInvocation.BoundParameters.ContainsKey("UserId"))
            {
                // UserId is the last of the Guid filters that has no sort switches before the date
                // group begins.
                UserId = UserId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "UserId", "Guid", "UserId", UserId));
            }
            // ItemEndDate and ItemStartDate are date filters with sort switches. Each has a single
            // FilterBy_DateTime_ alias and no _IN alias, unlike the Guid and string filters.
            if (MyInvocation.BoundParameters.ContainsKey("ItemEndDate"))
            {
                searchFilterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "ItemEndDate", "DateTime", "ItemEndDate", ItemEndDate));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ItemEndDate_Ascending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "ItemEndDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ItemEndDate_Descending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "ItemEndDate", IsAscending = false });
            }
            // ItemStartDate is handled just like ItemEndDate: raw strings with the DateTime value
            // kind, then two sort switches.
            if (MyInvocation.BoundParameters.ContainsKey("ItemStartDate"))
            {
                searchFilterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "ItemStartDate", "DateTime", "ItemStartDate", ItemStartDate));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ItemStartDate_Ascending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "ItemStartDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ItemStartDate_Descending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "ItemStartDate", IsAscending = false });
            }
            // UseServerAffinity is one string rather than an array, so it is wrapped in a
            // one-element object array to fit the values argument. Its value kind is Bool and its
            // type name is Boolean. The text the caller gave, such as "true", is passed on
            // unconverted, and only a single value can be filtered on.
            if (MyInvocation.BoundParameters.ContainsKey("UseServerAffinity"))
            {
                searchFilterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Bool, "UseServerAffinity", "Boolean", "UseServerAffinity", new object[] { UseServerAffinity }));
            }
            // Version is a string filter that, unlike the Guid filters, also has sort switches.
            // Its values are unwrapped first, so a string taken from another object's property
            // arrives as a plain string.
            if (MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                Version = Version.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "Version", "String", "Version", Version));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "Version", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "Version", IsAscending = false });
            }
            // Tags is matched with the String type name like Version. Several tags given as an
            // array all go to the helper in one call.
            if (MyInvocation.BoundParameters.ContainsKey("Tags"))
            {
                Tags = Tags.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "Tags", "String", "Tags", Tags));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Tags_Ascending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "Tags", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Tags_Descending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "Tags", IsAscending = false });
            }
            // StartDate, StartRequestedDate and CompleteDate repeat the date pattern in turn. Each
            // filter passes raw strings, and each sort switch adds one SearchOrder under its own
            // property name.
            if (MyInvocation.BoundParameters.ContainsKey("StartDate"))
            {
                searchFilterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "StartDate", "DateTime", "StartDate", StartDate));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_StartDate_Ascending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "StartDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_StartDate_Descending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "StartDate", IsAscending = false });
            }
            // StartRequestedDate keeps its full name as both the parameter name and the property
            // name in the filter call and in its SearchOrder entries.
            if (MyInvocation.BoundParameters.ContainsKey("StartRequestedDate"))
            {
                searchFilterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "StartRequestedDate", "DateTime", "StartRequestedDate", StartRequestedDate));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_StartRequestedDate_Ascending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "StartRequestedDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_StartRequestedDate_Descending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "StartRequestedDate", IsAscending = false });
            }
            // CompleteDate is the last plain date filter before the string filters on failure
            // details.
            if (MyInvocation.BoundParameters.ContainsKey("CompleteDate"))
            {
                searchFilterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "CompleteDate", "DateTime", "CompleteDate", CompleteDate));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CompleteDate_Ascending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "CompleteDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CompleteDate_Descending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "CompleteDate", IsAscending = false });
            }
            // FailureMessage and FailureStack are string filters with PSObject unwrapping and sort
            // switches, the same shape as Version and Tags.
            if (MyInvocation.BoundParameters.ContainsKey("FailureMessage"))
            {
                FailureMessage = FailureMessage.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "FailureMessage", "String", "FailureMessage", FailureMessage));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_FailureMessage_Ascending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "FailureMessage", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_FailureMessage_Descending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "FailureMessage", IsAscending = false });
            }
            // FailureStack values are unwrapped before filtering, so a stack text piped from
            // another object's property reaches the helper as a plain string.
            if (MyInvocation.BoundParameters.ContainsKey("FailureStack"))
            {
                FailureStack = FailureStack.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "FailureStack", "String", "FailureStack", FailureStack));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_FailureStack_Ascending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "FailureStack", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_FailureStack_Descending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "FailureStack", IsAscending = false });
            }
            // IpAddress is filtered as a String, not a parsed address. The helper receives the
            // text exactly as the caller bound it.
            if (MyInvocation.BoundParameters.ContainsKey("IpAddress"))
            {
                IpAddress = IpAddress.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "IpAddress", "String", "IpAddress", IpAddress));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_IpAddress_Ascending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "IpAddress", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_IpAddress_Descending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "IpAddress", IsAscending = false });
            }
            // MaximumDataTransfer passes the type name Int64, while MaximumItemsPerFolder,
            // Priority and AssignmentCount pass Int32. The values arrive as whatever PowerShell
            // bound (a literal 5 binds as an Int32), so the type name given here is the only
            // numeric type information this method supplies.
            if (MyInvocation.BoundParameters.ContainsKey("MaximumDataTransfer"))
            {
                MaximumDataTransfer = MaximumDataTransfer.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "MaximumDataTransfer", "Int64", "MaximumDataTransfer", MaximumDataTransfer));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_MaximumDataTransfer_Ascending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "MaximumDataTransfer", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_MaximumDataTransfer_Descending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "MaximumDataTransfer", IsAscending = false });
            }
            // MaximumItemsPerFolder, Priority and later AssignmentCount are Int32 filters. Each is
            // unwrapped and has its own ascending and descending switches.
            if (MyInvocation.BoundParameters.ContainsKey("MaximumItemsPerFolder"))
            {
                MaximumItemsPerFolder = MaximumItemsPerFolder.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "MaximumItemsPerFolder", "Int32", "MaximumItemsPerFolder", MaximumItemsPerFolder));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_MaximumItemsPerFolder_Ascending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "MaximumItemsPerFolder", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_MaximumItemsPerFolder_Descending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "MaximumItemsPerFolder", IsAscending = false });
            }
            // Priority values pass through the same unwrapping. A value such as 3 taken from
            // another object's property reaches the helper as the number, not as its wrapper.
            if (MyInvocation.BoundParameters.ContainsKey("Priority"))
            {
                Priority = Priority.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "Priority", "Int32", "Priority", Priority));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Priority_Ascending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "Priority", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Priority_Descending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "Priority", IsAscending = false });
            }
            // RepairStartDate and RepairEndDate return to the DateTime pattern, with strings
            // passed unparsed and a pair of sort switches each.
            if (MyInvocation.BoundParameters.ContainsKey("RepairStartDate"))
            {
                searchFilterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "RepairStartDate", "DateTime", "RepairStartDate", RepairStartDate));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_RepairStartDate_Ascending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "RepairStartDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_RepairStartDate_Descending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "RepairStartDate", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("RepairEndDate"))
            {
                searchFilterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "RepairEndDate", "DateTime", "RepairEndDate", RepairEndDate));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_RepairEndDate_Ascending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "RepairEndDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_RepairEndDate_Descending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "RepairEndDate", IsAscending = false });
            }
            // Status uses the Enum value kind and passes an assembly-qualified type name for
            // MailboxQueueStatus instead of a short name such as Guid. That string names one type
            // in the MigrationProxy assembly, so renaming or moving the enum means changing this
            // text. Status is string[], so its entries are not unwrapped, and it has no sort
            // switches.
            if (MyInvocation.BoundParameters.ContainsKey("Status"))
            {
                searchFilterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "Status", "MigrationProxy.WebApi.MailboxQueueStatus, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Status", Status));
            }
            // Type is handled like Status, but with the assembly-qualified name of
            // MailboxQueueTypes. Inside this class the name Type refers to this string[] field.
            if (MyInvocation.BoundParameters.ContainsKey("Type"))
            {
                searchFilterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "Type", "MigrationProxy.WebApi.MailboxQueueTypes, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Type", Type));
            }
            // LicensePackId and MasterLicensePackId are Guid filters without sorting, unwrapped
            // the same way as Id.
            if (MyInvocation.BoundParameters.ContainsKey("LicensePackId"))
            {
                LicensePackId = LicensePackId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "LicensePackId", "Guid", "LicensePackId", LicensePackId));
            }
            if (MyInvocation.BoundParameters.ContainsKey("MasterLicensePackId"))
            {
                MasterLicensePackId = MasterLicensePackId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "MasterLicensePackId", "Guid", "MasterLicensePackId", MasterLicensePackId));
            }
            // ConsumedLicense repeats the UseServerAffinity pattern: a single string wrapped in a
            // one-element array, with the Bool value kind and the Boolean type name.
            if (MyInvocation.BoundParameters.ContainsKey("ConsumedLicense"))
            {
                searchFilterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Bool, "ConsumedLicense", "Boolean", "ConsumedLicense", new object[] { ConsumedLicense }));
            }
            // Restriction and MigrationServerIp are string filters with unwrapping and sort
            // switches.
            if (MyInvocation.BoundParameters.ContainsKey("Restriction"))
            {
                Restriction = Restriction.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "Restriction", "String", "Restriction", Restriction));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Restriction_Ascending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "Restriction", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Restriction_Descending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "Restriction", IsAscending = false });
            }
            // MigrationServerIp, like IpAddress, is matched as a String, not as a parsed address.
            if (MyInvocation.BoundParameters.ContainsKey("MigrationServerIp"))
            {
                MigrationServerIp = MigrationServerIp.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "MigrationServerIp", "String", "MigrationServerIp", MigrationServerIp));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_MigrationServerIp_Ascending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "MigrationServerIp", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_MigrationServerIp_Descending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "MigrationServerIp", IsAscending = false });
            }
            // AssignmentCount is an Int32 filter and the last parameter handled before the
            // sort-count check.
            if (MyInvocation.BoundParameters.ContainsKey("AssignmentCount"))
            {
                AssignmentCount = AssignmentCount.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilterList.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "AssignmentCount", "Int32", "AssignmentCount", AssignmentCount));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_AssignmentCount_Ascending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "AssignmentCount", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_AssignmentCount_Descending"))
            {
                searchOrderList.Add(new SearchOrder() { PropertyName = "AssignmentCount", IsAscending = false });
            }
            // The check runs after every block, so it counts all the switches. Example:
            // -SortBy_Priority_Descending alone gives Count 1 and passes. Adding
            // -SortBy_Version_Ascending gives Count 2 and throws before any request is built.
            if (searchOrderList.Count > 1)
            {
                // Thrown before ExecuteRequest is ever called, so no page is fetched or written
                // for an invalid combination of sort switches.
                throw new System.Exception("Only one SortBy_ switch should be specified.");
            }
            // The condition is built once and reused unchanged for every page. Only the offset
            // differs between requests.
            SearchCondition searchCondition = new SearchCondition();
            // IsOrCondition is set to false so that the filters from different parameters are not
            // combined as alternatives.
            searchCondition.IsOrCondition = false;
            searchCondition.SearchFilters = searchFilterList.ToArray();
            RetrieveRequest request = new RetrieveRequest();
            // Ticket is inherited from MWBaseCmdLet and copied into the request once, so every
            // page request carries the same value.
            request.Ticket = Ticket;
            // Type.Name gives the simple type name without its namespace, so EntityName is
            // "MailboxMigration".
            request.EntityName = typeof(MigrationProxy.WebApi.MailboxMigration).Name;
            // This is an empty array when no sort switch was given, and a single-entry array
            // otherwise.
            request.SearchOrders = searchOrderList.ToArray();
            request.SearchCondition = searchCondition;
            // PageSize defaults to 100 and PageOffset to 0, so a call giving neither asks for the
            // first 100 matching entities.
            request.Count = PageSize;
            request.Offset = PageOffset;
            // Trace with PageSize 100, RetrieveAll set and 250 matches. Offset 0 returns 100, and
            // 100 > 100 is false, so the loop continues. Offset 100 returns another 100. Offset
            // 200 returns 50, and 100 > 50 ends the loop. The output is 250 entities from three
            // requests.
            do
            {
                // The same request object is sent on each pass, with ShouldUnmaskProperties
                // forwarded every time. The result is cast with as, to the RetrieveResponse type
                // used below.
                RetrieveResponse response = ExecuteRequest(request, ShouldUnmaskProperties) as RetrieveResponse;
                // A page for which HasData reports no entities ends the loop at once. With exactly
                // 200 matches and PageSize 100, the third request at offset 200 stops here.
                if (!response.Entities.HasData())
                {
                    break;
                }
                foreach (Entity entity in response.Entities)
                {
                    // Entities are written as each page arrives, so commands later in the pipeline
                    // can start on the first page before the next one is requested.
                    WriteObject(entity);
                }
                // Without RetrieveAll, the loop always stops after the first non-empty page. With
                // it, a page holding fewer entities than PageSize is taken as the last one and no
                // further request is sent.
                if (!RetrieveAll || PageSize > response.Entities.Count())
                {
                    break;
                }
                // The offset moves by PageSize from wherever PageOffset started. With PageOffset
                // 50 and PageSize 100, the requests use offsets 50, 150, 250 and so on.
                request.Offset += PageSize;
            }
            while (true);
        }
    }
}
