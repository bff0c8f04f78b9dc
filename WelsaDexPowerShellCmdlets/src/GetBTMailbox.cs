/*
 * Defines a PowerShell cmdlet that looks up mailbox entities from a management service, with
 * optional filtering, sorting and paging. Each optional parameter the caller binds adds either
 * filters on one mailbox property or a single sort order. InternalProcess gathers those filters
 * and orders and rejects more than one sort. It then builds one RetrieveRequest carrying the
 * ticket, paging values, the filter condition, any left joins and the order. Finally it hands the
 * request to the base class's RetrieveEntities, which gets a converter that wraps each returned
 * entity in a MailboxDTO. Two private lookup tables describe how entities relate, and the alias
 * table is used when filter groups on other entities become joins.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using WelsaDex.PowerShell.DTOs.BT;
using ObteNix;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// The verb and noun in this attribute register the cmdlet as Get-BT_Mailbox. The class
    /// overrides InternalProcess from BTBaseCmdLet and uses that base's Ticket and
    /// RetrieveEntities. Every parameter below only feeds the single request that InternalProcess
    /// builds.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BT_Mailbox")]
    [Description("Represents a mailbox in MigrationWiz.")]
    public class GetBTMailbox : BTBaseCmdLet
    {
        #region Parameters

        /// <summary>
        /// Defaults to 100. It becomes request.Count, and it is also passed on its own to
        /// RetrieveEntities together with RetrieveAll. With -PageSize 25 -PageOffset 50, the
        /// request asks for 25 entities starting at offset 50.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.",
            DontShow = false)]
        public int PageSize = 100;

        /// <summary>
        /// Copied into request.Offset exactly as given. The default of 0 starts at the first entity
        /// in whatever order the request carries.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Page offset value.",
            DontShow = false)]
        public int PageOffset = 0;

        /// <summary>
        /// This class never reads the switch itself; it is forwarded to RetrieveEntities, which
        /// decides how it changes retrieval.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Retrieve all results.",
            DontShow = false)]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// A plain bool with a field initializer, so it is forwarded to RetrieveEntities as its
        /// last argument whether or not the caller binds it. InternalProcess never inspects it.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Whether passwords are unmasked.",
            DontShow = false)]
        public bool ShouldUnmaskProperties = false;

        /// <summary>
        /// Both aliases bind to this one parameter, and PowerShell records bound values under the
        /// real parameter name. So the ContainsKey("Id") test fires whichever spelling is used, and
        /// the _IN alias does not select a separate mode here. It is typed object[] so that values
        /// piped from other cmdlets can arrive wrapped in PSObject; those are unwrapped before the
        /// filters are built.
        /// </summary>
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "ID.",
            DontShow = false)]
        public object[] Id;

        /// <summary>
        /// Taken as a string, not a bool or a switch. It is passed to RetrieveFiltersForParameter
        /// with the Bool value type, which tells that call how to treat the text. No sort switches
        /// exist for this property.
        /// </summary>
        [Alias("FilterBy_Boolean_IsDeleted")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Is deleted.",
            DontShow = false)]
        public string IsDeleted;

        /// <summary>
        /// Filter values go out with the type name Guid. Like Id, it has no SortBy_ switches, so
        /// results cannot be ordered by it through this cmdlet.
        /// </summary>
        [Alias("FilterBy_Guid_ConnectorId", "FilterBy_Guid_ConnectorId_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Connector ID.",
            DontShow = false)]
        public object[] ConnectorId;

        /// <summary>
        /// Handled like ConnectorId: elements are unwrapped from PSObject, then filtered on the
        /// CustomerEndUserId property with the Guid type name.
        /// </summary>
        [Alias("FilterBy_Guid_CustomerEndUserId", "FilterBy_Guid_CustomerEndUserId_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Customer end user ID.",
            DontShow = false)]
        public object[] CustomerEndUserId;

        /// <summary>
        /// The help text calls this required elsewhere, but here it stays optional. If it is not
        /// bound, no UserId filter is added at all.
        /// </summary>
        [Alias("FilterBy_Guid_UserId", "FilterBy_Guid_UserId_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = @"User ID.
            Unlike the MW SOAP Api, this property is exposed in the SendBus SOAP API and required to be set.",
            DontShow = false)]
        public object[] UserId;

        /// <summary>
        /// Typed string[] rather than object[], so PowerShell has already turned each element into
        /// a string during binding and no PSObject unwrapping is needed. Only one alias is
        /// declared, with no _IN form.
        /// </summary>
        [Alias("FilterBy_DateTime_CreateDate")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Create date.",
            DontShow = false)]
        public string[] CreateDate;

        /// <summary>
        /// Each bound SortBy_ switch adds exactly one Order. InternalProcess throws as soon as more
        /// than one Order exists, so combining this switch with its descending twin, or with any
        /// other SortBy_ switch, fails before any request is sent.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by CreateDate.",
            DontShow = false)]
        public SwitchParameter SortBy_CreateDate_Ascending;

        /// <summary>
        /// Adds an Order with IsAscending false. Only whether the switch was bound is checked, not
        /// its value, so -SortBy_CreateDate_Descending:$false still adds the descending order.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by CreateDate.",
            DontShow = false)]
        public SwitchParameter SortBy_CreateDate_Descending;

        /// <summary>
        /// A date filter handled like CreateDate: string values, the DateTime value type and no
        /// unwrapping.
        /// </summary>
        [Alias("FilterBy_DateTime_UpdateDate")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Update date.",
            DontShow = false)]
        public string[] UpdateDate;

        /// <summary>
        /// Counts toward the one-sort limit like every other SortBy_ switch. It names UpdateDate as
        /// the property of the Order it adds.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by UpdateDate.",
            DontShow = false)]
        public SwitchParameter SortBy_UpdateDate_Ascending;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by UpdateDate.",
            DontShow = false)]
        public SwitchParameter SortBy_UpdateDate_Descending;

        /// <summary>
        /// The first of the string-typed filters. Elements are unwrapped from PSObject and passed
        /// with the String type name. The two switches that follow let results be ordered by this
        /// property.
        /// </summary>
        [Alias("FilterBy_String_ExportEmailAddress", "FilterBy_String_ExportEmailAddress_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Export email address.",
            DontShow = false)]
        public object[] ExportEmailAddress;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by ExportEmailAddress.",
            DontShow = false)]
        public SwitchParameter SortBy_ExportEmailAddress_Ascending;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by ExportEmailAddress.",
            DontShow = false)]
        public SwitchParameter SortBy_ExportEmailAddress_Descending;

        /// <summary>
        /// The help text says this matches the stored encrypted value. Supplied values are passed
        /// on as given; nothing in this class encrypts or decrypts them.
        /// </summary>
        [Alias("FilterBy_String_ExportPasswordEncrypted", "FilterBy_String_ExportPasswordEncrypted_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Export password (encrypted, actual value stored in the database).",
            DontShow = false)]
        public object[] ExportPasswordEncrypted;

        /// <summary>
        /// Ordering by this property sorts on the stored encrypted text, because that is the
        /// property name placed in the Order.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by ExportPasswordEncrypted.",
            DontShow = false)]
        public SwitchParameter SortBy_ExportPasswordEncrypted_Ascending;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by ExportPasswordEncrypted.",
            DontShow = false)]
        public SwitchParameter SortBy_ExportPasswordEncrypted_Descending;

        /// <summary>
        /// A String filter on ExportUserName. Values that arrive as PSObject are reduced to their
        /// base objects first.
        /// </summary>
        [Alias("FilterBy_String_ExportUserName", "FilterBy_String_ExportUserName_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Export user name.",
            DontShow = false)]
        public object[] ExportUserName;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by ExportUserName.",
            DontShow = false)]
        public SwitchParameter SortBy_ExportUserName_Ascending;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by ExportUserName.",
            DontShow = false)]
        public SwitchParameter SortBy_ExportUserName_Descending;

        /// <summary>
        /// The help calls this property a regular expression, but the supplied values go to
        /// RetrieveFiltersForParameter the same way as any other String filter. The pattern is not
        /// evaluated in this class.
        /// </summary>
        [Alias("FilterBy_String_FolderFilter", "FilterBy_String_FolderFilter_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Folder filter regular expression.",
            DontShow = false)]
        public object[] FolderFilter;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by FolderFilter.",
            DontShow = false)]
        public SwitchParameter SortBy_FolderFilter_Ascending;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by FolderFilter.",
            DontShow = false)]
        public SwitchParameter SortBy_FolderFilter_Descending;

        /// <summary>
        /// Another String filter. The help text limits when the stored property has a value, but
        /// this parameter is handled like the other string filters.
        /// </summary>
        [Alias("FilterBy_String_PublicFolderPath", "FilterBy_String_PublicFolderPath_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = @"Public folder root path.
            This value is only set if the ""mailbox"" is a public folder.",
            DontShow = false)]
        public object[] PublicFolderPath;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by PublicFolderPath.",
            DontShow = false)]
        public SwitchParameter SortBy_PublicFolderPath_Ascending;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by PublicFolderPath.",
            DontShow = false)]
        public SwitchParameter SortBy_PublicFolderPath_Descending;

        /// <summary>
        /// A String filter on ImportEmailAddress that mirrors ExportEmailAddress, with its own pair
        /// of sort switches.
        /// </summary>
        [Alias("FilterBy_String_ImportEmailAddress", "FilterBy_String_ImportEmailAddress_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Import email address.",
            DontShow = false)]
        public object[] ImportEmailAddress;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by ImportEmailAddress.",
            DontShow = false)]
        public SwitchParameter SortBy_ImportEmailAddress_Ascending;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by ImportEmailAddress.",
            DontShow = false)]
        public SwitchParameter SortBy_ImportEmailAddress_Descending;

        /// <summary>
        /// Like ExportPasswordEncrypted, this is compared as supplied against the stored form; no
        /// transformation happens here.
        /// </summary>
        [Alias("FilterBy_String_ImportPasswordEncrypted", "FilterBy_String_ImportPasswordEncrypted_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Import password (encrypted, actual value stored in the database).",
            DontShow = false)]
        public object[] ImportPasswordEncrypted;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by ImportPasswordEncrypted.",
            DontShow = false)]
        public SwitchParameter SortBy_ImportPasswordEncrypted_Ascending;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by ImportPasswordEncrypted.",
            DontShow = false)]
        public SwitchParameter SortBy_ImportPasswordEncrypted_Descending;

        /// <summary>
        /// A String filter on ImportUserName, with the same unwrapping and sort pair as the
        /// export-side user name.
        /// </summary>
        [Alias("FilterBy_String_ImportUserName", "FilterBy_String_ImportUserName_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Import user name.",
            DontShow = false)]
        public object[] ImportUserName;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by ImportUserName.",
            DontShow = false)]
        public SwitchParameter SortBy_ImportUserName_Ascending;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by ImportUserName.",
            DontShow = false)]
        public SwitchParameter SortBy_ImportUserName_Descending;

        /// <summary>
        /// A String filter on AdvancedOptions. Several values can be given and are passed as one
        /// array.
        /// </summary>
        [Alias("FilterBy_String_AdvancedOptions", "FilterBy_String_AdvancedOptions_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Advanced options.",
            DontShow = false)]
        public object[] AdvancedOptions;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by AdvancedOptions.",
            DontShow = false)]
        public SwitchParameter SortBy_AdvancedOptions_Ascending;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by AdvancedOptions.",
            DontShow = false)]
        public SwitchParameter SortBy_AdvancedOptions_Descending;

        /// <summary>
        /// Numeric in meaning, but declared object[] and sent with the Int64 type name. This class
        /// only unwraps the elements; any conversion to numbers happens in
        /// RetrieveFiltersForParameter.
        /// </summary>
        [Alias("FilterBy_Int64_LicensesUsed", "FilterBy_Int64_LicensesUsed_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Licenses consumed.",
            DontShow = false)]
        public object[] LicensesUsed;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by LicensesUsed.",
            DontShow = false)]
        public SwitchParameter SortBy_LicensesUsed_Ascending;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by LicensesUsed.",
            DontShow = false)]
        public SwitchParameter SortBy_LicensesUsed_Descending;

        /// <summary>
        /// Handled exactly like LicensesUsed, with the Int64 type name, on the LastLicensesUsed
        /// property.
        /// </summary>
        [Alias("FilterBy_Int64_LastLicensesUsed", "FilterBy_Int64_LastLicensesUsed_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Last licenses consumed.",
            DontShow = false)]
        public object[] LastLicensesUsed;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by LastLicensesUsed.",
            DontShow = false)]
        public SwitchParameter SortBy_LastLicensesUsed_Ascending;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by LastLicensesUsed.",
            DontShow = false)]
        public SwitchParameter SortBy_LastLicensesUsed_Descending;

        /// <summary>
        /// A Guid filter with no sort switches, the same as Id, ConnectorId, CustomerEndUserId and
        /// UserId.
        /// </summary>
        [Alias("FilterBy_Guid_LastCorrelationId", "FilterBy_Guid_LastCorrelationId_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Last correlation ID.",
            DontShow = false)]
        public object[] LastCorrelationId;

        /// <summary>
        /// A String filter on Categories with its own ascending and descending switches.
        /// </summary>
        [Alias("FilterBy_String_Categories", "FilterBy_String_Categories_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Categories.",
            DontShow = false)]
        public object[] Categories;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by Categories.",
            DontShow = false)]
        public SwitchParameter SortBy_Categories_Ascending;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by Categories.",
            DontShow = false)]
        public SwitchParameter SortBy_Categories_Descending;

        /// <summary>
        /// A date filter. If ItemStartDate is also given, both filters go into the same top-level
        /// condition.
        /// </summary>
        [Alias("FilterBy_DateTime_ItemEndDate")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Item end date.",
            DontShow = false)]
        public string[] ItemEndDate;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by ItemEndDate.",
            DontShow = false)]
        public SwitchParameter SortBy_ItemEndDate_Ascending;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by ItemEndDate.",
            DontShow = false)]
        public SwitchParameter SortBy_ItemEndDate_Descending;

        /// <summary>
        /// A date filter sent with the DateTime value type. It has no unwrapping step because it is
        /// typed string[].
        /// </summary>
        [Alias("FilterBy_DateTime_ItemStartDate")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Item start date.",
            DontShow = false)]
        public string[] ItemStartDate;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by ItemStartDate.",
            DontShow = false)]
        public SwitchParameter SortBy_ItemStartDate_Ascending;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by ItemStartDate.",
            DontShow = false)]
        public SwitchParameter SortBy_ItemStartDate_Descending;

        /// <summary>
        /// A String filter on ExportLibrary. Its sort pair follows the same one-sort rule.
        /// </summary>
        [Alias("FilterBy_String_ExportLibrary", "FilterBy_String_ExportLibrary_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Export Library.",
            DontShow = false)]
        public object[] ExportLibrary;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by ExportLibrary.",
            DontShow = false)]
        public SwitchParameter SortBy_ExportLibrary_Ascending;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by ExportLibrary.",
            DontShow = false)]
        public SwitchParameter SortBy_ExportLibrary_Descending;

        /// <summary>
        /// A String filter on ExportUrl. The values are not parsed as URLs here.
        /// </summary>
        [Alias("FilterBy_String_ExportUrl", "FilterBy_String_ExportUrl_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Export Url.",
            DontShow = false)]
        public object[] ExportUrl;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by ExportUrl.",
            DontShow = false)]
        public SwitchParameter SortBy_ExportUrl_Ascending;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by ExportUrl.",
            DontShow = false)]
        public SwitchParameter SortBy_ExportUrl_Descending;

        /// <summary>
        /// A String filter on ImportLibrary that mirrors ExportLibrary.
        /// </summary>
        [Alias("FilterBy_String_ImportLibrary", "FilterBy_String_ImportLibrary_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Import Library.",
            DontShow = false)]
        public object[] ImportLibrary;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by ImportLibrary.",
            DontShow = false)]
        public SwitchParameter SortBy_ImportLibrary_Ascending;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by ImportLibrary.",
            DontShow = false)]
        public SwitchParameter SortBy_ImportLibrary_Descending;

        /// <summary>
        /// A String filter on ImportUrl that mirrors ExportUrl.
        /// </summary>
        [Alias("FilterBy_String_ImportUrl", "FilterBy_String_ImportUrl_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Import Url.",
            DontShow = false)]
        public object[] ImportUrl;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by ImportUrl.",
            DontShow = false)]
        public SwitchParameter SortBy_ImportUrl_Ascending;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by ImportUrl.",
            DontShow = false)]
        public SwitchParameter SortBy_ImportUrl_Descending;

        /// <summary>
        /// A String filter on Token. It is unwrapped and passed on like the other object[] filters.
        /// </summary>
        [Alias("FilterBy_String_Token", "FilterBy_String_Token_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Token.",
            DontShow = false)]
        public object[] Token;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by Token.",
            DontShow = false)]
        public SwitchParameter SortBy_Token_Ascending;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by Token.",
            DontShow = false)]
        public SwitchParameter SortBy_Token_Descending;

        /// <summary>
        /// A date filter on MspcSynchronizationDate, sent with the DateTime value type, with an
        /// ascending and a descending sort switch.
        /// </summary>
        [Alias("FilterBy_DateTime_MspcSynchronizationDate")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "The mailbox synchronization date for Mspc.",
            DontShow = false)]
        public string[] MspcSynchronizationDate;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by MspcSynchronizationDate.",
            DontShow = false)]
        public SwitchParameter SortBy_MspcSynchronizationDate_Ascending;

        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by MspcSynchronizationDate.",
            DontShow = false)]
        public SwitchParameter SortBy_MspcSynchronizationDate_Descending;

        /// <summary>
        /// The strings should name members of the SubscriptionStatus enum. InternalProcess passes
        /// that enum's assembly-qualified name with them. No sort switches exist for this property.
        /// </summary>
        [Alias("FilterBy_SyncSubscriptionStatus")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Filter by SyncSubscriptionStatus.",
            DontShow = false)]
        public string[] SyncSubscriptionStatus;

        /// <summary>
        /// As with SyncSubscriptionStatus, but the values belong to the UserStatus enum.
        /// </summary>
        [Alias("FilterBy_Status")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Filter by Status.",
            DontShow = false)]
        public string[] Status;

        #endregion

        #region Private Methods

        /// <summary>
        /// Runs the parameter blocks in declaration order. Each filter block appends whatever list
        /// RetrieveFiltersForParameter returns, and each bound sort switch appends one Order. Only
        /// after all blocks have run does it check the order count and convert the lists into
        /// arrays on the request. As a result, the order of the blocks decides the order of the
        /// filters in the request's condition.
        /// </summary>
        protected override void InternalProcess()
        {
            // Every filter for the mailbox entity itself collects here, and the list later becomes
            // the request's top-level Condition.
            List<Filter> filters = new List<Filter>();
            // By the time the request is built this list holds zero or one entry; see the count
            // check after the last parameter block.
            List<Order> orders = new List<Order>();
            // Entries come only from the loop over otherEntityToFiltersDictionary further down.
            List<Join> joins = new List<Join>();
            // Each key is a pair of strings. When joins are built, Item2 is read as the other
            // entity's name or alias, and the value list becomes that join's own condition.
            Dictionary<Tuple<string, string>, List<Filter>> otherEntityToFiltersDictionary = new Dictionary<Tuple<string, string>, List<Filter>>();
            // ContainsKey tests whether the caller bound the parameter, not what value it holds.
            // Parameters left unbound add no filter.
            if (MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Replaces each PSObject element with its BaseObject, so a Guid piped in from
                // another cmdlet is passed on as a Guid rather than a wrapper. A null element is
                // not a PSObject and passes through as null. The result overwrites the parameter
                // field.
                Id = Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // The arguments are the value type (Other for anything that is not a date, enum or
                // bool), the parameter name, the type name, the entity property name and the
                // values. In every call in this method the parameter name and the property name
                // are the same.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Other, "Id", "Guid", "Id", Id));
            }

            if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                // No unwrapping step here, because the parameter is a single string rather than an
                // object array.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Bool, "IsDeleted", "Boolean", "IsDeleted", IsDeleted));
            }

            if (MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
            {
                // The same unwrap-then-filter sequence as for Id, using the ConnectorId field.
                ConnectorId = ConnectorId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Other, "ConnectorId", "Guid", "ConnectorId", ConnectorId));
            }

            if (MyInvocation.BoundParameters.ContainsKey("CustomerEndUserId"))
            {
                CustomerEndUserId = CustomerEndUserId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Other, "CustomerEndUserId", "Guid", "CustomerEndUserId", CustomerEndUserId));
            }

            if (MyInvocation.BoundParameters.ContainsKey("UserId"))
            {
                // UserId is unwrapped in place before filtering, so after this runs the field
                // holds base objects.
                UserId = UserId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Other, "UserId", "Guid", "UserId", UserId));
            }

            if (MyInvocation.BoundParameters.ContainsKey("CreateDate"))
            {
                // Date filters use the DateTime value type and the type name DateTime, and pass
                // the string array unchanged.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "CreateDate", "DateTime", "CreateDate", CreateDate));
            }

            // The ascending and descending switches are tested separately. Passing both gives two
            // Orders for CreateDate and triggers the exception after the last block.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending"))
            {
                orders.Add(new Order { PropertyName = "CreateDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending"))
            {
                orders.Add(new Order { PropertyName = "CreateDate", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "UpdateDate", "DateTime", "UpdateDate", UpdateDate));
            }

            // Each Order sets only PropertyName and IsAscending. Which direction results come back
            // in is decided by IsAscending alone.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending"))
            {
                orders.Add(new Order { PropertyName = "UpdateDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending"))
            {
                orders.Add(new Order { PropertyName = "UpdateDate", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("ExportEmailAddress"))
            {
                // From here on, every object[] filter repeats this unwrap step before its
                // RetrieveFiltersForParameter call.
                ExportEmailAddress = ExportEmailAddress.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Other, "ExportEmailAddress", "String", "ExportEmailAddress", ExportEmailAddress));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ExportEmailAddress_Ascending"))
            {
                orders.Add(new Order { PropertyName = "ExportEmailAddress", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ExportEmailAddress_Descending"))
            {
                orders.Add(new Order { PropertyName = "ExportEmailAddress", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("ExportPasswordEncrypted"))
            {
                ExportPasswordEncrypted = ExportPasswordEncrypted.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // The encrypted value is passed on exactly as supplied after unwrapping.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Other, "ExportPasswordEncrypted", "String", "ExportPasswordEncrypted", ExportPasswordEncrypted));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ExportPasswordEncrypted_Ascending"))
            {
                orders.Add(new Order { PropertyName = "ExportPasswordEncrypted", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ExportPasswordEncrypted_Descending"))
            {
                orders.Add(new Order { PropertyName = "ExportPasswordEncrypted", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("ExportUserName"))
            {
                ExportUserName = ExportUserName.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Other, "ExportUserName", "String", "ExportUserName", ExportUserName));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ExportUserName_Ascending"))
            {
                orders.Add(new Order { PropertyName = "ExportUserName", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ExportUserName_Descending"))
            {
                orders.Add(new Order { PropertyName = "ExportUserName", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("FolderFilter"))
            {
                FolderFilter = FolderFilter.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // The regular-expression text is treated as an ordinary String value.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Other, "FolderFilter", "String", "FolderFilter", FolderFilter));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_FolderFilter_Ascending"))
            {
                orders.Add(new Order { PropertyName = "FolderFilter", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_FolderFilter_Descending"))
            {
                orders.Add(new Order { PropertyName = "FolderFilter", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("PublicFolderPath"))
            {
                PublicFolderPath = PublicFolderPath.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Other, "PublicFolderPath", "String", "PublicFolderPath", PublicFolderPath));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_PublicFolderPath_Ascending"))
            {
                orders.Add(new Order { PropertyName = "PublicFolderPath", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_PublicFolderPath_Descending"))
            {
                orders.Add(new Order { PropertyName = "PublicFolderPath", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("ImportEmailAddress"))
            {
                ImportEmailAddress = ImportEmailAddress.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Several addresses can be given at once; all of them go to a single
                // RetrieveFiltersForParameter call.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Other, "ImportEmailAddress", "String", "ImportEmailAddress", ImportEmailAddress));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ImportEmailAddress_Ascending"))
            {
                orders.Add(new Order { PropertyName = "ImportEmailAddress", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ImportEmailAddress_Descending"))
            {
                orders.Add(new Order { PropertyName = "ImportEmailAddress", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("ImportPasswordEncrypted"))
            {
                ImportPasswordEncrypted = ImportPasswordEncrypted.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Other, "ImportPasswordEncrypted", "String", "ImportPasswordEncrypted", ImportPasswordEncrypted));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ImportPasswordEncrypted_Ascending"))
            {
                orders.Add(new Order { PropertyName = "ImportPasswordEncrypted", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ImportPasswordEncrypted_Descending"))
            {
                orders.Add(new Order { PropertyName = "ImportPasswordEncrypted", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("ImportUserName"))
            {
                ImportUserName = ImportUserName.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Other, "ImportUserName", "String", "ImportUserName", ImportUserName));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ImportUserName_Ascending"))
            {
                orders.Add(new Order { PropertyName = "ImportUserName", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ImportUserName_Descending"))
            {
                orders.Add(new Order { PropertyName = "ImportUserName", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("AdvancedOptions"))
            {
                AdvancedOptions = AdvancedOptions.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Other, "AdvancedOptions", "String", "AdvancedOptions", AdvancedOptions));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_AdvancedOptions_Ascending"))
            {
                orders.Add(new Order { PropertyName = "AdvancedOptions", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_AdvancedOptions_Descending"))
            {
                orders.Add(new Order { PropertyName = "AdvancedOptions", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("LicensesUsed"))
            {
                LicensesUsed = LicensesUsed.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Int64 is only the type name handed over. At this point the elements may still be
                // strings or boxed numbers.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Other, "LicensesUsed", "Int64", "LicensesUsed", LicensesUsed));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_LicensesUsed_Ascending"))
            {
                orders.Add(new Order { PropertyName = "LicensesUsed", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_LicensesUsed_Descending"))
            {
                orders.Add(new Order { PropertyName = "LicensesUsed", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("LastLicensesUsed"))
            {
                LastLicensesUsed = LastLicensesUsed.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Other, "LastLicensesUsed", "Int64", "LastLicensesUsed", LastLicensesUsed));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_LastLicensesUsed_Ascending"))
            {
                orders.Add(new Order { PropertyName = "LastLicensesUsed", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_LastLicensesUsed_Descending"))
            {
                orders.Add(new Order { PropertyName = "LastLicensesUsed", IsAscending = false });
            }

            // No sort block follows, because the class declares no sort switches for this
            // property.
            if (MyInvocation.BoundParameters.ContainsKey("LastCorrelationId"))
            {
                LastCorrelationId = LastCorrelationId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Other, "LastCorrelationId", "Guid", "LastCorrelationId", LastCorrelationId));
            }

            if (MyInvocation.BoundParameters.ContainsKey("Categories"))
            {
                Categories = Categories.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Other, "Categories", "String", "Categories", Categories));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Categories_Ascending"))
            {
                orders.Add(new Order { PropertyName = "Categories", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Categories_Descending"))
            {
                orders.Add(new Order { PropertyName = "Categories", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("ItemEndDate"))
            {
                // The ItemEndDate and ItemStartDate filters are added independently, so a caller
                // can bound one side or both.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "ItemEndDate", "DateTime", "ItemEndDate", ItemEndDate));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ItemEndDate_Ascending"))
            {
                orders.Add(new Order { PropertyName = "ItemEndDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ItemEndDate_Descending"))
            {
                orders.Add(new Order { PropertyName = "ItemEndDate", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("ItemStartDate"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "ItemStartDate", "DateTime", "ItemStartDate", ItemStartDate));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ItemStartDate_Ascending"))
            {
                orders.Add(new Order { PropertyName = "ItemStartDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ItemStartDate_Descending"))
            {
                orders.Add(new Order { PropertyName = "ItemStartDate", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("ExportLibrary"))
            {
                ExportLibrary = ExportLibrary.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Other, "ExportLibrary", "String", "ExportLibrary", ExportLibrary));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ExportLibrary_Ascending"))
            {
                orders.Add(new Order { PropertyName = "ExportLibrary", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ExportLibrary_Descending"))
            {
                orders.Add(new Order { PropertyName = "ExportLibrary", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("ExportUrl"))
            {
                ExportUrl = ExportUrl.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Other, "ExportUrl", "String", "ExportUrl", ExportUrl));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ExportUrl_Ascending"))
            {
                orders.Add(new Order { PropertyName = "ExportUrl", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ExportUrl_Descending"))
            {
                orders.Add(new Order { PropertyName = "ExportUrl", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("ImportLibrary"))
            {
                ImportLibrary = ImportLibrary.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Other, "ImportLibrary", "String", "ImportLibrary", ImportLibrary));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ImportLibrary_Ascending"))
            {
                orders.Add(new Order { PropertyName = "ImportLibrary", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ImportLibrary_Descending"))
            {
                orders.Add(new Order { PropertyName = "ImportLibrary", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("ImportUrl"))
            {
                ImportUrl = ImportUrl.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Other, "ImportUrl", "String", "ImportUrl", ImportUrl));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ImportUrl_Ascending"))
            {
                orders.Add(new Order { PropertyName = "ImportUrl", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ImportUrl_Descending"))
            {
                orders.Add(new Order { PropertyName = "ImportUrl", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("Token"))
            {
                Token = Token.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Other, "Token", "String", "Token", Token));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Token_Ascending"))
            {
                orders.Add(new Order { PropertyName = "Token", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Token_Descending"))
            {
                orders.Add(new Order { PropertyName = "Token", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("MspcSynchronizationDate"))
            {
                // The last date filter. Its two sort switches below are the last ones counted
                // before the check.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "MspcSynchronizationDate", "DateTime", "MspcSynchronizationDate", MspcSynchronizationDate));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_MspcSynchronizationDate_Ascending"))
            {
                orders.Add(new Order { PropertyName = "MspcSynchronizationDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_MspcSynchronizationDate_Descending"))
            {
                orders.Add(new Order { PropertyName = "MspcSynchronizationDate", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SyncSubscriptionStatus"))
            {
                // Enum filters pass an assembly-qualified type name instead of a short name such
                // as String or Guid. This tells RetrieveFiltersForParameter exactly which
                // SubscriptionStatus enum the string values belong to.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "SyncSubscriptionStatus", "ManagementProxy.ManagementService.SubscriptionStatus, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "SyncSubscriptionStatus", SyncSubscriptionStatus));
            }

            if (MyInvocation.BoundParameters.ContainsKey("Status"))
            {
                // The same pattern applied to Status, with the UserStatus enum.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "Status", "ManagementProxy.ManagementService.UserStatus, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Status", Status));
            }
            // For example, -SortBy_CreateDate_Ascending -SortBy_Token_Descending leaves two
            // Orders, so Count is 2 and the cmdlet throws before any request is built. Zero or one
            // Order passes.
            if (orders.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            // The request is built only after every parameter block and the sort check have
            // finished, so a rejected sort never produces a request.
            ManagementProxy.ManagementService.RetrieveRequest request = new ManagementProxy.ManagementService.RetrieveRequest();
            // The ticket comes from the base class and is attached unchanged.
            request.Ticket = Ticket;
            // The entity name is taken from the Mailbox type's simple name, so it follows that
            // type's name rather than a literal string.
            request.EntityName = typeof(Mailbox).Name;
            // Offset and Count are copied from PageOffset and PageSize as given.
            request.Offset = PageOffset;
            request.Count = PageSize;
            // One top-level condition holds every mailbox filter. With IsOrCondition false the
            // filters are not alternatives, so each added filter narrows the result further.
            Condition condition = new Condition();
            condition.IsOrCondition = false;
            condition.Filters = filters.ToArray();
            request.Condition = condition;
            // For each group of filters on another entity, resolve the entity's name through
            // entityAliasToEntityNameDictionary and add one left join whose condition holds that
            // group's filters.
            foreach (KeyValuePair<Tuple<string, string>, List<Filter>> keyValuePair in otherEntityToFiltersDictionary)
            {
                Tuple<string, string> entityInfo = keyValuePair.Key;
                string otherEntityAlias = null;
                string otherEntityName;
                // For example, an Item2 of ActiveSubscription is an alias, so OtherEntityName
                // becomes Subscription and OtherEntityAlias stays ActiveSubscription. An Item2 of
                // Customer is not a key, so OtherEntityName is Customer and the alias stays null.
                if (entityAliasToEntityNameDictionary.TryGetValue(entityInfo.Item2, out otherEntityName))
                {
                    otherEntityAlias = entityInfo.Item2;
                }
                else
                {
                    otherEntityName = entityInfo.Item2;
                }

                // A join's condition contains only the filters stored for its key. The mailbox's
                // own filters stay in request.Condition.
                joins.Add(new Join() { Type = ManagementProxy.ManagementService.JoinType.Left, OtherEntityName = otherEntityName, OtherEntityAlias = otherEntityAlias, Condition = new Condition() { Filters = keyValuePair.Value.ToArray() } });
            }

            // ToArray on an empty list gives an empty array, so Joins and Orders are set to
            // arrays, not null, even when nothing was added.
            request.Joins = joins.ToArray();
            request.Orders = orders.ToArray();
            // ApplyDistinct is set only when HasData reports that the Joins array has entries. A
            // left join can return a mailbox once for each matching joined row, and distinct
            // collapses those repeats. Without joins, the flag keeps RetrieveRequest's default.
            if (request.Joins.HasData())
            {
                request.ApplyDistinct = true;
            }

            // Passes the request along with a converter that wraps each returned service Mailbox
            // in a MailboxDTO. RetrieveAll, PageSize and ShouldUnmaskProperties are forwarded so
            // the base method receives the caller's paging and unmasking choices.
            RetrieveEntities<Mailbox, MailboxDTO>(request, (ManagementProxy.ManagementService.Mailbox entity) => new MailboxDTO(entity), RetrieveAll, PageSize, ShouldUnmaskProperties);
        }

        /// <summary>
        /// Each key pairs an entity name with a related entity name. Each value holds a property on
        /// the first entity and a property on the second. For example, (CustomerEndUser,
        /// ActiveSubscription) maps to (ActiveSubscriptionId, Id), and (Workgroup, Customer) maps
        /// to (Id, WorkgroupId). The collection initializer calls Add for each pair, so a repeated
        /// key would throw when the cmdlet object is constructed.
        /// </summary>
        private Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>>() {{ Tuple.Create<string, string>("Customer", "ProjectStats"), Tuple.Create<string, string>("OrganizationId", "OrganizationId") }, { Tuple.Create<string, string>("Customer", "ExtendedProperty"), Tuple.Create<string, string>("Id", "ReferenceEntityId") }, { Tuple.Create<string, string>("CustomerDevice", "CustomerDeviceUser"), Tuple.Create<string, string>("Id", "DeviceId") }, { Tuple.Create<string, string>("CustomerDevice", "CustomerDeviceUserModule"), Tuple.Create<string, string>("Id", "DeviceId") }, { Tuple.Create<string, string>("CustomerDevice", "ExtendedProperty"), Tuple.Create<string, string>("Id", "ReferenceEntityId") }, { Tuple.Create<string, string>("CustomerEndUser", "CustomerDeviceUser"), Tuple.Create<string, string>("Id", "EndUserId") }, { Tuple.Create<string, string>("CustomerEndUser", "CustomerDeviceUserModule"), Tuple.Create<string, string>("Id", "EndUserId") }, { Tuple.Create<string, string>("CustomerEndUser", "Customer"), Tuple.Create<string, string>("OrganizationId", "OrganizationId") }, { Tuple.Create<string, string>("CustomerEndUser", "ActiveSubscription"), Tuple.Create<string, string>("ActiveSubscriptionId", "Id") }, { Tuple.Create<string, string>("CustomerEndUser", "ExtendedProperty"), Tuple.Create<string, string>("Id", "ReferenceEntityId") }, { Tuple.Create<string, string>("CustomerEndUser", "Subscription"), Tuple.Create<string, string>("Id", "ReferenceEntityId") }, { Tuple.Create<string, string>("CustomerGroup", "ExtendedProperty"), Tuple.Create<string, string>("Id", "ReferenceEntityId") }, { Tuple.Create<string, string>("CustomerResource", "ExtendedProperty"), Tuple.Create<string, string>("Id", "ReferenceEntityId") }, { Tuple.Create<string, string>("Endpoint", "ExtendedProperty"), Tuple.Create<string, string>("Id", "ReferenceEntityId") }, { Tuple.Create<string, string>("OfferingInstance", "AssignedToUser"), Tuple.Create<string, string>("AssignedToUserId", "Id") }, { Tuple.Create<string, string>("OfferingInstance", "OfferingMetadata"), Tuple.Create<string, string>("OfferingMetadataId", "Id") }, { Tuple.Create<string, string>("OfferingInstance", "Customer"), Tuple.Create<string, string>("OrganizationId", "OrganizationId") }, { Tuple.Create<string, string>("OrganizationMember", "SystemUser"), Tuple.Create<string, string>("SystemUserId", "Id") }, { Tuple.Create<string, string>("OrganizationMember", "Workgroup"), Tuple.Create<string, string>("OrganizationId", "WorkgroupOrganizationId") }, { Tuple.Create<string, string>("TeamMembership", "SystemUser"), Tuple.Create<string, string>("SystemUserId", "Id") }, { Tuple.Create<string, string>("Workgroup", "Customer"), Tuple.Create<string, string>("Id", "WorkgroupId") }};
        /// <summary>
        /// Maps two join aliases to real entity names: ActiveSubscription to Subscription, and
        /// AssignedToUser to SystemUser. Both aliases appear as related-entity names in the table
        /// above. This is how CustomerEndUser relates to Subscription in two ways there: through
        /// ReferenceEntityId directly, and through ActiveSubscriptionId under the
        /// ActiveSubscription alias.
        /// </summary>
        private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>() {{ "ActiveSubscription", "Subscription" }, { "AssignedToUser", "SystemUser" }};
        #endregion
    }
}
