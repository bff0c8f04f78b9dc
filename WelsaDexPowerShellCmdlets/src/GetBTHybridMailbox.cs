/*
 * Builds a single retrieve request for hybrid mailbox entities from whichever cmdlet parameters
 * the caller actually bound, then hands it to the inherited RetrieveEntities routine, which turns
 * each returned HybridMailbox into a HybridMailboxDTO. InternalProcess checks each parameter by
 * its presence in BoundParameters, not by its value. Filter parameters become Filter objects
 * through the inherited RetrieveFiltersForParameter, and SortBy_ switches become Order entries,
 * with more than one rejected. Paging values, the filters, any joins resolved through the alias
 * dictionary at the bottom of the class, and the single order are then copied onto the request
 * before retrieval runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using WelsaDex.PowerShell.DTOs.BT;
using ObteNix;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets {
    /// <summary>
    /// Get-BTHybridMailbox
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BT_HybridMailbox")]
    [Description("Represents a hybrid mailbox in MigrationWiz.")]
    public class GetBTHybridMailbox : BTBaseCmdLet {

        #region Parameters

        #region DynamicLinq Paging Parameters

        /// <summary>
        /// Page Offset value
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.")]
        public int PageOffset = 0;

        /// <summary>
        /// Page size value, indicates the max amount of entities retrieved in one request.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.")]
        public int PageSize = 100;

        /// <summary>
        /// If set, all results will be returned. The PageOffset and PageSize parameters are ignored in this case.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.")]
        public SwitchParameter RetrieveAll;

        #endregion

        /// <summary>
        /// Indicates whether the cmdlets should return passwords in clear text or not.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.")]
        public bool ShouldUnmaskProperties;

        #region Filtering Parameters

        /// <summary>
        /// ID
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        public object[] Id;

        /// <summary>
        /// Is deleted
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        [Alias("FilterBy_Boolean_IsDeleted")]
        public String IsDeleted;

        /// <summary>
        /// Batch ID
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Batch ID.")]
        [Alias("FilterBy_Guid_BatchId", "FilterBy_Guid_BatchId_IN")]
        public object[] BatchId;

        /// <summary>
        /// Previous batch ID attached
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Previous batch ID attached.")]
        [Alias("FilterBy_Guid_PreBatchId", "FilterBy_Guid_PreBatchId_IN")]
        public object[] PreBatchId;

        /// <summary>
        /// Connector ID
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Connector ID.")]
        [Alias("FilterBy_Guid_ConnectorId", "FilterBy_Guid_ConnectorId_IN")]
        public object[] ConnectorId;

        /// <summary>
        /// Organization Unit ID
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Organization Unit ID.")]
        [Alias("FilterBy_Guid_OrganizationalUnitId", "FilterBy_Guid_OrganizationalUnitId_IN")]
        public object[] OrganizationalUnitId;

        /// <summary>
        /// Create date
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Create date.")]
        [Alias("FilterBy_DateTime_CreateDate")]
        public string[] CreateDate;

        /// <summary>
        /// Sort by CreateDate
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.")]
        public SwitchParameter SortBy_CreateDate_Ascending;

        /// <summary>
        /// Sort by CreateDate
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.")]
        public SwitchParameter SortBy_CreateDate_Descending;

        /// <summary>
        /// Update date
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Update date.")]
        [Alias("FilterBy_DateTime_UpdateDate")]
        public string[] UpdateDate;

        /// <summary>
        /// Sort by UpdateDate
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.")]
        public SwitchParameter SortBy_UpdateDate_Ascending;

        /// <summary>
        /// Sort by UpdateDate
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.")]
        public SwitchParameter SortBy_UpdateDate_Descending;

        /// <summary>
        /// Version
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        [Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
        public object[] Version;

        /// <summary>
        /// Sort by Version
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter SortBy_Version_Ascending;

        /// <summary>
        /// Sort by Version
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter SortBy_Version_Descending;

        /// <summary>
        /// Primary SMTP address
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Primary SMTP address.")]
        [Alias("FilterBy_String_PrimarySMTPAddress", "FilterBy_String_PrimarySMTPAddress_IN")]
        public object[] PrimarySMTPAddress;

        /// <summary>
        /// Sort by PrimarySMTPAddress
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by PrimarySMTPAddress.")]
        public SwitchParameter SortBy_PrimarySMTPAddress_Ascending;

        /// <summary>
        /// Sort by PrimarySMTPAddress
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by PrimarySMTPAddress.")]
        public SwitchParameter SortBy_PrimarySMTPAddress_Descending;

        /// <summary>
        /// Status
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Filter by Status.")]
        [Alias("FilterBy_Status")]
        public string[] Status;

        /// <summary>
        /// Status message
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Status message.")]
        [Alias("FilterBy_String_StatusMessage", "FilterBy_String_StatusMessage_IN")]
        public object[] StatusMessage;

        /// <summary>
        /// Sort by StatusMessage
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by StatusMessage.")]
        public SwitchParameter SortBy_StatusMessage_Ascending;

        /// <summary>
        /// Sort by StatusMessage
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by StatusMessage.")]
        public SwitchParameter SortBy_StatusMessage_Descending;

        /// <summary>
        /// Exchange Guid
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Exchange Guid.")]
        [Alias("FilterBy_Guid_ExchangeGuid", "FilterBy_Guid_ExchangeGuid_IN")]
        public object[] ExchangeGuid;

        /// <summary>
        /// Delegate Group Id
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Delegate Group Id.")]
        [Alias("FilterBy_Guid_DelegateGroupId", "FilterBy_Guid_DelegateGroupId_IN")]
        public object[] DelegateGroupId;

        /// <summary>
        /// ID of the license pack attached to this hybrid mailbox
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID of the license pack attached to this hybrid mailbox.")]
        [Alias("FilterBy_Guid_LicensePackId", "FilterBy_Guid_LicensePackId_IN")]
        public object[] LicensePackId;

        /// <summary>
        /// License status
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Filter by LicenseStatus.")]
        [Alias("FilterBy_LicenseStatus")]
        public string[] LicenseStatus;

        /// <summary>
        /// Mailbox items count
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Mailbox items count.")]
        [Alias("FilterBy_Int32_MailboxItemsCount", "FilterBy_Int32_MailboxItemsCount_IN")]
        public object[] MailboxItemsCount;

        /// <summary>
        /// Sort by MailboxItemsCount
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by MailboxItemsCount.")]
        public SwitchParameter SortBy_MailboxItemsCount_Ascending;

        /// <summary>
        /// Sort by MailboxItemsCount
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by MailboxItemsCount.")]
        public SwitchParameter SortBy_MailboxItemsCount_Descending;

        /// <summary>
        /// Mailbox size in KB
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Mailbox size in KB.")]
        [Alias("FilterBy_Int32_MailboxSizeInKB", "FilterBy_Int32_MailboxSizeInKB_IN")]
        public object[] MailboxSizeInKB;

        /// <summary>
        /// Sort by MailboxSizeInKB
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by MailboxSizeInKB.")]
        public SwitchParameter SortBy_MailboxSizeInKB_Ascending;

        /// <summary>
        /// Sort by MailboxSizeInKB
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by MailboxSizeInKB.")]
        public SwitchParameter SortBy_MailboxSizeInKB_Descending;

        /// <summary>
        /// Recipient type details
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Recipient type details.")]
        [Alias("FilterBy_String_RecipientTypeDetails", "FilterBy_String_RecipientTypeDetails_IN")]
        public object[] RecipientTypeDetails;

        /// <summary>
        /// Sort by RecipientTypeDetails
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by RecipientTypeDetails.")]
        public SwitchParameter SortBy_RecipientTypeDetails_Ascending;

        /// <summary>
        /// Sort by RecipientTypeDetails
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by RecipientTypeDetails.")]
        public SwitchParameter SortBy_RecipientTypeDetails_Descending;

        /// <summary>
        /// User principal name
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "User principal name.")]
        [Alias("FilterBy_String_UserPrincipalName", "FilterBy_String_UserPrincipalName_IN")]
        public object[] UserPrincipalName;

        /// <summary>
        /// Sort by UserPrincipalName
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by UserPrincipalName.")]
        public SwitchParameter SortBy_UserPrincipalName_Ascending;

        /// <summary>
        /// Sort by UserPrincipalName
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by UserPrincipalName.")]
        public SwitchParameter SortBy_UserPrincipalName_Descending;

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public GetBTHybridMailbox()
            : base() {
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Processes records
        /// </summary>
        protected override void InternalProcess() {

            // Accumulates every Filter produced from the bound filter parameters; all of them end
            // up in one Condition on the request, in the order the parameter checks below run.
            List<Filter> allFilters = new List<Filter>();
            // Holds the sort requested by SortBy_ switches; the check after the parameter blocks
            // lets at most one entry through, so the request carries zero or one order.
            List<Order> orders = new List<Order>();
            // Filled from joinedFilters just before the request is sent; each entry becomes one
            // Join on the request.
            List<Join> joins = new List<Join>();
            // Key Item2 is read as either an alias from entityAliasToEntityNameDictionary or a
            // plain entity name, and the value list becomes that join's condition; Item1 of the
            // key is not read in this method.
            Dictionary<Tuple<String, String>, List<Filter>> joinedFilters = new Dictionary<Tuple<String, String>, List<Filter>>();

            #region Combine parameters into conditions and orders

            // Presence in BoundParameters is what matters, so a parameter passed explicitly is
            // handled even if its value is empty, while an unbound one adds nothing to the query.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id")) {
                // PowerShell can hand array elements over wrapped in PSObject, for example when
                // they come from variables or pipeline output; taking BaseObject passes the
                // underlying Guid, string or int on instead of the wrapper. The field is
                // overwritten with the unwrapped array, so later reads of Id see plain values.
                this.Id = Id.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                // The third argument names the value type the strings or objects should be read
                // as, here "Guid"; the other blocks pass "Int32", "String", "DateTime", "Boolean"
                // or an assembly-qualified enum name in the same position.
                allFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "Id", "Guid", "Id", Id));
            }

            // IsDeleted is a single string rather than an array, so it skips the PSObject
            // unwrapping used for the object[] parameters.
            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted")) {
                // The lone value is wrapped in a one-element array because
                // RetrieveFiltersForParameter is called with an array of values in every block;
                // the Boolean value-type kind is used instead of Generic.
                allFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Boolean, "IsDeleted", "Boolean", "IsDeleted", new object[] { IsDeleted }));
            }

            // Same pattern as Id: unwrap PSObject elements, then build Guid filters on the BatchId
            // property.
            if (this.MyInvocation.BoundParameters.ContainsKey("BatchId")) {
                this.BatchId = BatchId.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                allFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "BatchId", "Guid", "BatchId", BatchId));
            }

            // PreBatchId follows the same unwrap-then-filter pattern with "Guid" as the value
            // type.
            if (this.MyInvocation.BoundParameters.ContainsKey("PreBatchId")) {
                this.PreBatchId = PreBatchId.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                allFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "PreBatchId", "Guid", "PreBatchId", PreBatchId));
            }

            // ConnectorId values are unwrapped and filtered as Guids, like the other identifier
            // parameters.
            if (this.MyInvocation.BoundParameters.ContainsKey("ConnectorId")) {
                this.ConnectorId = ConnectorId.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                allFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "ConnectorId", "Guid", "ConnectorId", ConnectorId));
            }

            // OrganizationalUnitId values are unwrapped and filtered as Guids.
            if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationalUnitId")) {
                this.OrganizationalUnitId = OrganizationalUnitId.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                allFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "OrganizationalUnitId", "Guid", "OrganizationalUnitId", OrganizationalUnitId));
            }

            // CreateDate is declared string[], so PowerShell has already bound the values as
            // strings and no PSObject unwrapping is done; the DateTime value-type kind is passed
            // instead of Generic.
            if (this.MyInvocation.BoundParameters.ContainsKey("CreateDate")) {
                allFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "CreateDate", "DateTime", "CreateDate", CreateDate));
            }

            // Only presence of the switch is checked, so even -SortBy_CreateDate_Ascending:$false
            // adds an ascending order here.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending")) {
                orders.Add(new Order() { PropertyName = "CreateDate", IsAscending = true });
            }

            // Giving both the ascending and descending CreateDate switches adds two orders, which
            // the count check after the last block rejects.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending")) {
                orders.Add(new Order() { PropertyName = "CreateDate", IsAscending = false });
            }

            // UpdateDate mirrors CreateDate: string values with the DateTime value-type kind and
            // no unwrapping.
            if (this.MyInvocation.BoundParameters.ContainsKey("UpdateDate")) {
                allFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "UpdateDate", "DateTime", "UpdateDate", UpdateDate));
            }

            // Ascending UpdateDate order; like every SortBy_ block it counts toward the
            // single-order limit.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending")) {
                orders.Add(new Order() { PropertyName = "UpdateDate", IsAscending = true });
            }

            // Descending UpdateDate order, added only when the switch is bound.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending")) {
                orders.Add(new Order() { PropertyName = "UpdateDate", IsAscending = false });
            }

            // Version values are unwrapped and passed with "Int32" as the value type, so a call
            // such as -Version 3,4 supplies two integer values for the Version property.
            if (this.MyInvocation.BoundParameters.ContainsKey("Version")) {
                this.Version = Version.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                allFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "Version", "Int32", "Version", Version));
            }

            // Sort switches are handled right after their property's filter, but that placement
            // has no effect because only one order can survive the check below.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending")) {
                orders.Add(new Order() { PropertyName = "Version", IsAscending = true });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending")) {
                orders.Add(new Order() { PropertyName = "Version", IsAscending = false });
            }

            // Email addresses are unwrapped and filtered with "String" as the value type.
            if (this.MyInvocation.BoundParameters.ContainsKey("PrimarySMTPAddress")) {
                this.PrimarySMTPAddress = PrimarySMTPAddress.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                allFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "PrimarySMTPAddress", "String", "PrimarySMTPAddress", PrimarySMTPAddress));
            }

            // Ascending sort on PrimarySMTPAddress.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_PrimarySMTPAddress_Ascending")) {
                orders.Add(new Order() { PropertyName = "PrimarySMTPAddress", IsAscending = true });
            }

            // Descending sort on PrimarySMTPAddress.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_PrimarySMTPAddress_Descending")) {
                orders.Add(new Order() { PropertyName = "PrimarySMTPAddress", IsAscending = false });
            }

            // Status is string[] and is passed without unwrapping, using the Enum value-type kind
            // rather than Generic.
            if (this.MyInvocation.BoundParameters.ContainsKey("Status")) {
                // The value-type argument is the assembly-qualified name of HybridMigrationStatus
                // written as a literal string, so renaming or moving that enum or its assembly
                // means updating this text by hand.
                allFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "Status", "ManagementProxy.ManagementService.HybridMigrationStatus, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Status", Status));
            }

            // StatusMessage values are unwrapped and filtered as strings.
            if (this.MyInvocation.BoundParameters.ContainsKey("StatusMessage")) {
                this.StatusMessage = StatusMessage.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                allFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "StatusMessage", "String", "StatusMessage", StatusMessage));
            }

            // Ascending sort on StatusMessage.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_StatusMessage_Ascending")) {
                orders.Add(new Order() { PropertyName = "StatusMessage", IsAscending = true });
            }

            // Descending sort on StatusMessage.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_StatusMessage_Descending")) {
                orders.Add(new Order() { PropertyName = "StatusMessage", IsAscending = false });
            }

            // ExchangeGuid values are unwrapped and filtered as Guids.
            if (this.MyInvocation.BoundParameters.ContainsKey("ExchangeGuid")) {
                this.ExchangeGuid = ExchangeGuid.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                allFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "ExchangeGuid", "Guid", "ExchangeGuid", ExchangeGuid));
            }

            // DelegateGroupId values are unwrapped and filtered as Guids.
            if (this.MyInvocation.BoundParameters.ContainsKey("DelegateGroupId")) {
                this.DelegateGroupId = DelegateGroupId.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                allFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "DelegateGroupId", "Guid", "DelegateGroupId", DelegateGroupId));
            }

            // LicensePackId values are unwrapped and filtered as Guids.
            if (this.MyInvocation.BoundParameters.ContainsKey("LicensePackId")) {
                this.LicensePackId = LicensePackId.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                allFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "LicensePackId", "Guid", "LicensePackId", LicensePackId));
            }

            // Like Status, LicenseStatus is string[] and uses the Enum value-type kind without
            // unwrapping.
            if (this.MyInvocation.BoundParameters.ContainsKey("LicenseStatus")) {
                // The literal assembly-qualified name points at HybridLicenseStatus; it has to
                // stay in step with that type's namespace and assembly name.
                allFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "LicenseStatus", "ManagementProxy.ManagementService.HybridLicenseStatus, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "LicenseStatus", LicenseStatus));
            }

            // MailboxItemsCount values are unwrapped and filtered as Int32.
            if (this.MyInvocation.BoundParameters.ContainsKey("MailboxItemsCount")) {
                this.MailboxItemsCount = MailboxItemsCount.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                allFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "MailboxItemsCount", "Int32", "MailboxItemsCount", MailboxItemsCount));
            }

            // Ascending sort on MailboxItemsCount.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_MailboxItemsCount_Ascending")) {
                orders.Add(new Order() { PropertyName = "MailboxItemsCount", IsAscending = true });
            }

            // Descending sort on MailboxItemsCount.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_MailboxItemsCount_Descending")) {
                orders.Add(new Order() { PropertyName = "MailboxItemsCount", IsAscending = false });
            }

            // MailboxSizeInKB values are unwrapped and filtered as Int32.
            if (this.MyInvocation.BoundParameters.ContainsKey("MailboxSizeInKB")) {
                this.MailboxSizeInKB = MailboxSizeInKB.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                allFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "MailboxSizeInKB", "Int32", "MailboxSizeInKB", MailboxSizeInKB));
            }

            // Ascending sort on MailboxSizeInKB.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_MailboxSizeInKB_Ascending")) {
                orders.Add(new Order() { PropertyName = "MailboxSizeInKB", IsAscending = true });
            }

            // Descending sort on MailboxSizeInKB.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_MailboxSizeInKB_Descending")) {
                orders.Add(new Order() { PropertyName = "MailboxSizeInKB", IsAscending = false });
            }

            // RecipientTypeDetails values are unwrapped and filtered as strings.
            if (this.MyInvocation.BoundParameters.ContainsKey("RecipientTypeDetails")) {
                this.RecipientTypeDetails = RecipientTypeDetails.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                allFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "RecipientTypeDetails", "String", "RecipientTypeDetails", RecipientTypeDetails));
            }

            // Ascending sort on RecipientTypeDetails.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_RecipientTypeDetails_Ascending")) {
                orders.Add(new Order() { PropertyName = "RecipientTypeDetails", IsAscending = true });
            }

            // Descending sort on RecipientTypeDetails.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_RecipientTypeDetails_Descending")) {
                orders.Add(new Order() { PropertyName = "RecipientTypeDetails", IsAscending = false });
            }

            // UserPrincipalName values are unwrapped and filtered as strings.
            if (this.MyInvocation.BoundParameters.ContainsKey("UserPrincipalName")) {
                this.UserPrincipalName = UserPrincipalName.Select(obj => obj is PSObject ? (obj as PSObject).BaseObject : obj).ToArray();
                allFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "UserPrincipalName", "String", "UserPrincipalName", UserPrincipalName));
            }

            // Ascending sort on UserPrincipalName.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_UserPrincipalName_Ascending")) {
                orders.Add(new Order() { PropertyName = "UserPrincipalName", IsAscending = true });
            }

            // Descending sort on UserPrincipalName, the last switch checked before the order count
            // is validated.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_UserPrincipalName_Descending")) {
                orders.Add(new Order() { PropertyName = "UserPrincipalName", IsAscending = false });
            }
            // Runs after every switch has been read and before any request is built; for example
            // -SortBy_Version_Ascending together with -SortBy_UpdateDate_Descending gives a count
            // of 2 and stops the cmdlet. No switches leaves the list empty, which is allowed.
            if (orders.Count > 1) {
                // A plain Exception ends InternalProcess before anything is retrieved, so no
                // partial results are written.
                throw new Exception("Only one SortBy_ switch should be specified.");
            }


            #endregion

            // Request fields come from the base class's Ticket and the paging parameters; with the
            // defaults, Offset is 0 and Count is 100.
            var request = new RetrieveRequest();
            request.Ticket = this.Ticket;
            // Using typeof(...).Name yields "HybridMailbox", which keeps the entity name tied to
            // the HybridMailbox type instead of a separate literal.
            request.EntityName = typeof(HybridMailbox).Name;
            request.Offset = this.PageOffset;
            request.Count = this.PageSize;
            // One Condition holds every filter gathered above, with IsOrCondition set to false
            // below; with no filter parameters bound its Filters array is empty.
            var condition = new Condition();
            condition.IsOrCondition = false;

            condition.Filters = allFilters.ToArray();
            request.Condition = condition;
            // Each entry turns into one Join whose condition is that entry's filter list; the loop
            // runs once per distinct key tuple.
            foreach (var keyValuePair in joinedFilters) {
                Tuple<String, String> queryEntityNameAliasTuple = keyValuePair.Key;
                String entityNameAlias = queryEntityNameAliasTuple.Item2;
                String entityName;
                String entityAlias = null;

                // An alias key resolves to the real entity name and keeps the alias. For example
                // "AssignedToUser" gives entityName "SystemUser" and alias "AssignedToUser", while
                // "Customer" is not a key, so entityName becomes "Customer" and the alias stays
                // null.
                if (this.entityAliasToEntityNameDictionary.TryGetValue(entityNameAlias, out entityName)) {
                    // The query alias passed in is an friendlyName
                    entityAlias = entityNameAlias;
                }
                else {
                    // The query alias passed in could be an actual entity name
                    entityName = entityNameAlias;
                }
                // Each join uses JoinType.Default, and its condition carries only the filters from
                // this entry; IsOrCondition is left unset on the join's own Condition.
                joins.Add(new Join { Type = JoinType.Default, OtherEntityName = entityName, OtherEntityAlias = entityAlias, Condition = new Condition { Filters = keyValuePair.Value.ToArray() } });
            }
            // Joins and orders are copied to arrays even when empty, so the request always carries
            // arrays rather than null for both.
            request.Joins = joins.ToArray();
            request.Orders = orders.ToArray();
            // A join can match one mailbox to several rows of the other entity, so the request
            // asks for distinct results only when it has at least one join.
            if (request.Joins.HasData()) {
                request.ApplyDistinct = true;
            }

            // The lambda is applied to each returned HybridMailbox to build the DTO written to the
            // pipeline. RetrieveAll is cast from SwitchParameter to bool, and PageSize is passed
            // again alongside request.Count. ShouldUnmaskProperties is forwarded unchanged for the
            // retrieval routine to apply.
            this.RetrieveEntities<HybridMailbox, HybridMailboxDTO>(request, (entity) => new HybridMailboxDTO(entity), (bool)RetrieveAll, this.PageSize, ShouldUnmaskProperties);
        }
        #endregion

        #region JoinUtils

        /// <summary>
        /// Property names used to join an entity with another entity.
        /// </summary>
        private Dictionary<Tuple<String, String>, Tuple<String, String>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<String, String>, Tuple<String, String>> {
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
			{ Tuple.Create("Workgroup", "Customer"), Tuple.Create("Id", "WorkgroupId") }
		};

        /// <summary>
        /// Maps join aliases to the entity they stand for, for example "ActiveSubscription" to
        /// "Subscription". The join loop in InternalProcess reads it to tell an alias from a plain
        /// entity name, and any name missing here is treated as a real entity name with no alias.
        /// </summary>
        private Dictionary<String, String> entityAliasToEntityNameDictionary = new Dictionary<String, String> {
			{ "ActiveSubscription", "Subscription"}, 
			{ "AssignedToUser", "SystemUser"}
		};
        #endregion
    }
}
