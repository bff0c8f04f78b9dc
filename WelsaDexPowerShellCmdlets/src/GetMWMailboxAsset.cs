using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using MigrationProxy.WebApi;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Gets the MailboxAsset entities based on the optional supplied filter. 
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "MW_MailboxAsset")]
    [Description("Represents a mailbox asset.")]
    public class GetMWMailboxAsset : MWBaseCmdLet
    {
        #region PowerShell Cmdlet Parameters

        /// <summary>
        /// Gets or sets the page size. 
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
        public new int PageSize = 100;

        /// <summary>
        /// Gets or sets the page offset. 
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
        public int PageOffset;

        /// <summary>
        /// Gets or sets a value indicating whether all results should be retrieved. 
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// Gets or sets a value indicating whether passwords are unmasked. 
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
        public bool ShouldUnmaskProperties;

        /// <summary>
        /// Gets or sets the Id. 
        /// </summary>
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Entity id.", DontShow = false)]
        public object[] Id;

        /// <summary>
        /// Gets or sets the ConnectorId. 
        /// </summary>
        [Alias("FilterBy_Guid_ConnectorId", "FilterBy_Guid_ConnectorId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Project id or mailbox connector id.", DontShow = false)]
        public object[] ConnectorId;

        /// <summary>
        /// Gets or sets the MailboxId. 
        /// </summary>
        [Alias("FilterBy_Guid_MailboxId", "FilterBy_Guid_MailboxId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Mailbox id.", DontShow = false)]
        public object[] MailboxId;

        /// <summary>
        /// Gets or sets the AssetType. 
        /// </summary>
        [Alias("FilterBy_AssetType")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by AssetType.", DontShow = false)]
        public string[] AssetType;

        /// <summary>
        /// Gets or sets the AssetName. 
        /// </summary>
        [Alias("FilterBy_String_AssetName", "FilterBy_String_AssetName_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Asset name.", DontShow = false)]
        public object[] AssetName;

        /// <summary>
        /// Gets or sets a value indicating whether to sort by AssetName ascending. 
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by AssetName.", DontShow = false)]
        public SwitchParameter SortBy_AssetName_Ascending;

        /// <summary>
        /// Gets or sets a value indicating whether to sort by AssetName descending. 
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by AssetName.", DontShow = false)]
        public SwitchParameter SortBy_AssetName_Descending;

        /// <summary>
        /// Gets or sets the AssetUri. 
        /// </summary>
        [Alias("FilterBy_String_AssetUri", "FilterBy_String_AssetUri_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Asset uri.", DontShow = false)]
        public object[] AssetUri;

        /// <summary>
        /// Gets or sets a value indicating whether to sort by AssetUri ascending. 
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by AssetUri.", DontShow = false)]
        public SwitchParameter SortBy_AssetUri_Ascending;

        /// <summary>
        /// Gets or sets a value indicating whether to sort by AssetUri descending. 
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by AssetUri.", DontShow = false)]
        public SwitchParameter SortBy_AssetUri_Descending;

        /// <summary>
        /// Gets or sets the AssetUriExpiryDate. 
        /// </summary>
        [Alias("FilterBy_DateTime_AssetUriExpiryDate")]
        [Parameter(Mandatory = false, HelpMessage = "Asset uri expiry date.", DontShow = false)]
        public string[] AssetUriExpiryDate;

        /// <summary>
        /// Gets or sets a value indicating whether to sort by AssetUriExpiryDate ascending. 
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by AssetUriExpiryDate.", DontShow = false)]
        public SwitchParameter SortBy_AssetUriExpiryDate_Ascending;

        /// <summary>
        /// Gets or sets a value indicating whether to sort by AssetUriExpiryDate descending. 
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by AssetUriExpiryDate.", DontShow = false)]
        public SwitchParameter SortBy_AssetUriExpiryDate_Descending;

        /// <summary>
        /// Gets or sets the CreateDate. 
        /// </summary>
        [Alias("FilterBy_DateTime_CreateDate")]
        [Parameter(Mandatory = false, HelpMessage = "Asset create date.", DontShow = false)]
        public string[] CreateDate;

        /// <summary>
        /// Gets or sets a value indicating whether to sort by CreateDate ascending. 
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.", DontShow = false)]
        public SwitchParameter SortBy_CreateDate_Ascending;

        /// <summary>
        /// Gets or sets a value indicating whether to sort by CreateDate descending. 
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.", DontShow = false)]
        public SwitchParameter SortBy_CreateDate_Descending;

        /// <summary>
        /// Gets or sets the UpdateDate. 
        /// </summary>
        [Alias("FilterBy_DateTime_UpdateDate")]
        [Parameter(Mandatory = false, HelpMessage = "Asset update date.", DontShow = false)]
        public string[] UpdateDate;

        /// <summary>
        /// Gets or sets a value indicating whether to sort by UpdateDate ascending. 
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.", DontShow = false)]
        public SwitchParameter SortBy_UpdateDate_Ascending;

        /// <summary>
        /// Gets or sets a value indicating whether to sort by UpdateDate descending. 
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.", DontShow = false)]
        public SwitchParameter SortBy_UpdateDate_Descending;

        /// <summary>
        /// Gets or sets the IsDeleted. 
        /// </summary>
        [Alias("FilterBy_Boolean_IsDeleted")]
        [Parameter(Mandatory = false, HelpMessage = "Is deleted flag.", DontShow = false)]
        public string IsDeleted;

        /// <summary>
        /// Gets or sets the MimeType. 
        /// </summary>
        [Alias("FilterBy_String_MimeType", "FilterBy_String_MimeType_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Asset file mime type.", DontShow = false)]
        public object[] MimeType;

        /// <summary>
        /// Gets or sets a value indicating whether to sort by MimeType ascending. 
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by MimeType.", DontShow = false)]
        public SwitchParameter SortBy_MimeType_Ascending;

        /// <summary>
        /// Gets or sets a value indicating whether to sort by MimeType descending. 
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by MimeType.", DontShow = false)]
        public SwitchParameter SortBy_MimeType_Descending;

        /// <summary>
        /// Gets or sets the Size. 
        /// </summary>
        [Alias("FilterBy_Int64_Size", "FilterBy_Int64_Size_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Asset file size.", DontShow = false)]
        public object[] Size;

        /// <summary>
        /// Gets or sets a value indicating whether to sort by Size ascending. 
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Size.", DontShow = false)]
        public SwitchParameter SortBy_Size_Ascending;

        /// <summary>
        /// Gets or sets a value indicating whether to sort by Size descending. 
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Size.", DontShow = false)]
        public SwitchParameter SortBy_Size_Descending;

        /// <summary>
        /// Gets or sets the AssetStatus. 
        /// </summary>
        [Alias("FilterBy_AssetStatus")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by AssetStatus.", DontShow = false)]
        public string[] AssetStatus;
        #endregion


        /// <summary>
        /// Builds one retrieve request from the bound parameters and writes each returned
        /// MailboxAsset to the pipeline. Every filter is keyed on BoundParameters rather than on
        /// the field value, so a parameter passed explicitly as null or empty still takes part, and
        /// one left out adds nothing. All filters are joined with AND, and at most one sort order
        /// may be given.
        /// </summary>
        protected override void InternalProcess()
        {
            var filters = new List<SearchFilter>();
            var orders = new List<SearchOrder>();

            // BoundParameters is checked instead of testing Id for null. An empty array passed on
            // purpose still reaches RetrieveFiltersForParameter, and a parameter never given is
            // left out of the search entirely.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Values from the pipeline or from script variables can arrive wrapped in
                // PSObject. Unwrapping to BaseObject hands the filter builder the raw Guid, string
                // or number, so it sees the real type and not the wrapper. The same step is
                // repeated for every object[] filter below.
                this.Id = this.Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // The "Id" name is passed twice, once as the cmdlet parameter and once as the
                // entity property. The two happen to match here, but they are separate arguments
                // and must each stay in step with their own side if either is renamed.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.StringRange, "Id", "Guid", "Id", this.Id));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
            {
                this.ConnectorId = this.ConnectorId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.StringRange, "ConnectorId", "Guid", "ConnectorId", this.ConnectorId));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("MailboxId"))
            {
                this.MailboxId = this.MailboxId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.StringRange, "MailboxId", "Guid", "MailboxId", this.MailboxId));
            }

            // Enumeration filters pass the assembly-qualified type name so the value strings can
            // be resolved against the enum. The string must keep naming MailboxAssetType in the
            // MigrationProxy assembly, or the type lookup will not find it.
            if (this.MyInvocation.BoundParameters.ContainsKey("AssetType"))
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Enumeration, "AssetType", "MigrationProxy.WebApi.MailboxAssetType, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "AssetType", this.AssetType));

            if (this.MyInvocation.BoundParameters.ContainsKey("AssetName"))
            {
                this.AssetName = this.AssetName.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.StringRange, "AssetName", "String", "AssetName", this.AssetName));
            }

            // Every sort switch appends an order whenever it is bound, even when given as
            // -Switch:$false. Two switches for the same property, ascending and descending,
            // therefore count as two orders.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_AssetName_Ascending"))
                orders.Add(new SearchOrder { PropertyName = "AssetName", IsAscending = true });

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_AssetName_Descending"))
                orders.Add(new SearchOrder { PropertyName = "AssetName", IsAscending = false });

            if (this.MyInvocation.BoundParameters.ContainsKey("AssetUri"))
            {
                this.AssetUri = this.AssetUri.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.StringRange, "AssetUri", "String", "AssetUri", this.AssetUri));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_AssetUri_Ascending"))
                orders.Add(new SearchOrder { PropertyName = "AssetUri", IsAscending = true });

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_AssetUri_Descending"))
                orders.Add(new SearchOrder { PropertyName = "AssetUri", IsAscending = false });

            // Date filters are taken as strings and built as a DateTimeRange, so one value or a
            // pair of bounds can be given. Parsing the text is left to
            // RetrieveFiltersForParameter.
            if (this.MyInvocation.BoundParameters.ContainsKey("AssetUriExpiryDate"))
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateTimeRange, "AssetUriExpiryDate", "DateTime", "AssetUriExpiryDate", this.AssetUriExpiryDate));

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_AssetUriExpiryDate_Ascending"))
                orders.Add(new SearchOrder { PropertyName = "AssetUriExpiryDate", IsAscending = true });

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_AssetUriExpiryDate_Descending"))
                orders.Add(new SearchOrder { PropertyName = "AssetUriExpiryDate", IsAscending = false });

            if (this.MyInvocation.BoundParameters.ContainsKey("CreateDate"))
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateTimeRange, "CreateDate", "DateTime", "CreateDate", this.CreateDate));

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending"))
                orders.Add(new SearchOrder { PropertyName = "CreateDate", IsAscending = true });

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending"))
                orders.Add(new SearchOrder { PropertyName = "CreateDate", IsAscending = false });

            if (this.MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateTimeRange, "UpdateDate", "DateTime", "UpdateDate", this.UpdateDate));

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending"))
                orders.Add(new SearchOrder { PropertyName = "UpdateDate", IsAscending = true });

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending"))
                orders.Add(new SearchOrder { PropertyName = "UpdateDate", IsAscending = false });


            // IsDeleted is a single string and not an array, so it is wrapped in a one-element
            // array to match the filter builder's signature. Binding it to null yields an array
            // holding one null.
            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Boolean, "IsDeleted", "Boolean", "IsDeleted", new object[] { this.IsDeleted }));

            if (this.MyInvocation.BoundParameters.ContainsKey("MimeType"))
            {
                this.MimeType = this.MimeType.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.StringRange, "MimeType", "String", "MimeType", this.MimeType));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_MimeType_Ascending"))
                orders.Add(new SearchOrder { PropertyName = "MimeType", IsAscending = true });

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_MimeType_Descending"))
                orders.Add(new SearchOrder { PropertyName = "MimeType", IsAscending = false });

            if (this.MyInvocation.BoundParameters.ContainsKey("Size"))
            {
                this.Size = this.Size.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Size is matched on Int64 through the same StringRange path as the text filters,
                // so the raw values are passed on unconverted.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.StringRange, "Size", "Int64", "Size", this.Size));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Size_Ascending"))
                orders.Add(new SearchOrder { PropertyName = "Size", IsAscending = true });

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Size_Descending"))
                orders.Add(new SearchOrder { PropertyName = "Size", IsAscending = false });

            if (this.MyInvocation.BoundParameters.ContainsKey("AssetStatus"))
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Enumeration, "AssetStatus", "MigrationProxy.WebApi.MailboxAssetStatus, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "AssetStatus", this.AssetStatus));

            // The check runs only after all filters are built, but before any request is sent.
            // Giving two SortBy_ switches fails without contacting the service.
            if (orders.Count > 1)
                throw new Exception("Only one SortBy_ switch should be specified.");

            // IsOrCondition false means an asset must match every filter. With no filters the
            // array is empty, and whatever the service returns for an empty condition comes back,
            // page by page.
            var searchCondition = new SearchCondition { IsOrCondition = false, SearchFilters = filters.ToArray() };

            var request = new RetrieveRequest
            {
                Ticket = this.Ticket,
                EntityName = typeof(MailboxAsset).Name,
                SearchOrders = orders.ToArray(),
                SearchCondition = searchCondition,
                Count = this.PageSize,
                Offset = this.PageOffset
            };

            // Paging loop. Without RetrieveAll it runs exactly once. With it, it stops on an empty
            // page or on a short page. For example, with PageSize 100 and pages of 100, 100 and
            // 37, the third page ends the loop after 237 entities.
            while (true)
            {
                var response = this.ExecuteRequest(request, this.ShouldUnmaskProperties) as RetrieveResponse;
                // An empty page ends the loop before anything is written, which covers both no
                // matches at all and a result count that is an exact multiple of PageSize.
                if (!response.Entities.HasData())
                {
                    break;
                }

                foreach (Entity entity in response.Entities)
                {
                    this.WriteObject(entity);
                }

                // A page shorter than PageSize is taken as the last one, which saves a final
                // request that would come back empty.
                if (!this.RetrieveAll || this.PageSize > response.Entities.Count())
                {
                    break;
                }

                // The offset moves by PageSize and not by the number of entities received. The two
                // are equal here, because a short page has already ended the loop.
                request.Offset += this.PageSize;
            }
        }
    }
}
