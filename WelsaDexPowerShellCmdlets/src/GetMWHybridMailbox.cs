/*
 * Retrieves hybrid mailbox records from the migration web API as a PowerShell cmdlet, letting the
 * caller narrow, order and page the results through parameters. InternalProcess first walks the
 * bound filter parameters, unwraps any PSObject values and asks the inherited
 * RetrieveFiltersForParameter helper for SearchFilter entries. It then turns at most one bound
 * sort switch into a SearchOrder. Both lists go into a single RetrieveRequest that carries the
 * inherited Ticket, the page size and the start offset. That request is sent through the inherited
 * ExecuteRequest in a loop, every returned entity is written to the pipeline, and the offset moves
 * on page by page only when RetrieveAll is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using MigrationProxy.WebApi;
using ObteNix;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Registered with PowerShell as Get-MW_HybridMailbox, so every public field marked with
    /// Parameter becomes a cmdlet parameter. None is mandatory, so calling it bare sends one
    /// request with no filters, no sort order, a count of 100 and offset 0.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "MW_HybridMailbox")]
    [Description("Represents a hybrid Mailbox.")]
    public class GetMWHybridMailbox : MWBaseCmdLet
    {
       
        #region Paging Parameters
        /// <summary>
        /// Sent as the request Count and also used as the step when paging; with the default 100
        /// and RetrieveAll, offsets go 0, 100, 200 and so on. A page holding fewer entities than
        /// this value ends the loop.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
        public int PageSize = 100;

        /// <summary>
        /// Starting offset for the first request, 0 unless bound. With RetrieveAll, later pages add
        /// PageSize to it, so PageOffset 50 with PageSize 100 requests offsets 50, 150, 250 and so
        /// on.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
        public int PageOffset;

        /// <summary>
        /// Without this switch only the single page at PageOffset is fetched. With it, the loop
        /// keeps requesting further pages until one comes back empty or shorter than PageSize.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// Passed unchanged as the second argument of every ExecuteRequest call in the paging loop;
        /// the cmdlet itself does nothing else with it.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
        public bool ShouldUnmaskProperties;
        #endregion

            #region Filtering Parameters
                /// <summary>
                /// Each filter field binds under its own name or either alias, and
                /// MyInvocation.BoundParameters records it under the field name, which is why
                /// InternalProcess checks for "Id" rather than an alias. The object[] type lets
                /// values arrive wrapped in PSObject, and they are unwrapped before any filter is
                /// built.
                /// </summary>
                [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
                [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
                public object[] Id;

                [Alias("FilterBy_Guid_BatchId", "FilterBy_Guid_BatchId_IN")]
                [Parameter(Mandatory = false, HelpMessage = "Batch ID.", DontShow = false)]
                public object[] BatchId;

                [Alias("FilterBy_Guid_PreBatchId", "FilterBy_Guid_PreBatchId_IN")]
                [Parameter(Mandatory = false, HelpMessage = "The previous batch ID attached.", DontShow = false)]
                public object[] PreBatchId;

                [Alias("FilterBy_Guid_ConnectorId", "FilterBy_Guid_ConnectorId_IN")]
                [Parameter(Mandatory = false, HelpMessage = "Connector ID.", DontShow = false)]
                public object[] ConnectorId;

                [Alias("FilterBy_Guid_OrganizationalUnitId", "FilterBy_Guid_OrganizationalUnitId_IN")]
                [Parameter(Mandatory = false, HelpMessage = "Organization Unit ID.", DontShow = false)]
                public object[] OrganizationalUnitId;

                [Alias("FilterBy_String_PrimarySMTPAddress", "FilterBy_String_PrimarySMTPAddress_IN")]
                [Parameter(Mandatory = false, HelpMessage = "Primary smtp address.", DontShow = false)]
                public object[] PrimarySMTPAddress;

                /// <summary>
                /// Typed as string[] rather than object[], so PowerShell converts the input to
                /// strings while binding. InternalProcess therefore hands it on without the
                /// PSObject unwrapping used for the object[] filters, together with the Enumerator
                /// kind and the HybridMigrationStatus type name.
                /// </summary>
                [Alias("FilterBy_Status")]
                [Parameter(Mandatory = false, HelpMessage = "Filter by Status.", DontShow = false)]
                public string[] Status;

                [Alias("FilterBy_String_StatusMessage", "FilterBy_String_StatusMessage_IN")]
                [Parameter(Mandatory = false, HelpMessage = "Status message.", DontShow = false)]
                public object[] StatusMessage;

                /// <summary>
                /// Kept as strings and handed to the filter helper with the DateTime kind; this
                /// cmdlet does no date parsing of its own. UpdateDate follows the same path.
                /// </summary>
                [Alias("FilterBy_DateTime_CreateDate")]
                [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
                public string[] CreateDate;

                [Alias("FilterBy_DateTime_UpdateDate")]
                [Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
                public string[] UpdateDate;

                [Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
                [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
                public object[] Version;

                [Alias("FilterBy_Guid_ExchangeGuid", "FilterBy_Guid_ExchangeGuid_IN")]
                [Parameter(Mandatory = false, HelpMessage = "ExchangeGuid.", DontShow = false)]
                public object[] ExchangeGuid;

                [Alias("FilterBy_Guid_DelegateGroupId", "FilterBy_Guid_DelegateGroupId_IN")]
                [Parameter(Mandatory = false, HelpMessage = "Delegate Group Id.", DontShow = false)]
                public object[] DelegateGroupId;

                [Alias("FilterBy_Guid_LicensePackId", "FilterBy_Guid_LicensePackId_IN")]
                [Parameter(Mandatory = false, HelpMessage = "ID of the license pack attached to this hybrid mailbox.", DontShow = false)]
                public object[] LicensePackId;

                [Alias("FilterBy_LicenseStatus")]
                [Parameter(Mandatory = false, HelpMessage = "Filter by LicenseStatus.", DontShow = false)]
                public string[] LicenseStatus;

                [Alias("FilterBy_Int32_MailboxItemsCount", "FilterBy_Int32_MailboxItemsCount_IN")]
                [Parameter(Mandatory = false, HelpMessage = "Mailbox items count.", DontShow = false)]
                public object[] MailboxItemsCount;

                [Alias("FilterBy_Int32_MailboxSizeInKB", "FilterBy_Int32_MailboxSizeInKB_IN")]
                [Parameter(Mandatory = false, HelpMessage = "Mailbox size in kb.", DontShow = false)]
                public object[] MailboxSizeInKB;

                [Alias("FilterBy_String_RecipientTypeDetails", "FilterBy_String_RecipientTypeDetails_IN")]
                [Parameter(Mandatory = false, HelpMessage = "Recipient type details.", DontShow = false)]
                public object[] RecipientTypeDetails;

                [Alias("FilterBy_String_UserPrincipalName", "FilterBy_String_UserPrincipalName_IN")]
                [Parameter(Mandatory = false, HelpMessage = "User principal name.", DontShow = false)]
                public object[] UserPrincipalName;
            #endregion

            #region Sorting Parameters
                /// <summary>
                /// Sort switches come in Ascending and Descending pairs for each property.
                /// InternalProcess turns each bound one into a SearchOrder and throws when more
                /// than one is bound, so a call can request only a single property and direction.
                /// </summary>
                [Parameter(Mandatory = false, HelpMessage = "Sort by PrimarySMTPAddress.", DontShow = false)]
                public SwitchParameter SortBy_PrimarySMTPAddress_Ascending;

                [Parameter(Mandatory = false, HelpMessage = "Sort by PrimarySMTPAddress.", DontShow = false)]
                public SwitchParameter SortBy_PrimarySMTPAddress_Descending;

                [Parameter(Mandatory = false, HelpMessage = "Sort by StatusMessage.", DontShow = false)]
                public SwitchParameter SortBy_StatusMessage_Ascending;

                [Parameter(Mandatory = false, HelpMessage = "Sort by StatusMessage.", DontShow = false)]
                public SwitchParameter SortBy_StatusMessage_Descending;

                [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.", DontShow = false)]
                public SwitchParameter SortBy_CreateDate_Ascending;

                [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.", DontShow = false)]
                public SwitchParameter SortBy_CreateDate_Descending;

                [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.", DontShow = false)]
                public SwitchParameter SortBy_UpdateDate_Ascending;

                [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.", DontShow = false)]
                public SwitchParameter SortBy_UpdateDate_Descending;

                [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
                public SwitchParameter SortBy_Version_Ascending;

                [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
                public SwitchParameter SortBy_Version_Descending;

                [Parameter(Mandatory = false, HelpMessage = "Sort by MailboxItemsCount.", DontShow = false)]
                public SwitchParameter SortBy_MailboxItemsCount_Ascending;

                [Parameter(Mandatory = false, HelpMessage = "Sort by MailboxItemsCount.", DontShow = false)]
                public SwitchParameter SortBy_MailboxItemsCount_Descending;

                [Parameter(Mandatory = false, HelpMessage = "Sort by MailboxSizeInKB.", DontShow = false)]
                public SwitchParameter SortBy_MailboxSizeInKB_Ascending;

                [Parameter(Mandatory = false, HelpMessage = "Sort by MailboxSizeInKB.", DontShow = false)]
                public SwitchParameter SortBy_MailboxSizeInKB_Descending;

                [Parameter(Mandatory = false, HelpMessage = "Sort by RecipientTypeDetails.", DontShow = false)]
                public SwitchParameter SortBy_RecipientTypeDetails_Ascending;

                [Parameter(Mandatory = false, HelpMessage = "Sort by RecipientTypeDetails.", DontShow = false)]
                public SwitchParameter SortBy_RecipientTypeDetails_Descending;

                [Parameter(Mandatory = false, HelpMessage = "Sort by UserPrincipalName.", DontShow = false)]
                public SwitchParameter SortBy_UserPrincipalName_Ascending;

                [Parameter(Mandatory = false, HelpMessage = "Sort by UserPrincipalName.", DontShow = false)]
                public SwitchParameter SortBy_UserPrincipalName_Descending;
            #endregion

        /// <summary>
        /// Process the cmdlet.
        /// </summary>
        protected override void InternalProcess()
        {
            // Collects the filters from every bound filter parameter, in the fixed order of the
            // checks below. It stays empty when no filter is bound, and the request then carries
            // an empty SearchFilters array.
            List<SearchFilter> listSearchFilter = new List<SearchFilter>();
            // Receives one SearchOrder for each bound sort switch. It must end with zero or one
            // entry, which the count check after the sort block enforces.
            List<SearchOrder> listSearchOrder = new List<SearchOrder>();

                #region Filtering Parameters to SearchFilters
                    // ContainsKey tests whether the caller supplied the parameter at all, not what
                    // its value is. An unbound field, which is still null, is therefore never
                    // touched here.
                    if (MyInvocation.BoundParameters.ContainsKey("Id"))
                    {
                        // Values that are piped or taken from variables can arrive as PSObject
                        // wrappers. Replacing each one with its BaseObject hands the filter helper
                        // the raw Guid, string or int, while unwrapped values pass through
                        // unchanged. The field is overwritten with the unwrapped array, and the
                        // same pattern repeats for every object[] filter below.
                        Id = Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                        // The arguments are the value kind, the parameter name, the property type
                        // name as text, the entity property name and the values. The helper's
                        // result is appended with AddRange, so one parameter may contribute
                        // several filter entries.
                        listSearchFilter.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "Id", "Guid", "Id", Id));
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("BatchId"))
                    {
                        BatchId = BatchId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                        listSearchFilter.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "BatchId", "Guid", "BatchId", BatchId));
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("PreBatchId"))
                    {
                        PreBatchId = PreBatchId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                        listSearchFilter.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "PreBatchId", "Guid", "PreBatchId", PreBatchId));
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
                    {
                        ConnectorId = ConnectorId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                        listSearchFilter.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "ConnectorId", "Guid", "ConnectorId", ConnectorId));
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("OrganizationalUnitId"))
                    {
                        OrganizationalUnitId = OrganizationalUnitId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                        listSearchFilter.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "OrganizationalUnitId", "Guid", "OrganizationalUnitId", OrganizationalUnitId));
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("PrimarySMTPAddress"))
                    {
                        PrimarySMTPAddress = PrimarySMTPAddress.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                        // String properties such as this one use the same Generic kind as the Guid
                        // filters; only the type name text changes, here to String.
                        listSearchFilter.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "PrimarySMTPAddress", "String", "PrimarySMTPAddress", PrimarySMTPAddress));
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("Status"))
                    {
                        // Enumerator filters pass the assembly-qualified name of the enum type
                        // instead of a short type name. The string values are handed over as
                        // bound, with no unwrapping step.
                        listSearchFilter.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enumerator, "Status", "MigrationProxy.WebApi.HybridMigrationStatus, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Status", Status));
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("StatusMessage"))
                    {
                        StatusMessage = StatusMessage.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                        listSearchFilter.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "StatusMessage", "String", "StatusMessage", StatusMessage));
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("CreateDate"))
                    {
                        // DateTime filters use their own value kind and receive the raw string
                        // array; this cmdlet does no conversion.
                        listSearchFilter.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "CreateDate", "DateTime", "CreateDate", CreateDate));
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
                    {
                        listSearchFilter.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "UpdateDate", "DateTime", "UpdateDate", UpdateDate));
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("Version"))
                    {
                        Version = Version.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                        // Int32 filters use the Generic kind like the Guid and String ones.
                        // MailboxItemsCount and MailboxSizeInKB below follow the same path.
                        listSearchFilter.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "Version", "Int32", "Version", Version));
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("ExchangeGuid"))
                    {
                        ExchangeGuid = ExchangeGuid.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                        listSearchFilter.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "ExchangeGuid", "Guid", "ExchangeGuid", ExchangeGuid));
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("DelegateGroupId"))
                    {
                        DelegateGroupId = DelegateGroupId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                        listSearchFilter.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "DelegateGroupId", "Guid", "DelegateGroupId", DelegateGroupId));
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("LicensePackId"))
                    {
                        LicensePackId = LicensePackId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                        listSearchFilter.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "LicensePackId", "Guid", "LicensePackId", LicensePackId));
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("LicenseStatus"))
                    {
                        // A second enum-backed filter, handled like Status but naming
                        // HybridLicenseStatus as its type.
                        listSearchFilter.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enumerator, "LicenseStatus", "MigrationProxy.WebApi.HybridLicenseStatus, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "LicenseStatus", LicenseStatus));
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("MailboxItemsCount"))
                    {
                        MailboxItemsCount = MailboxItemsCount.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                        listSearchFilter.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "MailboxItemsCount", "Int32", "MailboxItemsCount", MailboxItemsCount));
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("MailboxSizeInKB"))
                    {
                        MailboxSizeInKB = MailboxSizeInKB.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                        listSearchFilter.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "MailboxSizeInKB", "Int32", "MailboxSizeInKB", MailboxSizeInKB));
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("RecipientTypeDetails"))
                    {
                        RecipientTypeDetails = RecipientTypeDetails.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                        listSearchFilter.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "RecipientTypeDetails", "String", "RecipientTypeDetails", RecipientTypeDetails));
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("UserPrincipalName"))
                    {
                        UserPrincipalName = UserPrincipalName.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                        listSearchFilter.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "UserPrincipalName", "String", "UserPrincipalName", UserPrincipalName));
                    }

                #endregion

                #region Sorting Parameters for SearchOrder
                    // As with the filters, only presence is checked, so passing
                    // -SortBy_PrimarySMTPAddress_Ascending:$false still binds the switch and adds
                    // an ascending order.
                    if (MyInvocation.BoundParameters.ContainsKey("SortBy_PrimarySMTPAddress_Ascending"))
                    {
                        listSearchOrder.Add(new SearchOrder() { PropertyName = "PrimarySMTPAddress", IsAscending = true });
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("SortBy_PrimarySMTPAddress_Descending"))
                    {
                        listSearchOrder.Add(new SearchOrder() { PropertyName = "PrimarySMTPAddress", IsAscending = false });
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("SortBy_StatusMessage_Ascending"))
                    {
                        listSearchOrder.Add(new SearchOrder() { PropertyName = "StatusMessage", IsAscending = true });
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("SortBy_StatusMessage_Descending"))
                    {
                        listSearchOrder.Add(new SearchOrder() { PropertyName = "StatusMessage", IsAscending = false });
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending"))
                    {
                        listSearchOrder.Add(new SearchOrder() { PropertyName = "CreateDate", IsAscending = true });
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending"))
                    {
                        listSearchOrder.Add(new SearchOrder() { PropertyName = "CreateDate", IsAscending = false });
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending"))
                    {
                        listSearchOrder.Add(new SearchOrder() { PropertyName = "UpdateDate", IsAscending = true });
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending"))
                    {
                        listSearchOrder.Add(new SearchOrder() { PropertyName = "UpdateDate", IsAscending = false });
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
                    {
                        listSearchOrder.Add(new SearchOrder() { PropertyName = "Version", IsAscending = true });
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
                    {
                        listSearchOrder.Add(new SearchOrder() { PropertyName = "Version", IsAscending = false });
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("SortBy_MailboxItemsCount_Ascending"))
                    {
                        listSearchOrder.Add(new SearchOrder() { PropertyName = "MailboxItemsCount", IsAscending = true });
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("SortBy_MailboxItemsCount_Descending"))
                    {
                        listSearchOrder.Add(new SearchOrder() { PropertyName = "MailboxItemsCount", IsAscending = false });
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("SortBy_MailboxSizeInKB_Ascending"))
                    {
                        listSearchOrder.Add(new SearchOrder() { PropertyName = "MailboxSizeInKB", IsAscending = true });
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("SortBy_MailboxSizeInKB_Descending"))
                    {
                        listSearchOrder.Add(new SearchOrder() { PropertyName = "MailboxSizeInKB", IsAscending = false });
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("SortBy_RecipientTypeDetails_Ascending"))
                    {
                        listSearchOrder.Add(new SearchOrder() { PropertyName = "RecipientTypeDetails", IsAscending = true });
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("SortBy_RecipientTypeDetails_Descending"))
                    {
                        listSearchOrder.Add(new SearchOrder() { PropertyName = "RecipientTypeDetails", IsAscending = false });
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("SortBy_UserPrincipalName_Ascending"))
                    {
                        listSearchOrder.Add(new SearchOrder() { PropertyName = "UserPrincipalName", IsAscending = true });
                    }

                    if (MyInvocation.BoundParameters.ContainsKey("SortBy_UserPrincipalName_Descending"))
                    {
                        listSearchOrder.Add(new SearchOrder() { PropertyName = "UserPrincipalName", IsAscending = false });
                    }

                #endregion

                // This check runs after all sort switches have been read. Giving both directions
                // of one property, or switches for two properties, yields a count of 2 or more and
                // stops the cmdlet before any request is sent. Zero or one order passes.
                if (listSearchOrder.Count > 1)
                {
                    throw new Exception("Only one SortBy_ switch should be specified.");
                }

            // search condition
            var searchCondition = new SearchCondition();
            // IsOrCondition is set to false explicitly, and the whole filter list becomes one
            // SearchCondition, so all bound filters travel together in a single condition.
            searchCondition.IsOrCondition = false;
            searchCondition.SearchFilters = listSearchFilter.ToArray();


            // build the request
            var request = new RetrieveRequest();
            // Ticket comes from the base class and is attached unchanged to every page request
            // sent by the loop.
            request.Ticket = Ticket;
            // The entity name comes from the HybridMailbox type itself, giving the text
            // "HybridMailbox"; renaming that type changes what is requested.
            request.EntityName = typeof(HybridMailbox).Name;
            request.SearchOrders = listSearchOrder.ToArray();
            request.SearchCondition = searchCondition;
            // PageSize fills Count and PageOffset fills Offset for the first request only. The
            // loop then reuses this same request object, adding PageSize to Offset on each pass.
            request.Count = PageSize;
            request.Offset = PageOffset;

            // The loop runs until one of its two break conditions holds. Without RetrieveAll it
            // always leaves after the first request.
            while (true)
            {
                // The same request object is sent on each pass, with only Offset changed since the
                // previous one.
                var response = this.ExecuteRequest(request, ShouldUnmaskProperties) as RetrieveResponse;

                // An empty page ends the loop before anything is written. This also ends paging
                // when the previous page held exactly PageSize entities: 200 mailboxes with
                // PageSize 100 take a third request that returns nothing.
                if (!response.Entities.HasData())
                {
                    break;
                }

                // output the response
                foreach (var entity in response.Entities)
                {
                    // Entities are written one at a time as each page arrives, so output reaches
                    // the pipeline before later pages are requested.
                    this.WriteObject(entity);
                }

                // A page shorter than PageSize is treated as the last one. With PageSize 100 and
                // 237 matches, pages of 100, 100 and 37 are written, and the check 100 > 37 stops
                // the loop without a fourth request.
                if (!RetrieveAll || PageSize > response.Entities.Count())
                {
                    break;
                }


                // The offset advances by the requested size rather than by the number of entities
                // received. The two agree because this line runs only when the page held at least
                // PageSize entities.
                request.Offset += PageSize;
            }
        }
    }
}
