/*
 * Retrieves license pack entities for the Get-MW_LicensePack cmdlet and writes each one to the
 * PowerShell pipeline. Each optional parameter that the caller actually bound becomes either a
 * search filter, built by the inherited RetrieveFiltersForParameter, or a sort order on one
 * property. Parameters left unbound add nothing. InternalProcess first rejects more than one sort
 * switch. It then packs the filters into one SearchCondition and puts it, with the Ticket, page
 * size and offset, into a single RetrieveRequest that ExecuteRequest sends. With RetrieveAll the
 * same request is resent with a growing offset until a short or empty page comes back; otherwise
 * only one page is fetched. Array parameters are overwritten in place with their unwrapped values
 * while the request is built.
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
    /// The API/SOAP wrapper for a license pack.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "MW_LicensePack")]
    [Description("The API/SOAP wrapper for a license pack.")]
    public class GetMWLicensePack : MWBaseCmdLet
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
        public bool ShouldUnmaskProperties;

        /// <summary>
        /// ID.
        /// </summary>
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public object[] Id;

        /// <summary>
        /// Create date.
        /// </summary>
        [Alias("FilterBy_DateTime_CreateDate")]
        [Parameter(Mandatory = false, HelpMessage = "Create date.")]
        public string[] CreateDate;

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
        [Alias("FilterBy_DateTime_UpdateDate")]
        [Parameter(Mandatory = false, HelpMessage = "Update date.")]
        public string[] UpdateDate;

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
        /// User ID.
        /// </summary>
        [Alias("FilterBy_Guid_UserId", "FilterBy_Guid_UserId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "User ID.")]
        public object[] UserId;

        /// <summary>
        /// Account ID.
        /// </summary>
        [Alias("FilterBy_Guid_AccountId", "FilterBy_Guid_AccountId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Account ID.")]
        public object[] AccountId;

        /// <summary>
        /// Invoice ID.
        /// </summary>
        [Alias("FilterBy_Guid_InvoiceId", "FilterBy_Guid_InvoiceId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Invoice ID.")]
        public object[] InvoiceId;

        /// <summary>
        /// Quote ID.
        /// </summary>
        [Alias("FilterBy_Guid_QuoteId", "FilterBy_Guid_QuoteId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Quote ID.")]
        public object[] QuoteId;

        /// <summary>
        /// Master license pack ID (license pack -> coupon -> license pack).
        /// </summary>
        [Alias("FilterBy_Guid_MasterLicensePackId", "FilterBy_Guid_MasterLicensePackId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Master license pack ID (license pack -> coupon -> license pack).")]
        public object[] MasterLicensePackId;

        /// <summary>
        /// License key.
        /// </summary>
        [Alias("FilterBy_Guid_LicenseKey", "FilterBy_Guid_LicenseKey_IN")]
        [Parameter(Mandatory = false, HelpMessage = "License key.")]
        public object[] LicenseKey;

        /// <summary>
        /// Portal ID.
        /// </summary>
        [Alias("FilterBy_Guid_PortalId", "FilterBy_Guid_PortalId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Portal ID.")]
        public object[] PortalId;

        /// <summary>
        /// Affiliate user ID.
        /// </summary>
        [Alias("FilterBy_Guid_AffiliateUserId", "FilterBy_Guid_AffiliateUserId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Affiliate user ID.")]
        public object[] AffiliateUserId;

        /// <summary>
        /// Affiliate account ID.
        /// </summary>
        [Alias("FilterBy_Guid_AffiliateAccountId", "FilterBy_Guid_AffiliateAccountId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Affiliate account ID.")]
        public object[] AffiliateAccountId;

        /// <summary>
        /// Affiliate grant date.
        /// </summary>
        [Alias("FilterBy_DateTime_AffiliateGrantDate")]
        [Parameter(Mandatory = false, HelpMessage = "Affiliate grant date.")]
        public string[] AffiliateGrantDate;

        /// <summary>
        /// Sort by AffiliateGrantDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by AffiliateGrantDate.")]
        public SwitchParameter SortBy_AffiliateGrantDate_Ascending;

        /// <summary>
        /// Sort by AffiliateGrantDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by AffiliateGrantDate.")]
        public SwitchParameter SortBy_AffiliateGrantDate_Descending;

        /// <summary>
        /// Expire date.
        /// </summary>
        [Alias("FilterBy_DateTime_ExpireDate")]
        [Parameter(Mandatory = false, HelpMessage = "Expire date.")]
        public string[] ExpireDate;

        /// <summary>
        /// Sort by ExpireDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ExpireDate.")]
        public SwitchParameter SortBy_ExpireDate_Ascending;

        /// <summary>
        /// Sort by ExpireDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ExpireDate.")]
        public SwitchParameter SortBy_ExpireDate_Descending;

        /// <summary>
        /// Filter by LicenseType.
        /// </summary>
        [Alias("FilterBy_LicenseType")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by LicenseType.")]
        public string[] LicenseType;

        /// <summary>
        /// Product SKU ID.
        /// </summary>
        [Alias("FilterBy_Guid_ProductSkuId", "FilterBy_Guid_ProductSkuId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Product SKU ID.")]
        public object[] ProductSkuId;

        /// <summary>
        /// Purchased.
        /// </summary>
        [Alias("FilterBy_Int64_Purchased", "FilterBy_Int64_Purchased_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Purchased.")]
        public object[] Purchased;

        /// <summary>
        /// Sort by Purchased.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Purchased.")]
        public SwitchParameter SortBy_Purchased_Ascending;

        /// <summary>
        /// Sort by Purchased.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Purchased.")]
        public SwitchParameter SortBy_Purchased_Descending;

        /// <summary>
        /// Refunded.
        /// </summary>
        [Alias("FilterBy_Int64_Refunded", "FilterBy_Int64_Refunded_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Refunded.")]
        public object[] Refunded;

        /// <summary>
        /// Sort by Refunded.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Refunded.")]
        public SwitchParameter SortBy_Refunded_Ascending;

        /// <summary>
        /// Sort by Refunded.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Refunded.")]
        public SwitchParameter SortBy_Refunded_Descending;

        /// <summary>
        /// Granted.
        /// </summary>
        [Alias("FilterBy_Int64_Granted", "FilterBy_Int64_Granted_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Granted.")]
        public object[] Granted;

        /// <summary>
        /// Sort by Granted.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Granted.")]
        public SwitchParameter SortBy_Granted_Ascending;

        /// <summary>
        /// Sort by Granted.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Granted.")]
        public SwitchParameter SortBy_Granted_Descending;

        /// <summary>
        /// Revoked.
        /// </summary>
        [Alias("FilterBy_Int64_Revoked", "FilterBy_Int64_Revoked_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Revoked.")]
        public object[] Revoked;

        /// <summary>
        /// Sort by Revoked.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Revoked.")]
        public SwitchParameter SortBy_Revoked_Ascending;

        /// <summary>
        /// Sort by Revoked.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Revoked.")]
        public SwitchParameter SortBy_Revoked_Descending;

        /// <summary>
        /// Used.
        /// </summary>
        [Alias("FilterBy_Int64_Used", "FilterBy_Int64_Used_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Used.")]
        public object[] Used;

        /// <summary>
        /// Sort by Used.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Used.")]
        public SwitchParameter SortBy_Used_Ascending;

        /// <summary>
        /// Sort by Used.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Used.")]
        public SwitchParameter SortBy_Used_Descending;

        /// <summary>
        /// Accelerated.
        /// </summary>
        [Alias("FilterBy_Int64_Accelerated", "FilterBy_Int64_Accelerated_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Accelerated.")]
        public object[] Accelerated;

        /// <summary>
        /// Sort by Accelerated.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Accelerated.")]
        public SwitchParameter SortBy_Accelerated_Ascending;

        /// <summary>
        /// Sort by Accelerated.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Accelerated.")]
        public SwitchParameter SortBy_Accelerated_Descending;

        /// <summary>
        /// Upgraded.
        /// </summary>
        [Alias("FilterBy_Boolean_Upgraded")]
        [Parameter(Mandatory = false, HelpMessage = "Upgraded.")]
        public string Upgraded;

        /// <summary>
        /// Restriction.
        /// </summary>
        [Alias("FilterBy_String_Restriction", "FilterBy_String_Restriction_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Restriction.")]
        public object[] Restriction;

        /// <summary>
        /// Sort by Restriction.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Restriction.")]
        public SwitchParameter SortBy_Restriction_Ascending;

        /// <summary>
        /// Sort by Restriction.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Restriction.")]
        public SwitchParameter SortBy_Restriction_Descending;

        /// <summary>
        /// Notification.
        /// </summary>
        [Alias("FilterBy_String_Notification", "FilterBy_String_Notification_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Notification.")]
        public object[] Notification;

        /// <summary>
        /// Sort by Notification.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Notification.")]
        public SwitchParameter SortBy_Notification_Ascending;

        /// <summary>
        /// Sort by Notification.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Notification.")]
        public SwitchParameter SortBy_Notification_Descending;

        /// <summary>
        /// Notes.
        /// </summary>
        [Alias("FilterBy_String_Notes", "FilterBy_String_Notes_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Notes.")]
        public object[] Notes;

        /// <summary>
        /// Sort by Notes.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Notes.")]
        public SwitchParameter SortBy_Notes_Ascending;

        /// <summary>
        /// Sort by Notes.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Notes.")]
        public SwitchParameter SortBy_Notes_Descending;

        /// <summary>
        /// The organization identifier of the workgroup.
        /// </summary>
        [Alias("FilterBy_Guid_WorkgroupOrganizationId", "FilterBy_Guid_WorkgroupOrganizationId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "The organization identifier of the workgroup.")]
        public object[] WorkgroupOrganizationId;

        /// <summary>
        /// The ID of the exchange rate, if UnitPrice is set.
        /// </summary>
        [Alias("FilterBy_Guid_ExchangeRateId", "FilterBy_Guid_ExchangeRateId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "The ID of the exchange rate, if UnitPrice is set.")]
        public object[] ExchangeRateId;

        /// <summary>
        /// All of the cmdlet's work happens in this one override of the MWBaseCmdLet member. It
        /// runs in three stages: build the filters and sort orders from the bound parameters, check
        /// the sort orders, then send and page through the request. Because the array fields are
        /// reassigned during the first stage, anything reading them afterwards sees the unwrapped
        /// values rather than what PowerShell bound.
        /// </summary>
        protected override void InternalProcess()
        {
            // Receives every filter returned by RetrieveFiltersForParameter, in parameter order.
            // If no filter parameter is bound, the list stays empty and the request carries an
            // empty filter array.
            var searchFilters = new List<SearchFilter>();

            // Gets one entry per bound SortBy_ switch. At most one entry is allowed, but this is
            // checked only after every parameter has been read, not as each one is added.
            var searchOrders = new List<SearchOrder>();

            // BoundParameters holds only the parameters the caller supplied. It is keyed by the
            // declared name even when an alias such as FilterBy_Guid_Id_IN was typed, so this
            // single check covers the aliases too. An unspecified Id leaves its field null and
            // never reaches the Select below.
            if (MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Elements of an object[] parameter can arrive wrapped in PSObject. Replacing each
                // wrapped element with its BaseObject hands the filter builder the underlying
                // value, such as a Guid or string, while unwrapped elements pass through as they
                // are. The field is reassigned with the new array.
                Id = Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Passes the value kind, the names and the type name "Guid" (typeof(Guid).Name
                // yields the short name) to the inherited builder. AddRange appends everything it
                // returns, so one parameter may contribute several filters, for example one per
                // value given.
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "Id", typeof(System.Guid).Name, "Id", Id));
            }

            // Date parameters are declared string[], so PowerShell has already turned each
            // argument into a string and no PSObject unwrapping step is done here.
            if (MyInvocation.BoundParameters.ContainsKey("CreateDate"))
            {
                // Tagged DateTime with type name "DateTime". Turning the strings into dates, and
                // rejecting ones that do not parse, is left to RetrieveFiltersForParameter.
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "CreateDate", typeof(System.DateTime).Name, "CreateDate", CreateDate));
            }

            // Only presence in BoundParameters is tested, not the switch value.
            // -SortBy_CreateDate_Ascending:$false is still bound and still adds an ascending
            // order.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "CreateDate", IsAscending = true });
            }

            // Descending counterpart. Giving both directions for CreateDate puts two orders in the
            // list, which the single-sort check below rejects.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "CreateDate", IsAscending = false });
            }

            // Same DateTime filter path as CreateDate, on the UpdateDate property.
            if (MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
            {
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "UpdateDate", typeof(System.DateTime).Name, "UpdateDate", UpdateDate));
            }

            // Each sort switch adds a SearchOrder naming the entity property and its direction.
            // The server request receives these orders unchanged.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "UpdateDate", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "UpdateDate", IsAscending = false });
            }

            // UserId and the ID parameters that follow repeat the Id pattern: unwrap PSObject
            // elements, then append Guid filters.
            if (MyInvocation.BoundParameters.ContainsKey("UserId"))
            {
                UserId = UserId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "UserId", typeof(System.Guid).Name, "UserId", UserId));
            }

            // AccountId follows the same unwrap-then-filter steps. The same string appears twice
            // in the builder call because parameter and property share the name.
            if (MyInvocation.BoundParameters.ContainsKey("AccountId"))
            {
                AccountId = AccountId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "AccountId", typeof(System.Guid).Name, "AccountId", AccountId));
            }

            if (MyInvocation.BoundParameters.ContainsKey("InvoiceId"))
            {
                InvoiceId = InvoiceId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "InvoiceId", typeof(System.Guid).Name, "InvoiceId", InvoiceId));
            }

            // QuoteId: same Guid filter pattern.
            if (MyInvocation.BoundParameters.ContainsKey("QuoteId"))
            {
                QuoteId = QuoteId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "QuoteId", typeof(System.Guid).Name, "QuoteId", QuoteId));
            }

            // MasterLicensePackId: same Guid filter pattern. Its values are matched against the
            // pack's own MasterLicensePackId property.
            if (MyInvocation.BoundParameters.ContainsKey("MasterLicensePackId"))
            {
                MasterLicensePackId = MasterLicensePackId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "MasterLicensePackId", typeof(System.Guid).Name, "MasterLicensePackId", MasterLicensePackId));
            }

            // LicenseKey is filtered with the Guid value kind and type name, exactly like the ID
            // parameters.
            if (MyInvocation.BoundParameters.ContainsKey("LicenseKey"))
            {
                LicenseKey = LicenseKey.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "LicenseKey", typeof(System.Guid).Name, "LicenseKey", LicenseKey));
            }

            if (MyInvocation.BoundParameters.ContainsKey("PortalId"))
            {
                PortalId = PortalId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "PortalId", typeof(System.Guid).Name, "PortalId", PortalId));
            }

            // AffiliateUserId and AffiliateAccountId below both use the Guid filter pattern.
            if (MyInvocation.BoundParameters.ContainsKey("AffiliateUserId"))
            {
                AffiliateUserId = AffiliateUserId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "AffiliateUserId", typeof(System.Guid).Name, "AffiliateUserId", AffiliateUserId));
            }

            if (MyInvocation.BoundParameters.ContainsKey("AffiliateAccountId"))
            {
                AffiliateAccountId = AffiliateAccountId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "AffiliateAccountId", typeof(System.Guid).Name, "AffiliateAccountId", AffiliateAccountId));
            }

            // AffiliateGrantDate takes the DateTime path, like CreateDate, with its own pair of
            // sort switches.
            if (MyInvocation.BoundParameters.ContainsKey("AffiliateGrantDate"))
            {
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "AffiliateGrantDate", typeof(System.DateTime).Name, "AffiliateGrantDate", AffiliateGrantDate));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_AffiliateGrantDate_Ascending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "AffiliateGrantDate", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_AffiliateGrantDate_Descending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "AffiliateGrantDate", IsAscending = false });
            }

            // ExpireDate takes the DateTime path as well.
            if (MyInvocation.BoundParameters.ContainsKey("ExpireDate"))
            {
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "ExpireDate", typeof(System.DateTime).Name, "ExpireDate", ExpireDate));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ExpireDate_Ascending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "ExpireDate", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ExpireDate_Descending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "ExpireDate", IsAscending = false });
            }

            // LicenseType is a string[] of enumeration names, passed without PSObject unwrapping.
            if (MyInvocation.BoundParameters.ContainsKey("LicenseType"))
            {
                // Unlike the other filters, this call passes the EnumerationValue kind and names
                // the enum type by a literal assembly-qualified string instead of
                // typeof(...).Name. Renaming or moving the LicenseType type will therefore not
                // update this text by itself.
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.EnumerationValue, "LicenseType", "MigrationProxy.WebApi.LicenseType, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "LicenseType", LicenseType));
            }

            if (MyInvocation.BoundParameters.ContainsKey("ProductSkuId"))
            {
                // ProductSkuId uses the same unwrap step as the ID parameters before its Guid
                // filter is built.
                ProductSkuId = ProductSkuId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "ProductSkuId", typeof(System.Guid).Name, "ProductSkuId", ProductSkuId));
            }

            // Purchased and the count parameters after it (Refunded, Granted, Revoked, Used,
            // Accelerated) accept object[] values and are unwrapped from PSObject like the ID
            // arrays.
            if (MyInvocation.BoundParameters.ContainsKey("Purchased"))
            {
                Purchased = Purchased.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // The type name passed for the count parameters is typeof(Int64).Name, "Int64".
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "Purchased", typeof(System.Int64).Name, "Purchased", Purchased));
            }

            // The count properties each have an ascending and a descending switch. Any two of all
            // the SortBy_ switches together fail the check below.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Purchased_Ascending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "Purchased", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Purchased_Descending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "Purchased", IsAscending = false });
            }

            // Refunded: same unwrap-and-filter steps with type name "Int64".
            if (MyInvocation.BoundParameters.ContainsKey("Refunded"))
            {
                Refunded = Refunded.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "Refunded", typeof(System.Int64).Name, "Refunded", Refunded));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Refunded_Ascending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "Refunded", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Refunded_Descending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "Refunded", IsAscending = false });
            }

            // Granted: same steps with type name "Int64".
            if (MyInvocation.BoundParameters.ContainsKey("Granted"))
            {
                Granted = Granted.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "Granted", typeof(System.Int64).Name, "Granted", Granted));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Granted_Ascending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "Granted", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Granted_Descending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "Granted", IsAscending = false });
            }

            // Revoked: same steps with type name "Int64".
            if (MyInvocation.BoundParameters.ContainsKey("Revoked"))
            {
                Revoked = Revoked.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "Revoked", typeof(System.Int64).Name, "Revoked", Revoked));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Revoked_Ascending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "Revoked", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Revoked_Descending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "Revoked", IsAscending = false });
            }

            // Used: same steps with type name "Int64".
            if (MyInvocation.BoundParameters.ContainsKey("Used"))
            {
                Used = Used.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "Used", typeof(System.Int64).Name, "Used", Used));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Used_Ascending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "Used", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Used_Descending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "Used", IsAscending = false });
            }

            // Accelerated: same steps with type name "Int64".
            if (MyInvocation.BoundParameters.ContainsKey("Accelerated"))
            {
                Accelerated = Accelerated.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "Accelerated", typeof(System.Int64).Name, "Accelerated", Accelerated));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Accelerated_Ascending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "Accelerated", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Accelerated_Descending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "Accelerated", IsAscending = false });
            }

            // Upgraded is the only filter declared as a single string, so it has no _IN alias and
            // no unwrap step.
            if (MyInvocation.BoundParameters.ContainsKey("Upgraded"))
            {
                // The lone string is wrapped in a one-element object array to fit the builder's
                // signature. It is marked Bool with type name "Boolean", so any conversion of text
                // such as "true" happens inside the builder.
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Bool, "Upgraded", typeof(System.Boolean).Name, "Upgraded", new object[] { Upgraded }));
            }

            // Restriction, Notification and Notes are string-valued properties given as object[].
            // They are unwrapped like the ID arrays.
            if (MyInvocation.BoundParameters.ContainsKey("Restriction"))
            {
                Restriction = Restriction.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // The type name passed here is "String" (typeof(String).Name).
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "Restriction", typeof(System.String).Name, "Restriction", Restriction));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Restriction_Ascending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "Restriction", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Restriction_Descending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "Restriction", IsAscending = false });
            }

            // Notification: same unwrap-and-filter steps with type name "String", plus its two
            // sort switches.
            if (MyInvocation.BoundParameters.ContainsKey("Notification"))
            {
                Notification = Notification.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "Notification", typeof(System.String).Name, "Notification", Notification));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Notification_Ascending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "Notification", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Notification_Descending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "Notification", IsAscending = false });
            }

            // Notes: same steps with type name "String".
            if (MyInvocation.BoundParameters.ContainsKey("Notes"))
            {
                Notes = Notes.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "Notes", typeof(System.String).Name, "Notes", Notes));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Notes_Ascending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "Notes", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Notes_Descending"))
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "Notes", IsAscending = false });
            }

            // WorkgroupOrganizationId returns to the Guid pattern.
            if (MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId"))
            {
                WorkgroupOrganizationId = WorkgroupOrganizationId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "WorkgroupOrganizationId", typeof(System.Guid).Name, "WorkgroupOrganizationId", WorkgroupOrganizationId));
            }

            // ExchangeRateId is the last filter parameter, again with the Guid pattern. After it,
            // every bound parameter has been turned into a filter or an order.
            if (MyInvocation.BoundParameters.ContainsKey("ExchangeRateId"))
            {
                ExchangeRateId = ExchangeRateId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "ExchangeRateId", typeof(System.Guid).Name, "ExchangeRateId", ExchangeRateId));
            }

            // Runs only after all parameters are read. For example, -SortBy_Used_Ascending with
            // -SortBy_Notes_Descending gives Count 2, and so do both directions of one property.
            // Zero or one order passes.
            if (searchOrders.Count > 1)
            {
                // The throw happens before any request is built, so nothing is sent and nothing is
                // written to the pipeline.
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            // All collected filters go into this one condition. Nesting or grouping of filters is
            // not possible from this cmdlet.
            var searchCondition = new SearchCondition();
            // IsOrCondition is set false, so the filters are not joined as OR alternatives.
            searchCondition.IsOrCondition = false;
            // ToArray copies the list as it stands. An empty list becomes an empty array rather
            // than null.
            searchCondition.SearchFilters = searchFilters.ToArray();

            // One request object is built and then reused for every page; only its Offset changes
            // between calls.
            var request = new RetrieveRequest();
            // The ticket comes from the base cmdlet and is set once. Because the request is
            // reused, every page is sent with the same ticket.
            request.Ticket = this.Ticket;
            // typeof(LicensePack).Name gives the short name "LicensePack", without its namespace.
            request.EntityName = typeof(LicensePack).Name;
            // After the check above this holds zero or one order.
            request.SearchOrders = searchOrders.ToArray();
            request.SearchCondition = searchCondition;
            // Count is the page size. PageSize defaults to 100 when the caller does not set it.
            request.Count = this.PageSize;
            // Starting offset, 0 by default. With RetrieveAll the loop advances it from here, so
            // PageOffset 200 with PageSize 100 requests offsets 200, 300 and so on.
            request.Offset = this.PageOffset;

            // Fetch loop. It is left only through the breaks below: an empty page, RetrieveAll not
            // set, or a page shorter than PageSize.
            while (true)
            {
                // ShouldUnmaskProperties is passed on every page request. The result is cast with
                // as, so a response of any other type becomes null here.
                var response = ExecuteRequest(request, ShouldUnmaskProperties) as RetrieveResponse;
                // An empty page, as judged by HasData, ends the loop before anything is written.
                // For example, exactly 200 packs at PageSize 100 need a third request, which
                // returns nothing and stops the loop.
                if (!WelsaDex.Utils.HasData(response.Entities)) break;
                // Entities are emitted page by page, so output reaches the pipeline before later
                // pages are fetched.
                foreach (Entity entity in response.Entities)
                {
                    // Each entity is written as the object the server returned, with no conversion
                    // or projection.
                    WriteObject(entity);
                }
                // Without RetrieveAll only the first page is returned. With it, a page shorter
                // than PageSize counts as the last one. For example, 237 packs at PageSize 100
                // arrive as 100, 100 and 37, and 100 > 37 stops the loop without a fourth request.
                if (!RetrieveAll || this.PageSize > response.Entities.Count()) break;
                // The offset advances by PageSize, not by the number of entities received. The
                // loop continues only after a full page, so the two amounts are equal whenever
                // this line runs.
                request.Offset += this.PageSize;
            }
        }
    }
}
