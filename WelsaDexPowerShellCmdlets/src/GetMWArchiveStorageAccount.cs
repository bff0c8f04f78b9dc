/*
 * Builds a filtered, sorted and paged query for archive storage account records from the cmdlet's
 * parameters, then streams the matching entities to the PowerShell pipeline. InternalProcess walks
 * the parameters in a fixed order. Each bound filter parameter adds search filters through
 * RetrieveFiltersForParameter, and each bound SortBy_ switch adds a SearchOrder. More than one
 * sort order is rejected before any request is sent. The filters and order are packed into one
 * RetrieveRequest, which is reused across pages. Only its Offset changes between calls, and each
 * page's entities are written as soon as they arrive.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Automation;
    using System.ComponentModel;
    using MigrationProxy.WebApi;

    /// <summary>
    /// Retrieves <see cref="MigrationProxy.WebApi.ArchiveStorageAccount" /> entities from the database.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "MW_ArchiveStorageAccount")]
    [Description("Represents an archive storage account.")]
    public class GetMWArchiveStorageAccount : MWBaseCmdLet
    {
        /// <summary>
        /// Number of entities to retrieve at a time.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.",
            DontShow = false)]
        public int PageSize = 100;

        /// <summary>
        /// Offset for entity pagination.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Page offset value.",
            DontShow = false)]
        public int PageOffset;

        /// <summary>
        /// Retrieve all entities matching search criteria, or only <see cref="PageSize" /> entities.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Retrieve all results.",
            DontShow = false)]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// True to unmask mailbox properties like password, otherwise false.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Whether passwords are unmasked.",
            DontShow = false)]
        public bool ShouldUnmaskProperties;

        /// <summary>
        /// The id of the object.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "ID.",
            DontShow = false)]
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        public object[] Id;

        /// <summary>
        /// The create date of the entity.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Create date.",
            DontShow = false)]
        [Alias("FilterBy_DateTime_CreateDate")]
        public string[] CreateDate;

        /// <summary>
        /// Sorting flag for CreateDate.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Sort by CreateDate.",
            DontShow = false)]
        public SwitchParameter SortBy_CreateDate_Ascending;

        /// <summary>
        /// Sorting flag for CreateDate.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Sort by CreateDate.",
            DontShow = false)]
        public SwitchParameter SortBy_CreateDate_Descending;

        /// <summary>
        /// The update date of the entity.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Update date.",
            DontShow = false)]
        [Alias("FilterBy_DateTime_UpdateDate")]
        public string[] UpdateDate;

        /// <summary>
        /// Sorting flag for UpdateDate.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Sort by UpdateDate.",
            DontShow = false)]
        public SwitchParameter SortBy_UpdateDate_Ascending;

        /// <summary>
        /// Sorting flag for UpdateDate.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Sort by UpdateDate.",
            DontShow = false)]
        public SwitchParameter SortBy_UpdateDate_Descending;

        /// <summary>
        /// The source mailbox id of the entity.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Source MailboxId.  The mailbox that created this storage account (if applicable).",
            DontShow = false)]
        [Alias("FilterBy_Guid_SourceMailboxId", "FilterBy_Guid_SourceMailboxId_IN")]
        public object[] SourceMailboxId;

        /// <summary>
        /// The source connector id of the entity.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Source ConnectorId.  The connector that created this storage account (if applicable).",
            DontShow = false)]
        [Alias("FilterBy_Guid_SourceConnectorId", "FilterBy_Guid_SourceConnectorId_IN")]
        public object[] SourceConnectorId;

        /// <summary>
        /// The filtering value for AccountType.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Filter by AccountType.",
            DontShow = false)]
        [Alias("FilterBy_AccountType")]
        public string[] AccountType;

        /// <summary>
        /// The filtering value for AccountUsage.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Filter by AccountUsage.",
            DontShow = false)]
        [Alias("FilterBy_AccountUsage")]
        public string[] AccountUsage;

        /// <summary>
        /// The account name of the storage account.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "The Name of the storage account",
            DontShow = false)]
        [Alias("FilterBy_String_AccountName", "FilterBy_String_AccountName_IN")]
        public object[] AccountName;

        /// <summary>
        /// Sorting flag for AccountName.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Sort by AccountName.",
            DontShow = false)]
        public SwitchParameter SortBy_AccountName_Ascending;

        /// <summary>
        /// Sorting flag for AccountName.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Sort by AccountName.",
            DontShow = false)]
        public SwitchParameter SortBy_AccountName_Descending;

        /// <summary>
        /// The encrypted account key of the storage account.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "The secret key of the storage account",
            DontShow = false)]
        [Alias("FilterBy_String_AccountKeyEncrypted", "FilterBy_String_AccountKeyEncrypted_IN")]
        public object[] AccountKeyEncrypted;

        /// <summary>
        /// Sorting flag for AccountKeyEncrypted.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Sort by AccountKeyEncrypted.",
            DontShow = false)]
        public SwitchParameter SortBy_AccountKeyEncrypted_Ascending;

        /// <summary>
        /// Sorting flag for AccountKeyEncrypted.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Sort by AccountKeyEncrypted.",
            DontShow = false)]
        public SwitchParameter SortBy_AccountKeyEncrypted_Descending;

        /// <summary>
        /// The unencrypted account key of the storage account.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Unencrypted account key.",
            DontShow = false)]
        [Alias("FilterBy_String_AccountKey", "FilterBy_String_AccountKey_IN")]
        public object[] AccountKey;

        /// <summary>
        /// Sorting flag for AccountKey.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Sort by AccountKey.",
            DontShow = false)]
        public SwitchParameter SortBy_AccountKey_Ascending;

        /// <summary>
        /// Sorting flag for AccountKey.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Sort by AccountKey.",
            DontShow = false)]
        public SwitchParameter SortBy_AccountKey_Descending;

        /// <summary>
        /// The name of the main container in the storage account.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "The name of the primary blob container to use in the storage account.\n            Even though one account can have multiple containers, we assume a 1:1 mapping as we always\n            have a single container and this avoids adding yet another table we have to link into.",
            DontShow = false)]
        [Alias("FilterBy_String_PrimaryContainerName", "FilterBy_String_PrimaryContainerName_IN")]
        public object[] PrimaryContainerName;

        /// <summary>
        /// Sorting flag for PrimaryContainerName.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Sort by PrimaryContainerName.",
            DontShow = false)]
        public SwitchParameter SortBy_PrimaryContainerName_Ascending;

        /// <summary>
        /// Sorting flag for PrimaryContainerName.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Sort by PrimaryContainerName.",
            DontShow = false)]
        public SwitchParameter SortBy_PrimaryContainerName_Descending;

        /// <summary>
        /// The URL suffix to access to the storage account (e.g. .blob.core.windows.net/)
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "The URL suffix of the object (e.g. .blob.core.windows.net/)",
            DontShow = false)]
        [Alias("FilterBy_String_UrlSuffix", "FilterBy_String_UrlSuffix_IN")]
        public object[] UrlSuffix;

        /// <summary>
        /// Sorting flag for UrlSuffix.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Sort by UrlSuffix.",
            DontShow = false)]
        public SwitchParameter SortBy_UrlSuffix_Ascending;

        /// <summary>
        /// Sorting flag for UrlSuffix.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Sort by UrlSuffix.",
            DontShow = false)]
        public SwitchParameter SortBy_UrlSuffix_Descending;
    
        /// <summary>
        /// Executes the data processing for the cmdlet.
        /// </summary>
        protected override void InternalProcess()
        {
            // Entity properties
            
            List<SearchFilter> searchFilters = new List<SearchFilter>();
            // Sort orders are gathered in the same pass as the filters, but at most one may remain
            // by the time the request is built.
            List<SearchOrder> searchOrders = new List<SearchOrder>();

            // BoundParameters holds only the parameters the caller actually supplied, so an unset
            // filter adds nothing. This also keeps an unspecified parameter apart from one passed
            // explicitly, which a null test on the field could not do.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id") == true)
            {
                // Convert PSObject instances to normal objects.
                Id = Id.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Id values are passed with the Simple value kind and the "Guid" type name.
                // Supplying the parameter through either alias, FilterBy_Guid_Id or
                // FilterBy_Guid_Id_IN, binds the same field and lands here.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Simple, "Id", "Guid", "Id", Id));
            }            

            if (this.MyInvocation.BoundParameters.ContainsKey("CreateDate") == true)
            {
                // Dates come in as strings and use the Advanced value kind, so the filter text is
                // handed unconverted to RetrieveFiltersForParameter. The values are not unwrapped
                // because string[] binding already yields plain strings.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Advanced, "CreateDate", "DateTime", "CreateDate", CreateDate));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending") == true)
            {
                // Each direction switch adds its own order. Passing both
                // SortBy_CreateDate_Ascending and SortBy_CreateDate_Descending yields two orders
                // and triggers the exception below.
                searchOrders.Add(new SearchOrder { PropertyName = "CreateDate", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending") == true)
            {
                // The descending switch differs from the ascending one only in IsAscending.
                searchOrders.Add(new SearchOrder { PropertyName = "CreateDate", IsAscending = false });
            }
            
            if (this.MyInvocation.BoundParameters.ContainsKey("UpdateDate") == true)
            {
                // Same Advanced date handling as CreateDate, applied to UpdateDate.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Advanced, "UpdateDate", "DateTime", "UpdateDate", UpdateDate));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending") == true)
            {
                // As with CreateDate, the ascending and descending UpdateDate switches each add a
                // separate order.
                searchOrders.Add(new SearchOrder { PropertyName = "UpdateDate", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending") == true)
            {
                searchOrders.Add(new SearchOrder { PropertyName = "UpdateDate", IsAscending = false });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SourceMailboxId") == true)
            {
                // Convert PSObject instances to normal objects.
                SourceMailboxId = SourceMailboxId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                // The mailbox id filter uses the same unwrapping and Simple "Guid" handling as Id.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Simple, "SourceMailboxId", "Guid", "SourceMailboxId", SourceMailboxId));
            }            

            if (this.MyInvocation.BoundParameters.ContainsKey("SourceConnectorId") == true)
            {
                // Convert PSObject instances to normal objects.
                SourceConnectorId = SourceConnectorId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                // The connector id filter follows the same pattern as SourceMailboxId.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Simple, "SourceConnectorId", "Guid", "SourceConnectorId", SourceConnectorId));
            }            

            if (this.MyInvocation.BoundParameters.ContainsKey("AccountType") == true)
            {
                // AccountType uses the Value kind and passes the assembly-qualified name of
                // ArchiveStorageAccountType instead of a simple type name. The raw strings are
                // therefore left for RetrieveFiltersForParameter to interpret against that enum
                // type. AccountType has no SortBy_ switch.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Value, "AccountType", "MigrationProxy.WebApi.ArchiveStorageAccountType, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "AccountType", AccountType));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AccountUsage") == true)
            {
                // AccountUsage is handled like AccountType but against ArchiveStorageAccountUsage,
                // and it has no sort switch either.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Value, "AccountUsage", "MigrationProxy.WebApi.ArchiveStorageAccountUsage, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "AccountUsage", AccountUsage));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AccountName") == true)
            {
                // Convert PSObject instances to normal objects.
                AccountName = AccountName.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                // String properties use the Simple kind with the "String" type name. The values
                // are unwrapped first because object[] binding can deliver PSObject wrappers
                // rather than the underlying strings.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Simple, "AccountName", "String", "AccountName", AccountName));
            }            
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_AccountName_Ascending") == true)
            {
                // Sorting by AccountName is independent of filtering by it; either can be used
                // without the other.
                searchOrders.Add(new SearchOrder { PropertyName = "AccountName", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_AccountName_Descending") == true)
            {
                // The descending AccountName switch adds a second order if combined with any other
                // SortBy_ switch.
                searchOrders.Add(new SearchOrder { PropertyName = "AccountName", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AccountKeyEncrypted") == true)
            {
                // Convert PSObject instances to normal objects.
                AccountKeyEncrypted = AccountKeyEncrypted.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                // AccountKeyEncrypted is filtered with the same Simple "String" handling as
                // AccountName.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Simple, "AccountKeyEncrypted", "String", "AccountKeyEncrypted", AccountKeyEncrypted));
            }            
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_AccountKeyEncrypted_Ascending") == true)
            {
                // The ascending switch for AccountKeyEncrypted.
                searchOrders.Add(new SearchOrder { PropertyName = "AccountKeyEncrypted", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_AccountKeyEncrypted_Descending") == true)
            {
                // The descending switch for AccountKeyEncrypted.
                searchOrders.Add(new SearchOrder { PropertyName = "AccountKeyEncrypted", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AccountKey") == true)
            {
                // Convert PSObject instances to normal objects.
                AccountKey = AccountKey.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                // AccountKey uses the same handling under its own property name, separate from
                // AccountKeyEncrypted.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Simple, "AccountKey", "String", "AccountKey", AccountKey));
            }            
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_AccountKey_Ascending") == true)
            {
                // Same ascending/descending pair as the other string properties.
                searchOrders.Add(new SearchOrder { PropertyName = "AccountKey", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_AccountKey_Descending") == true)
            {
                // The descending switch for AccountKey.
                searchOrders.Add(new SearchOrder { PropertyName = "AccountKey", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("PrimaryContainerName") == true)
            {
                // Convert PSObject instances to normal objects.
                PrimaryContainerName = PrimaryContainerName.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                // PrimaryContainerName is handled like the other string filters.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Simple, "PrimaryContainerName", "String", "PrimaryContainerName", PrimaryContainerName));
            }            
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_PrimaryContainerName_Ascending") == true)
            {
                // The ascending switch for PrimaryContainerName.
                searchOrders.Add(new SearchOrder { PropertyName = "PrimaryContainerName", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_PrimaryContainerName_Descending") == true)
            {
                // The descending switch for PrimaryContainerName.
                searchOrders.Add(new SearchOrder { PropertyName = "PrimaryContainerName", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("UrlSuffix") == true)
            {
                // Convert PSObject instances to normal objects.
                UrlSuffix = UrlSuffix.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                // UrlSuffix is the last filter added, so its filters come last in the array.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Simple, "UrlSuffix", "String", "UrlSuffix", UrlSuffix));
            }            
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_UrlSuffix_Ascending") == true)
            {
                // UrlSuffix has the final pair of sort switches.
                searchOrders.Add(new SearchOrder { PropertyName = "UrlSuffix", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_UrlSuffix_Descending") == true)
            {
                // The descending switch for UrlSuffix.
                searchOrders.Add(new SearchOrder { PropertyName = "UrlSuffix", IsAscending = false });
            }

            // Error handling here: can't sort on more than one column.
            if (searchOrders.Count > 1)
            {
                // The check runs only after every parameter has been scanned. For example,
                // SortBy_AccountName_Ascending plus SortBy_UrlSuffix_Descending gives a count of
                // 2, so the method throws before any request is built or sent.
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            // Create and assemble the search condition.
            var searchCondition = new SearchCondition();
            // The condition is flagged as not OR-combined, so the filters are not treated as
            // alternatives.
            searchCondition.IsOrCondition = false;
            // When no filter parameter was bound, this is an empty array rather than null.
            searchCondition.SearchFilters = searchFilters.ToArray();

            // Create the retrieve request.
            var retrieveRequest = new RetrieveRequest();
            retrieveRequest.Ticket = this.Ticket;
            // The entity name comes from the type itself, giving "ArchiveStorageAccount".
            retrieveRequest.EntityName = typeof(ArchiveStorageAccount).Name;
            // After the count check this array holds zero or one order.
            retrieveRequest.SearchOrders = searchOrders.ToArray();
            retrieveRequest.SearchCondition = searchCondition;
            // PageSize defaults to 100 and serves both as the page size requested and as the step
            // added to Offset below.
            retrieveRequest.Count = this.PageSize;
            // PageOffset defaults to 0, so the first page starts at the beginning of the result
            // set unless the caller sets it.
            retrieveRequest.Offset = this.PageOffset;

            // Request the entities.
            while (true)
            {
                // The same request object is sent on every pass, and the unmask flag is forwarded
                // with each page.
                var response = this.ExecuteRequest(retrieveRequest, this.ShouldUnmaskProperties) as RetrieveResponse;

                // Append retrieved entities (cmdlet output) to collection.
                if (response.Entities.HasData() == false)
                {
                    // A page with no data ends the loop. This also covers the case where the
                    // previous page was exactly full and no rows remain.
                    break;
                }

                // Entities are written one at a time as each page arrives, so downstream pipeline
                // commands can start before all pages have been fetched.
                foreach (var entity in response.Entities)
                {
                    // export and write it to cmdlet output stream
                    this.WriteObject(entity);
                }

                // Without RetrieveAll only the first page is returned. With it, a short page marks
                // the end of the data. For example, with PageSize 100, a page of 37 gives 100 >
                // 37, so the loop stops without asking for a further page.
                if (this.RetrieveAll == false || this.PageSize > response.Entities.Count())
                {
                    break;
                }

                // Offsets advance from the starting PageOffset in steps of PageSize. Starting at 0
                // with PageSize 100, the requests use offsets 0, 100, 200 and so on until a short
                // or empty page comes back.
                retrieveRequest.Offset += this.PageSize;
            }
        }
    }
}
