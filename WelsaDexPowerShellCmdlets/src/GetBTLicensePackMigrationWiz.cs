/*
 * Turns the parameters a PowerShell caller actually bound into one paged retrieve request for the
 * entity whose name is taken from the proxy's LicensePackMigrationWiz type, then hands that
 * request to the inherited RetrieveEntities for fetching and output. InternalProcess walks the
 * parameters in a fixed sequence. Each filter parameter adds the filters built by
 * RetrieveFiltersForParameter, and each SortBy_ switch adds one Order. It then rejects more than
 * one sort, wraps the filters in a non-OR Condition, adds any joins, and sets paging from
 * PageOffset and PageSize. Each converted entity becomes a LicensePackMigrationWizDTO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using ObteNix;
using System.ComponentModel;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Cmdlet exposed to PowerShell as Get-BT_LicensePackMigrationWiz. Every public field carrying
    /// a Parameter attribute is an optional cmdlet parameter, and the FilterBy_ aliases let callers
    /// use the typed filter naming as well as the short name. Paging, the RetrieveAll switch and
    /// the unmasking flag are passed straight into the request and to RetrieveEntities. The filter
    /// and sort fields are read only when their names appear in MyInvocation.BoundParameters, so a
    /// field's default value by itself never produces a filter or an order.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BT_LicensePackMigrationWiz")]
    [Description("Represents a license pack in MigrationWiz.")]
    public class GetBTLicensePackMigrationWiz : BTBaseCmdLet
    {
        Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>>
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
            { Tuple.Create("Workgroup", "Customer"), Tuple.Create("Id", "WorkgroupId") }
        };

        /// <summary>
        /// Maps a join alias to the entity it stands for, and is read only inside the join loop of
        /// InternalProcess. When the second item of a join key is found here, the mapped value
        /// becomes OtherEntityName and the key text becomes OtherEntityAlias. For example,
        /// "AssignedToUser" gives OtherEntityName "SystemUser" with alias "AssignedToUser". A name
        /// that is not listed, such as "Customer", is used as the entity name with a null alias.
        /// </summary>
        Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>
        {
            { "ActiveSubscription", "Subscription" },
            { "AssignedToUser", "SystemUser" }
        };

        /// <summary>
        /// Page offset value.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Page offset value.",
            DontShow = false
        )]
        public int PageOffset;

        /// <summary>
        /// Page size value, indicates the max amount of entities retrieved in one request.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.",
            DontShow = false
        )]
        public int PageSize = 100;

        /// <summary>
        /// Retrieve all results.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Retrieve all results.",
            DontShow = false
        )]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// Whether passwords are unmasked.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Whether passwords are unmasked.",
            DontShow = false
        )]
        public bool ShouldUnmaskProperties;

        /// <summary>
        /// ID.
        /// </summary>
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "ID.",
            DontShow = false
        )]
        public object[] Id;

        /// <summary>
        /// Is deleted.
        /// </summary>
        [Alias("FilterBy_Boolean_IsDeleted")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Is deleted.",
            DontShow = false
        )]
        public string IsDeleted;

        /// <summary>
        /// Create date.
        /// </summary>
        [Alias("FilterBy_DateTime_CreateDate")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Create date.",
            DontShow = false
        )]
        public string[] CreateDate;

        /// <summary>
        /// Sort by CreateDate.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by CreateDate.",
            DontShow = false
        )]
        public SwitchParameter SortBy_CreateDate_Ascending;

        /// <summary>
        /// Sort by CreateDate.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by CreateDate.",
            DontShow = false
        )]
        public SwitchParameter SortBy_CreateDate_Descending;

        /// <summary>
        /// Update date.
        /// </summary>
        [Alias("FilterBy_DateTime_UpdateDate")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Update date.",
            DontShow = false
        )]
        public string[] UpdateDate;

        /// <summary>
        /// Sort by UpdateDate.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by UpdateDate.",
            DontShow = false
        )]
        public SwitchParameter SortBy_UpdateDate_Ascending;

        /// <summary>
        /// Sort by UpdateDate.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by UpdateDate.",
            DontShow = false
        )]
        public SwitchParameter SortBy_UpdateDate_Descending;

        /// <summary>
        /// User ID.
        /// </summary>
        [Alias("FilterBy_Guid_UserId", "FilterBy_Guid_UserId_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "User ID.",
            DontShow = false
        )]
        public object[] UserId;

        /// <summary>
        /// Account ID.
        /// </summary>
        [Alias("FilterBy_Guid_AccountId", "FilterBy_Guid_AccountId_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Account ID.",
            DontShow = false
        )]
        public object[] AccountId;

        /// <summary>
        /// Invoice ID.
        /// </summary>
        [Alias("FilterBy_Guid_InvoiceId", "FilterBy_Guid_InvoiceId_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Invoice ID.",
            DontShow = false
        )]
        public object[] InvoiceId;

        /// <summary>
        /// Master license pack ID (license pack -> coupon -> license pack).
        /// </summary>
        [Alias("FilterBy_Guid_MasterLicensePackId", "FilterBy_Guid_MasterLicensePackId_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Master license pack ID (license pack -> coupon -> license pack).",
            DontShow = false
        )]
        public object[] MasterLicensePackId;

        /// <summary>
        /// License key.
        /// </summary>
        [Alias("FilterBy_Guid_LicenseKey", "FilterBy_Guid_LicenseKey_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "License key.",
            DontShow = false
        )]
        public object[] LicenseKey;

        /// <summary>
        /// Portal ID.
        /// </summary>
        [Alias("FilterBy_Guid_PortalId", "FilterBy_Guid_PortalId_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Portal ID.",
            DontShow = false
        )]
        public object[] PortalId;

        /// <summary>
        /// Affiliate user ID.
        /// </summary>
        [Alias("FilterBy_Guid_AffiliateUserId", "FilterBy_Guid_AffiliateUserId_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Affiliate user ID.",
            DontShow = false
        )]
        public object[] AffiliateUserId;

        /// <summary>
        /// Affiliate account ID.
        /// </summary>
        [Alias("FilterBy_Guid_AffiliateAccountId", "FilterBy_Guid_AffiliateAccountId_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Affiliate account ID.",
            DontShow = false
        )]
        public object[] AffiliateAccountId;

        /// <summary>
        /// Affiliate grant date.
        /// </summary>
        [Alias("FilterBy_DateTime_AffiliateGrantDate")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Affiliate grant date.",
            DontShow = false
        )]
        public string[] AffiliateGrantDate;

        /// <summary>
        /// Sort by AffiliateGrantDate.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by AffiliateGrantDate.",
            DontShow = false
        )]
        public SwitchParameter SortBy_AffiliateGrantDate_Ascending;

        /// <summary>
        /// Sort by AffiliateGrantDate.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by AffiliateGrantDate.",
            DontShow = false
        )]
        public SwitchParameter SortBy_AffiliateGrantDate_Descending;

        /// <summary>
        /// Expire date.
        /// </summary>
        [Alias("FilterBy_DateTime_ExpireDate")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Expire date.",
            DontShow = false
        )]
        public string[] ExpireDate;

        /// <summary>
        /// Sort by ExpireDate.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by ExpireDate.",
            DontShow = false
        )]
        public SwitchParameter SortBy_ExpireDate_Ascending;

        /// <summary>
        /// Sort by ExpireDate.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by ExpireDate.",
            DontShow = false
        )]
        public SwitchParameter SortBy_ExpireDate_Descending;

        /// <summary>
        /// Filter by LicenseType.
        /// </summary>
        [Alias("FilterBy_LicenseType")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Filter by LicenseType.",
            DontShow = false
        )]
        public string[] LicenseType;

        /// <summary>
        /// Product SKU ID.
        /// </summary>
        [Alias("FilterBy_Guid_ProductSkuId", "FilterBy_Guid_ProductSkuId_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Product SKU ID.",
            DontShow = false
        )]
        public object[] ProductSkuId;

        /// <summary>
        /// Purchased.
        /// </summary>
        [Alias("FilterBy_Int64_Purchased", "FilterBy_Int64_Purchased_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Purchased.",
            DontShow = false
        )]
        public object[] Purchased;

        /// <summary>
        /// Sort by Purchased.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by Purchased.",
            DontShow = false
        )]
        public SwitchParameter SortBy_Purchased_Ascending;

        /// <summary>
        /// Sort by Purchased.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by Purchased.",
            DontShow = false
        )]
        public SwitchParameter SortBy_Purchased_Descending;

        /// <summary>
        /// Refunded.
        /// </summary>
        [Alias("FilterBy_Int64_Refunded", "FilterBy_Int64_Refunded_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Refunded.",
            DontShow = false
        )]
        public object[] Refunded;

        /// <summary>
        /// Sort by Refunded.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by Refunded.",
            DontShow = false
        )]
        public SwitchParameter SortBy_Refunded_Ascending;

        /// <summary>
        /// Sort by Refunded.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by Refunded.",
            DontShow = false
        )]
        public SwitchParameter SortBy_Refunded_Descending;

        /// <summary>
        /// Granted.
        /// </summary>
        [Alias("FilterBy_Int64_Granted", "FilterBy_Int64_Granted_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Granted.",
            DontShow = false
        )]
        public object[] Granted;

        /// <summary>
        /// Sort by Granted.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by Granted.",
            DontShow = false
        )]
        public SwitchParameter SortBy_Granted_Ascending;

        /// <summary>
        /// Sort by Granted.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by Granted.",
            DontShow = false
        )]
        public SwitchParameter SortBy_Granted_Descending;

        /// <summary>
        /// Revoked.
        /// </summary>
        [Alias("FilterBy_Int64_Revoked", "FilterBy_Int64_Revoked_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Revoked.",
            DontShow = false
        )]
        public object[] Revoked;

        /// <summary>
        /// Sort by Revoked.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by Revoked.",
            DontShow = false
        )]
        public SwitchParameter SortBy_Revoked_Ascending;

        /// <summary>
        /// Sort by Revoked.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by Revoked.",
            DontShow = false
        )]
        public SwitchParameter SortBy_Revoked_Descending;

        /// <summary>
        /// Used.
        /// </summary>
        [Alias("FilterBy_Int64_Used", "FilterBy_Int64_Used_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Used.",
            DontShow = false
        )]
        public object[] Used;

        /// <summary>
        /// Sort by Used.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by Used.",
            DontShow = false
        )]
        public SwitchParameter SortBy_Used_Ascending;

        /// <summary>
        /// Sort by Used.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by Used.",
            DontShow = false
        )]
        public SwitchParameter SortBy_Used_Descending;

        /// <summary>
        /// Accelerated.
        /// </summary>
        [Alias("FilterBy_Int64_Accelerated", "FilterBy_Int64_Accelerated_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Accelerated.",
            DontShow = false
        )]
        public object[] Accelerated;

        /// <summary>
        /// Sort by Accelerated.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by Accelerated.",
            DontShow = false
        )]
        public SwitchParameter SortBy_Accelerated_Ascending;

        /// <summary>
        /// Sort by Accelerated.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by Accelerated.",
            DontShow = false
        )]
        public SwitchParameter SortBy_Accelerated_Descending;

        /// <summary>
        /// Upgraded.
        /// </summary>
        [Alias("FilterBy_Boolean_Upgraded")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Upgraded.",
            DontShow = false
        )]
        public string Upgraded;

        /// <summary>
        /// Restriction.
        /// </summary>
        [Alias("FilterBy_String_Restriction", "FilterBy_String_Restriction_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Restriction.",
            DontShow = false
        )]
        public object[] Restriction;

        /// <summary>
        /// Sort by Restriction.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by Restriction.",
            DontShow = false
        )]
        public SwitchParameter SortBy_Restriction_Ascending;

        /// <summary>
        /// Sort by Restriction.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by Restriction.",
            DontShow = false
        )]
        public SwitchParameter SortBy_Restriction_Descending;

        /// <summary>
        /// Notification.
        /// </summary>
        [Alias("FilterBy_String_Notification", "FilterBy_String_Notification_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Notification.",
            DontShow = false
        )]
        public object[] Notification;

        /// <summary>
        /// Sort by Notification.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by Notification.",
            DontShow = false
        )]
        public SwitchParameter SortBy_Notification_Ascending;

        /// <summary>
        /// Sort by Notification.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by Notification.",
            DontShow = false
        )]
        public SwitchParameter SortBy_Notification_Descending;

        /// <summary>
        /// Notes.
        /// </summary>
        [Alias("FilterBy_String_Notes", "FilterBy_String_Notes_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Notes.",
            DontShow = false
        )]
        public object[] Notes;

        /// <summary>
        /// Sort by Notes.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by Notes.",
            DontShow = false
        )]
        public SwitchParameter SortBy_Notes_Ascending;

        /// <summary>
        /// Sort by Notes.
        /// </summary>
        [Parameter(
            Mandatory = false,
            HelpMessage = "Sort by Notes.",
            DontShow = false
        )]
        public SwitchParameter SortBy_Notes_Descending;

        /// <summary>
        /// The ID of the exchange rate, if UnitPrice is set.
        /// </summary>
        [Alias("FilterBy_Guid_ExchangeRateId", "FilterBy_Guid_ExchangeRateId_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "The ID of the exchange rate, if UnitPrice is set.",
            DontShow = false
        )]
        public object[] ExchangeRateId;

        /// <summary>
        /// The organization identifier of the workgroup.
        /// </summary>
        [Alias("FilterBy_Guid_WorkgroupOrganizationId", "FilterBy_Guid_WorkgroupOrganizationId_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "The organization identifier of the workgroup.",
            DontShow = false
        )]
        public object[] WorkgroupOrganizationId;

        /// <summary>
        /// Quote id.
        /// </summary>
        [Alias("FilterBy_Guid_QuoteId", "FilterBy_Guid_QuoteId_IN")]
        [Parameter(
            Mandatory = false,
            HelpMessage = "Quote id.",
            DontShow = false
        )]
        public object[] QuoteId;

        /// <summary>
        /// Builds the request in four stages. It gathers filters and orders from the bound
        /// parameters, refuses more than one order, assembles the RetrieveRequest with its
        /// condition, joins and paging, and then delegates retrieval to RetrieveEntities. The order
        /// of the if blocks fixes the order in which filters appear in the condition's array.
        /// Nothing is sent if the sort check throws, because that check runs before the request
        /// object is created.
        /// </summary>
        protected override void InternalProcess()
        {
            // Collects every filter for the main entity; RetrieveFiltersForParameter may return
            // several per parameter, and AddRange keeps them in block order before they become
            // condition.Filters.
            List<ManagementProxy.ManagementService.Filter> filters = new List<ManagementProxy.ManagementService.Filter>();
            // Each SortBy_ switch adds one Order here; the count check after all blocks allows at
            // most one to reach request.Orders.
            List<ManagementProxy.ManagementService.Order> orders = new List<ManagementProxy.ManagementService.Order>();
            // Filled by the loop over joinFilterDictionary, one Join per dictionary entry; its
            // contents also decide whether ApplyDistinct is set on the request.
            List<ManagementProxy.ManagementService.Join> joins = new List<ManagementProxy.ManagementService.Join>();
            // Groups join filters by a key pair; only the second item, the other entity's name or
            // alias, is read when the joins are built below.
            Dictionary<Tuple<string, string>, List<ManagementProxy.ManagementService.Filter>> joinFilterDictionary = new Dictionary<Tuple<string, string>, List<ManagementProxy.ManagementService.Filter>>();

            // BoundParameters holds only what the caller supplied, so an omitted -Id never reaches
            // the filter builder even though the field is then null; a null check would not tell
            // an omitted parameter apart from a passed one in the same way.
            if (MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Values bound to an object[] parameter can arrive wrapped in PSObject, for
                // example when taken from a variable or from another object's property; BaseObject
                // yields the underlying value, and the field is replaced so that the call below
                // receives the unwrapped array.
                Id = Id.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                // All supplied Ids go in one call, so -Id a,b hands a two-element array to the
                // helper, tagged with the Guid value type and the Id property.
                filters.AddRange(RetrieveFiltersForParameter(
                    parameterValueType: GetCmdletFilterParameterValueType.Guid,
                    parameterName: "Id",
                    propertyType: "Guid",
                    propertyName: "Id",
                    parameterValues: Id
                ));
            }
            // IsDeleted is a single string rather than an array, so the caller supplies one value
            // such as "true".
            if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                // The lone string is wrapped in a one-element array to fit the helper's
                // parameterValues, so -IsDeleted true sends { "true" } with the Boolean value
                // type.
                filters.AddRange(RetrieveFiltersForParameter(
                    parameterValueType: GetCmdletFilterParameterValueType.Boolean,
                    parameterName: "IsDeleted",
                    propertyType: "Boolean",
                    propertyName: "IsDeleted",
                    parameterValues: new object[] { IsDeleted }
                ));
            }
            // CreateDate accepts several strings, one call carrying them all.
            if (MyInvocation.BoundParameters.ContainsKey("CreateDate"))
            {
                // A string[] converts to object[] through array covariance, so no PSObject unwrap
                // step is done here; the strings go as typed, with the DateTime value type.
                filters.AddRange(RetrieveFiltersForParameter(
                    parameterValueType: GetCmdletFilterParameterValueType.DateTime,
                    parameterName: "CreateDate",
                    propertyType: "DateTime",
                    propertyName: "CreateDate",
                    parameterValues: CreateDate
                ));
            }
            // The check is on presence in BoundParameters, not on the switch's value, so passing
            // -SortBy_CreateDate_Ascending:$false also adds this order.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending"))
            {
                // PropertyName uses the same name as the CreateDate filter, so filtering and
                // sorting address one property.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "CreateDate",
                    IsAscending = true
                });
            }
            // Passing both CreateDate switches produces two orders, which the count check after
            // all blocks rejects with an exception.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending"))
            {
                // Same property as the ascending case, with IsAscending false.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "CreateDate",
                    IsAscending = false
                });
            }
            // UpdateDate follows the CreateDate pattern: one or more date strings handed over
            // without unwrapping.
            if (MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
            {
                // The strings reach the helper as object[] by covariance, tagged DateTime for the
                // UpdateDate property.
                filters.AddRange(RetrieveFiltersForParameter(
                    parameterValueType: GetCmdletFilterParameterValueType.DateTime,
                    parameterName: "UpdateDate",
                    propertyType: "DateTime",
                    propertyName: "UpdateDate",
                    parameterValues: UpdateDate
                ));
            }
            // Presence of the switch, not its value, adds this order.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending"))
            {
                // Ascending order on UpdateDate; it counts toward the one-order limit.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "UpdateDate",
                    IsAscending = true
                });
            }
            // Combining this with any other SortBy_ switch makes orders.Count 2 and the request is
            // refused.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending"))
            {
                // Descending order on UpdateDate.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "UpdateDate",
                    IsAscending = false
                });
            }
            // UserId is only considered when the caller bound it.
            if (MyInvocation.BoundParameters.ContainsKey("UserId"))
            {
                // PSObject wrappers are stripped so the helper sees raw values, for example a Guid
                // rather than its wrapper.
                UserId = UserId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                // All UserId values go in one call with the Guid value type.
                filters.AddRange(RetrieveFiltersForParameter(
                    parameterValueType: GetCmdletFilterParameterValueType.Guid,
                    parameterName: "UserId",
                    propertyType: "Guid",
                    propertyName: "UserId",
                    parameterValues: UserId
                ));
            }
            // AccountId is considered only when bound.
            if (MyInvocation.BoundParameters.ContainsKey("AccountId"))
            {
                // Unwrapped in place so the filter call receives base objects.
                AccountId = AccountId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Guid filters on AccountId, one call for the whole array.
                filters.AddRange(RetrieveFiltersForParameter(
                    parameterValueType: GetCmdletFilterParameterValueType.Guid,
                    parameterName: "AccountId",
                    propertyType: "Guid",
                    propertyName: "AccountId",
                    parameterValues: AccountId
                ));
            }
            // InvoiceId is considered only when bound.
            if (MyInvocation.BoundParameters.ContainsKey("InvoiceId"))
            {
                // Replaces the field with an array of unwrapped values.
                InvoiceId = InvoiceId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Guid filters on the InvoiceId property.
                filters.AddRange(RetrieveFiltersForParameter(
                    parameterValueType: GetCmdletFilterParameterValueType.Guid,
                    parameterName: "InvoiceId",
                    propertyType: "Guid",
                    propertyName: "InvoiceId",
                    parameterValues: InvoiceId
                ));
            }
            // MasterLicensePackId is considered only when bound.
            if (MyInvocation.BoundParameters.ContainsKey("MasterLicensePackId"))
            {
                // Strips PSObject wrappers before filtering.
                MasterLicensePackId = MasterLicensePackId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Guid filters on MasterLicensePackId, one call for all values.
                filters.AddRange(RetrieveFiltersForParameter(
                    parameterValueType: GetCmdletFilterParameterValueType.Guid,
                    parameterName: "MasterLicensePackId",
                    propertyType: "Guid",
                    propertyName: "MasterLicensePackId",
                    parameterValues: MasterLicensePackId
                ));
            }
            // LicenseKey is considered only when bound.
            if (MyInvocation.BoundParameters.ContainsKey("LicenseKey"))
            {
                // Unwrapped values replace the bound array.
                LicenseKey = LicenseKey.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                // LicenseKey values go to the helper tagged with the Guid value type and Guid
                // property type.
                filters.AddRange(RetrieveFiltersForParameter(
                    parameterValueType: GetCmdletFilterParameterValueType.Guid,
                    parameterName: "LicenseKey",
                    propertyType: "Guid",
                    propertyName: "LicenseKey",
                    parameterValues: LicenseKey
                ));
            }
            // PortalId is considered only when bound.
            if (MyInvocation.BoundParameters.ContainsKey("PortalId"))
            {
                // Base objects replace any PSObject wrappers.
                PortalId = PortalId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Guid filters on PortalId.
                filters.AddRange(RetrieveFiltersForParameter(
                    parameterValueType: GetCmdletFilterParameterValueType.Guid,
                    parameterName: "PortalId",
                    propertyType: "Guid",
                    propertyName: "PortalId",
                    parameterValues: PortalId
                ));
            }
            // AffiliateUserId is considered only when bound.
            if (MyInvocation.BoundParameters.ContainsKey("AffiliateUserId"))
            {
                // Unwrapped so the helper gets raw values.
                AffiliateUserId = AffiliateUserId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Guid filters on AffiliateUserId.
                filters.AddRange(RetrieveFiltersForParameter(
                    parameterValueType: GetCmdletFilterParameterValueType.Guid,
                    parameterName: "AffiliateUserId",
                    propertyType: "Guid",
                    propertyName: "AffiliateUserId",
                    parameterValues: AffiliateUserId
                ));
            }
            // AffiliateAccountId is considered only when bound.
            if (MyInvocation.BoundParameters.ContainsKey("AffiliateAccountId"))
            {
                // Unwrapped in place before filtering.
                AffiliateAccountId = AffiliateAccountId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Guid filters on AffiliateAccountId.
                filters.AddRange(RetrieveFiltersForParameter(
                    parameterValueType: GetCmdletFilterParameterValueType.Guid,
                    parameterName: "AffiliateAccountId",
                    propertyType: "Guid",
                    propertyName: "AffiliateAccountId",
                    parameterValues: AffiliateAccountId
                ));
            }
            // AffiliateGrantDate is a string array like the other dates, so no unwrap step is
            // done.
            if (MyInvocation.BoundParameters.ContainsKey("AffiliateGrantDate"))
            {
                // Strings pass as object[] by covariance with the DateTime value type.
                filters.AddRange(RetrieveFiltersForParameter(
                    parameterValueType: GetCmdletFilterParameterValueType.DateTime,
                    parameterName: "AffiliateGrantDate",
                    propertyType: "DateTime",
                    propertyName: "AffiliateGrantDate",
                    parameterValues: AffiliateGrantDate
                ));
            }
            // The switch's presence adds the order, whatever its value.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_AffiliateGrantDate_Ascending"))
            {
                // Ascending on AffiliateGrantDate; counts toward the single allowed order.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "AffiliateGrantDate",
                    IsAscending = true
                });
            }
            // Any second SortBy_ switch alongside this one triggers the exception after all blocks
            // have run.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_AffiliateGrantDate_Descending"))
            {
                // Descending on AffiliateGrantDate.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "AffiliateGrantDate",
                    IsAscending = false
                });
            }
            // ExpireDate takes one or more date strings.
            if (MyInvocation.BoundParameters.ContainsKey("ExpireDate"))
            {
                // Handed over as strings via covariance, tagged DateTime.
                filters.AddRange(RetrieveFiltersForParameter(
                    parameterValueType: GetCmdletFilterParameterValueType.DateTime,
                    parameterName: "ExpireDate",
                    propertyType: "DateTime",
                    propertyName: "ExpireDate",
                    parameterValues: ExpireDate
                ));
            }
            // Bound-ness, not the switch value, decides.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ExpireDate_Ascending"))
            {
                // Ascending on ExpireDate.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "ExpireDate",
                    IsAscending = true
                });
            }
            // Counts toward the one-order limit like every sort switch.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ExpireDate_Descending"))
            {
                // Descending on ExpireDate.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "ExpireDate",
                    IsAscending = false
                });
            }
            // LicenseType takes enum names as strings.
            if (MyInvocation.BoundParameters.ContainsKey("LicenseType"))
            {
                // Unlike the other blocks, propertyType is an assembly-qualified name of the
                // proxy's LicenseType enum, and the values are the raw strings the caller typed,
                // tagged with the Enum value type.
                filters.AddRange(RetrieveFiltersForParameter(
                    parameterValueType: GetCmdletFilterParameterValueType.Enum,
                    parameterName: "LicenseType",
                    propertyType: "ManagementProxy.ManagementService.LicenseType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null",
                    propertyName: "LicenseType",
                    parameterValues: LicenseType
                ));
            }
            // ProductSkuId is considered only when bound.
            if (MyInvocation.BoundParameters.ContainsKey("ProductSkuId"))
            {
                // Unwrapped so the helper sees base objects.
                ProductSkuId = ProductSkuId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Guid filters on ProductSkuId.
                filters.AddRange(RetrieveFiltersForParameter(
                    parameterValueType: GetCmdletFilterParameterValueType.Guid,
                    parameterName: "ProductSkuId",
                    propertyType: "Guid",
                    propertyName: "ProductSkuId",
                    parameterValues: ProductSkuId
                ));
            }
            // Purchased takes one or more counts as object[] entries.
            if (MyInvocation.BoundParameters.ContainsKey("Purchased"))
            {
                // Numbers typed at the prompt may arrive PSObject-wrapped; unwrapping hands raw
                // values to the helper.
                Purchased = Purchased.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Property type Int64 for the Purchased property, with all values in one call.
                filters.AddRange(RetrieveFiltersForParameter(
                    parameterValueType: GetCmdletFilterParameterValueType.Guid,
                    parameterName: "Purchased",
                    propertyType: "Int64",
                    propertyName: "Purchased",
                    parameterValues: Purchased
                ));
            }
            // Presence of the switch adds the order.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Purchased_Ascending"))
            {
                // Ascending on Purchased.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "Purchased",
                    IsAscending = true
                });
            }
            // A second sort switch anywhere makes the count check throw.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Purchased_Descending"))
            {
                // Descending on Purchased.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "Purchased",
                    IsAscending = false
                });
            }
            // Refunded is considered only when bound.
            if (MyInvocation.BoundParameters.ContainsKey("Refunded"))
            {
                // Strips wrappers before filtering.
                Refunded = Refunded.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Int64 property type for Refunded.
                filters.AddRange(RetrieveFiltersForParameter(
                    parameterValueType: GetCmdletFilterParameterValueType.Guid,
                    parameterName: "Refunded",
                    propertyType: "Int64",
                    propertyName: "Refunded",
                    parameterValues: Refunded
                ));
            }
            // Presence of the switch adds the order.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Refunded_Ascending"))
            {
                // Ascending on Refunded.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "Refunded",
                    IsAscending = true
                });
            }
            // Counts toward the single allowed order.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Refunded_Descending"))
            {
                // Descending on Refunded.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "Refunded",
                    IsAscending = false
                });
            }
            // Granted is considered only when bound.
            if (MyInvocation.BoundParameters.ContainsKey("Granted"))
            {
                // Unwrapped in place.
                Granted = Granted.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Int64 property type for Granted, all values in one call.
                filters.AddRange(RetrieveFiltersForParameter(
                    parameterValueType: GetCmdletFilterParameterValueType.Guid,
                    parameterName: "Granted",
                    propertyType: "Int64",
                    propertyName: "Granted",
                    parameterValues: Granted
                ));
            }
            // Presence of the switch adds the order.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Granted_Ascending"))
            {
                // Ascending on Granted.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "Granted",
                    IsAscending = true
                });
            }
            // Counts toward the single allowed order.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Granted_Descending"))
            {
                // Descending on Granted.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "Granted",
                    IsAscending = false
                });
            }
            // Revoked is considered only when bound.
            if (MyInvocation.BoundParameters.ContainsKey("Revoked"))
            {
                // Unwrapped so raw numbers reach the helper.
                Revoked = Revoked.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Int64 property type for Revoked.
                filters.AddRange(RetrieveFiltersForParameter(
                    parameterValueType: GetCmdletFilterParameterValueType.Guid,
                    parameterName: "Revoked",
                    propertyType: "Int64",
                    propertyName: "Revoked",
                    parameterValues: Revoked
                ));
            }
            // Presence of the switch adds the order.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Revoked_Ascending"))
            {
                // Ascending on Revoked.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "Revoked",
                    IsAscending = true
                });
            }
            // Counts toward the single allowed order.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Revoked_Descending"))
            {
                // Descending on Revoked.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "Revoked",
                    IsAscending = false
                });
            }
            // Used is considered only when bound.
            if (MyInvocation.BoundParameters.ContainsKey("Used"))
            {
                // Strips PSObject wrappers.
                Used = Used.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Int64 property type for Used.
                filters.AddRange(RetrieveFiltersForParameter(
                    parameterValueType: GetCmdletFilterParameterValueType.Guid,
                    parameterName: "Used",
                    propertyType: "Int64",
                    propertyName: "Used",
                    parameterValues: Used
                ));
            }
            // Presence of the switch adds the order.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Used_Ascending"))
            {
                // Ascending on Used.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "Used",
                    IsAscending = true
                });
            }
            // Counts toward the single allowed order.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Used_Descending"))
            {
                // Descending on Used.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "Used",
                    IsAscending = false
                });
            }
            // Accelerated is considered only when bound.
            if (MyInvocation.BoundParameters.ContainsKey("Accelerated"))
            {
                // Unwrapped in place before filtering.
                Accelerated = Accelerated.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Int64 property type for Accelerated.
                filters.AddRange(RetrieveFiltersForParameter(
                    parameterValueType: GetCmdletFilterParameterValueType.Guid,
                    parameterName: "Accelerated",
                    propertyType: "Int64",
                    propertyName: "Accelerated",
                    parameterValues: Accelerated
                ));
            }
            // Presence of the switch adds the order.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Accelerated_Ascending"))
            {
                // Ascending on Accelerated.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "Accelerated",
                    IsAscending = true
                });
            }
            // Counts toward the single allowed order.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Accelerated_Descending"))
            {
                // Descending on Accelerated.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "Accelerated",
                    IsAscending = false
                });
            }
            // Upgraded is a single string, handled like IsDeleted.
            if (MyInvocation.BoundParameters.ContainsKey("Upgraded"))
            {
                // Wrapped in a one-element array, so -Upgraded false sends { "false" } with the
                // Boolean value type.
                filters.AddRange(RetrieveFiltersForParameter(
                    parameterValueType: GetCmdletFilterParameterValueType.Boolean,
                    parameterName: "Upgraded",
                    propertyType: "Boolean",
                    propertyName: "Upgraded",
                    parameterValues: new object[] { Upgraded }
                ));
            }
            // Restriction is considered only when bound.
            if (MyInvocation.BoundParameters.ContainsKey("Restriction"))
            {
                // Unwrapped so the helper sees plain strings.
                Restriction = Restriction.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                // String property type for Restriction, all values in one call.
                filters.AddRange(RetrieveFiltersForParameter(
                    parameterValueType: GetCmdletFilterParameterValueType.Guid,
                    parameterName: "Restriction",
                    propertyType: "String",
                    propertyName: "Restriction",
                    parameterValues: Restriction
                ));
            }
            // Presence of the switch adds the order.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Restriction_Ascending"))
            {
                // Ascending on Restriction.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "Restriction",
                    IsAscending = true
                });
            }
            // Counts toward the single allowed order.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Restriction_Descending"))
            {
                // Descending on Restriction.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "Restriction",
                    IsAscending = false
                });
            }
            // Notification is considered only when bound.
            if (MyInvocation.BoundParameters.ContainsKey("Notification"))
            {
                // Strips wrappers before filtering.
                Notification = Notification.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                // String property type for Notification.
                filters.AddRange(RetrieveFiltersForParameter(
                    parameterValueType: GetCmdletFilterParameterValueType.Guid,
                    parameterName: "Notification",
                    propertyType: "String",
                    propertyName: "Notification",
                    parameterValues: Notification
                ));
            }
            // Presence of the switch adds the order.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Notification_Ascending"))
            {
                // Ascending on Notification.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "Notification",
                    IsAscending = true
                });
            }
            // Counts toward the single allowed order.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Notification_Descending"))
            {
                // Descending on Notification.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "Notification",
                    IsAscending = false
                });
            }
            // Notes is considered only when bound.
            if (MyInvocation.BoundParameters.ContainsKey("Notes"))
            {
                // Unwrapped in place.
                Notes = Notes.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                // String property type for Notes.
                filters.AddRange(RetrieveFiltersForParameter(
                    parameterValueType: GetCmdletFilterParameterValueType.Guid,
                    parameterName: "Notes",
                    propertyType: "String",
                    propertyName: "Notes",
                    parameterValues: Notes
                ));
            }
            // Presence of the switch adds the order.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Notes_Ascending"))
            {
                // Ascending on Notes.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "Notes",
                    IsAscending = true
                });
            }
            // This is the last sort switch read, so the count below covers every order added
            // above.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Notes_Descending"))
            {
                // Descending on Notes.
                orders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "Notes",
                    IsAscending = false
                });
            }
            // ExchangeRateId is considered only when bound.
            if (MyInvocation.BoundParameters.ContainsKey("ExchangeRateId"))
            {
                // Unwrapped so the helper sees base objects.
                ExchangeRateId = ExchangeRateId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Guid filters on ExchangeRateId.
                filters.AddRange(RetrieveFiltersForParameter(
                    parameterValueType: GetCmdletFilterParameterValueType.Guid,
                    parameterName: "ExchangeRateId",
                    propertyType: "Guid",
                    propertyName: "ExchangeRateId",
                    parameterValues: ExchangeRateId
                ));
            }
            // WorkgroupOrganizationId is considered only when bound.
            if (MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId"))
            {
                // Strips PSObject wrappers before filtering.
                WorkgroupOrganizationId = WorkgroupOrganizationId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Guid filters on WorkgroupOrganizationId.
                filters.AddRange(RetrieveFiltersForParameter(
                    parameterValueType: GetCmdletFilterParameterValueType.Guid,
                    parameterName: "WorkgroupOrganizationId",
                    propertyType: "Guid",
                    propertyName: "WorkgroupOrganizationId",
                    parameterValues: WorkgroupOrganizationId
                ));
            }
            // QuoteId is the last filter parameter read before validation.
            if (MyInvocation.BoundParameters.ContainsKey("QuoteId"))
            {
                // Unwrapped in place.
                QuoteId = QuoteId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Guid filters on QuoteId, one call for all values.
                filters.AddRange(RetrieveFiltersForParameter(
                    parameterValueType: GetCmdletFilterParameterValueType.Guid,
                    parameterName: "QuoteId",
                    propertyType: "Guid",
                    propertyName: "QuoteId",
                    parameterValues: QuoteId
                ));
            }
            // Runs after all blocks, so a conflict is detected however the switches were combined.
            // For example, -SortBy_CreateDate_Ascending with -SortBy_ExpireDate_Descending makes
            // the count 2, and so do both directions of one property.
            if (orders.Count > 1)
            {
                // Thrown before any request is built, so no query is sent when the sort is
                // ambiguous.
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            ManagementProxy.ManagementService.RetrieveRequest request = new ManagementProxy.ManagementService.RetrieveRequest();
            // Ticket is not declared in this class; it comes from the base cmdlet and is copied
            // onto every request.
            request.Ticket = Ticket;

            // typeof(...).Name yields the short type name without namespace,
            // "LicensePackMigrationWiz", so renaming the proxy class changes the entity name sent.
            request.EntityName = typeof(ManagementProxy.ManagementService.LicensePackMigrationWiz).Name;
            // PageOffset has no initializer, so an omitted offset is 0.
            request.Offset = PageOffset;
            // PageSize defaults to 100 and is also passed to RetrieveEntities below, so both use
            // the same page size.
            request.Count = PageSize;

            // Wraps the collected filters for the main entity; with no filter parameters bound the
            // array is empty.
            ManagementProxy.ManagementService.Condition condition = new ManagementProxy.ManagementService.Condition();
            // Marked as not an OR condition.
            condition.IsOrCondition = false;
            // ToArray snapshots the list in block order.
            condition.Filters = filters.ToArray();

            request.Condition = condition;

            // Each entry turns into one Join; the key's second item names the joined entity or its
            // alias.
            foreach (KeyValuePair<Tuple<string, string>, List<ManagementProxy.ManagementService.Filter>> joinFilterPair in joinFilterDictionary)
            {
                // Only Item2 of the key is read here; Item1 is not used when building the join.
                Tuple<string, string> complexName = joinFilterPair.Key;
                string otherEntityName;
                // Stays null unless the name is found in the alias map, so unaliased joins send a
                // null alias.
                string otherEntityAlias = null;
                // On a hit TryGetValue fills otherEntityName with the real entity, e.g.
                // "ActiveSubscription" gives "Subscription".
                if (entityAliasToEntityNameDictionary.TryGetValue(complexName.Item2, out otherEntityName))
                {
                    // The original key text is kept as the alias, so the joined entity can be
                    // referred to by it.
                    otherEntityAlias = complexName.Item2;
                }
                else
                {
                    // On a miss the name is used as is, since TryGetValue leaves otherEntityName
                    // at its default.
                    otherEntityName = complexName.Item2;
                }

                // Include joins carry their own Condition built from the grouped filters of that
                // key.
                joins.Add(new ManagementProxy.ManagementService.Join
                {
                    Type = ManagementProxy.ManagementService.JoinType.Include,
                    OtherEntityName = otherEntityName,
                    OtherEntityAlias = otherEntityAlias,
                    Condition = new ManagementProxy.ManagementService.Condition
                    {
                        Filters = joinFilterPair.Value.ToArray()
                    }
                });
            }

            // Converted after the loop so the request sees every join built above.
            request.Joins = joins.ToArray();
            // Holds zero or one order, since the count check already rejected more.
            request.Orders = orders.ToArray();

            // ApplyDistinct is switched on only when HasData is true for the joins array; a
            // request without joins leaves it unset.
            if (request.Joins.HasData())
            {
                request.ApplyDistinct = true;
            }

            // Delegates the retrieval, mapping each returned entity to a
            // LicensePackMigrationWizDTO through the lambda. RetrieveAll converts implicitly from
            // SwitchParameter to bool, and pageSize repeats the value already set as
            // request.Count.
            RetrieveEntities<ManagementProxy.ManagementService.LicensePackMigrationWiz, WelsaDex.PowerShell.DTOs.BT.LicensePackMigrationWizDTO>(
                retrieveRequest: request,
                generateDTO: entity => new WelsaDex.PowerShell.DTOs.BT.LicensePackMigrationWizDTO(entity),
                retrieveAll: RetrieveAll,
                pageSize: PageSize,
                shouldUnmaskProperties: ShouldUnmaskProperties
            );
        }
    }
}
