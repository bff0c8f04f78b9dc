/// This code is auto-generated. Changes to this file may be lost when the code is regenerated.

using System;
using System.Linq;

namespace WelsaDex.Powershell.Cmdlets
{
    ///<summary>
    /// Represents an coupon.
    /// </summary>
    [System.Management.Automation.CmdletAttribute(System.Management.Automation.VerbsCommon.Get, "MW_Coupon")]
    [System.ComponentModel.Description("Represents an coupon.")]
    public class GetMWCoupon : MWBaseCmdLet
    {
        /// <summary>
        /// Sent as the request's Count and also used as the step added to the offset between pages,
        /// so it both caps each request and defines what counts as a full page. With the default of
        /// 100, a page holding fewer than 100 entities ends a RetrieveAll loop.
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.")]
        public int PageSize = 100;

        /// <summary>
        /// Offset of the first request only. With RetrieveAll it grows by PageSize after each full
        /// page, so PageOffset 50 with PageSize 100 requests offsets 50, 150, 250 and so on until a
        /// short or empty page arrives.
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Page offset value.")]
        public int PageOffset = 0;

        /// <summary>
        /// When set, InternalProcess keeps requesting further pages until a page comes back empty
        /// or shorter than PageSize. When not set, only the single page at PageOffset is written,
        /// however many matches exist.
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Retrieve all results.")]
        public System.Management.Automation.SwitchParameter RetrieveAll;

        /// <summary>
        /// Passed unchanged to ExecuteRequest with every page request, not only the first; this
        /// cmdlet does nothing else with it.
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Whether passwords are unmasked.")]
        public bool ShouldUnmaskProperties;

        /// <summary>
        /// Declared as object[] so values can arrive in whatever form the pipeline or script gives
        /// them; InternalProcess unwraps PSObject wrappers before building the Guid filter. Both
        /// aliases bind to this same parameter, so -FilterBy_Guid_Id and -FilterBy_Guid_Id_IN
        /// produce the same filter.
        /// </summary>
        [System.Management.Automation.AliasAttribute(new string[] { "FilterBy_Guid_Id", "FilterBy_Guid_Id_IN" })]
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "ID.")]
        public object[] Id;

        /// <summary>
        /// Typed string[] rather than object[] and handed over as a RangeValue, unlike the
        /// single-value filters. PowerShell binds its values as strings, so InternalProcess does
        /// not unwrap them.
        /// </summary>
        [System.Management.Automation.AliasAttribute(new string[] { "FilterBy_DateTime_CreateDate" })]
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Create date.")]
        public string[] CreateDate;

        /// <summary>
        /// Only whether the switch is bound matters: InternalProcess checks BoundParameters for its
        /// name, so even -SortBy_CreateDate_Ascending:$false adds an ascending order. At most one
        /// SortBy_ switch of any property may be bound in one call.
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Sort by CreateDate.")]
        public System.Management.Automation.SwitchParameter SortBy_CreateDate_Ascending;

        /// <summary>
        /// Binding this together with the ascending switch yields two orders, and InternalProcess
        /// then throws before sending any request.
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Sort by CreateDate.")]
        public System.Management.Automation.SwitchParameter SortBy_CreateDate_Descending;

        /// <summary>
        /// Range filter handled like CreateDate, sent under the property name UpdateDate with the
        /// type name DateTime.
        /// </summary>
        [System.Management.Automation.AliasAttribute(new string[] { "FilterBy_DateTime_UpdateDate" })]
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Update date.")]
        public string[] UpdateDate;

        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Sort by UpdateDate.")]
        public System.Management.Automation.SwitchParameter SortBy_UpdateDate_Ascending;

        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Sort by UpdateDate.")]
        public System.Management.Automation.SwitchParameter SortBy_UpdateDate_Descending;

        /// <summary>
        /// Values are unwrapped from PSObject and sent as a String single-value filter; the _IN
        /// alias binds to this same parameter.
        /// </summary>
        [System.Management.Automation.AliasAttribute(new string[] { "FilterBy_String_Code", "FilterBy_String_Code_IN" })]
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Code.")]
        public object[] Code;

        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Sort by Code.")]
        public System.Management.Automation.SwitchParameter SortBy_Code_Ascending;

        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Sort by Code.")]
        public System.Management.Automation.SwitchParameter SortBy_Code_Descending;

        /// <summary>
        /// Same handling as Code: unwrapped, then sent as a String single-value filter under the
        /// property name Label.
        /// </summary>
        [System.Management.Automation.AliasAttribute(new string[] { "FilterBy_String_Label", "FilterBy_String_Label_IN" })]
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Label.")]
        public object[] Label;

        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Sort by Label.")]
        public System.Management.Automation.SwitchParameter SortBy_Label_Ascending;

        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Sort by Label.")]
        public System.Management.Automation.SwitchParameter SortBy_Label_Descending;

        /// <summary>
        /// Same handling as Code, under the property name Block.
        /// </summary>
        [System.Management.Automation.AliasAttribute(new string[] { "FilterBy_String_Block", "FilterBy_String_Block_IN" })]
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Block.")]
        public object[] Block;

        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Sort by Block.")]
        public System.Management.Automation.SwitchParameter SortBy_Block_Ascending;

        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Sort by Block.")]
        public System.Management.Automation.SwitchParameter SortBy_Block_Descending;

        /// <summary>
        /// Same handling as Code, under the property name Restriction.
        /// </summary>
        [System.Management.Automation.AliasAttribute(new string[] { "FilterBy_String_Restriction", "FilterBy_String_Restriction_IN" })]
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Restriction.")]
        public object[] Restriction;

        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Sort by Restriction.")]
        public System.Management.Automation.SwitchParameter SortBy_Restriction_Ascending;

        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Sort by Restriction.")]
        public System.Management.Automation.SwitchParameter SortBy_Restriction_Descending;

        /// <summary>
        /// No SortBy_ switches exist for this property, so it can narrow the results but not order
        /// them.
        /// </summary>
        [System.Management.Automation.AliasAttribute(new string[] { "FilterBy_Guid_UserId", "FilterBy_Guid_UserId_IN" })]
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "User ID.")]
        public object[] UserId;

        /// <summary>
        /// Guid filter with no sort switch, handled like UserId.
        /// </summary>
        [System.Management.Automation.AliasAttribute(new string[] { "FilterBy_Guid_LicensePackId", "FilterBy_Guid_LicensePackId_IN" })]
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "License pack ID (from which the coupon was drawn).")]
        public object[] LicensePackId;

        /// <summary>
        /// Guid filter with no sort switch, handled like UserId.
        /// </summary>
        [System.Management.Automation.AliasAttribute(new string[] { "FilterBy_Guid_RedeemedLicensePackId", "FilterBy_Guid_RedeemedLicensePackId_IN" })]
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "The ID of the license pack redeemed from this coupon.")]
        public object[] RedeemedLicensePackId;

        /// <summary>
        /// Guid filter with no sort switch, handled like UserId.
        /// </summary>
        [System.Management.Automation.AliasAttribute(new string[] { "FilterBy_Guid_ActivationUserId", "FilterBy_Guid_ActivationUserId_IN" })]
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Activation user ID.")]
        public object[] ActivationUserId;

        /// <summary>
        /// Sent with the type name Int64. After unwrapping, the raw objects are passed on as they
        /// are; this cmdlet does no conversion to a number itself.
        /// </summary>
        [System.Management.Automation.AliasAttribute(new string[] { "FilterBy_Int64_Quantity", "FilterBy_Int64_Quantity_IN" })]
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Quantity.")]
        public object[] Quantity;

        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Sort by Quantity.")]
        public System.Management.Automation.SwitchParameter SortBy_Quantity_Ascending;

        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Sort by Quantity.")]
        public System.Management.Automation.SwitchParameter SortBy_Quantity_Descending;

        /// <summary>
        /// Guid filter with no sort switch, handled like UserId.
        /// </summary>
        [System.Management.Automation.AliasAttribute(new string[] { "FilterBy_Guid_ProductSkuId", "FilterBy_Guid_ProductSkuId_IN" })]
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Product SKU ID.")]
        public object[] ProductSkuId;

        /// <summary>
        /// Sent with the type name Int32 and, like Quantity, passed on without numeric conversion
        /// in this cmdlet.
        /// </summary>
        [System.Management.Automation.AliasAttribute(new string[] { "FilterBy_Int32_Validity", "FilterBy_Int32_Validity_IN" })]
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Validity in days of the licenses after coupon was redeem.")]
        public object[] Validity;

        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Sort by Validity.")]
        public System.Management.Automation.SwitchParameter SortBy_Validity_Ascending;

        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Sort by Validity.")]
        public System.Management.Automation.SwitchParameter SortBy_Validity_Descending;

        /// <summary>
        /// Range filter handled like CreateDate, sent under the property name ExpireDate.
        /// </summary>
        [System.Management.Automation.AliasAttribute(new string[] { "FilterBy_DateTime_ExpireDate" })]
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Expiration date of the coupon itself.")]
        public string[] ExpireDate;

        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Sort by ExpireDate.")]
        public System.Management.Automation.SwitchParameter SortBy_ExpireDate_Ascending;

        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Sort by ExpireDate.")]
        public System.Management.Automation.SwitchParameter SortBy_ExpireDate_Descending;

        /// <summary>
        /// String single-value filter handled like Code, under the property name PONumber.
        /// </summary>
        [System.Management.Automation.AliasAttribute(new string[] { "FilterBy_String_PONumber", "FilterBy_String_PONumber_IN" })]
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Purchase order number.")]
        public object[] PONumber;

        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Sort by PONumber.")]
        public System.Management.Automation.SwitchParameter SortBy_PONumber_Ascending;

        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Sort by PONumber.")]
        public System.Management.Automation.SwitchParameter SortBy_PONumber_Descending;

        /// <summary>
        /// Sent as a String filter; no address parsing or validation happens in this cmdlet.
        /// </summary>
        [System.Management.Automation.AliasAttribute(new string[] { "FilterBy_String_IpAddress", "FilterBy_String_IpAddress_IN" })]
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "IP address.")]
        public object[] IpAddress;

        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Sort by IpAddress.")]
        public System.Management.Automation.SwitchParameter SortBy_IpAddress_Ascending;

        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Sort by IpAddress.")]
        public System.Management.Automation.SwitchParameter SortBy_IpAddress_Descending;

        /// <summary>
        /// This method gets called once for each cmdlet in the pipeline when the pipeline starts executing.
        /// </summary>
        protected override void InternalProcess()
        {
            // Declared here but assigned only after all filters are gathered, because its filter
            // array is taken from searchFilters once that list is complete.
            MigrationProxy.WebApi.SearchCondition searchCondition;
            // Each bound filter parameter appends its filters here. The order follows the order of
            // the checks in this method, not the order typed on the command line.
            var searchFilters = new System.Collections.Generic.List<MigrationProxy.WebApi.SearchFilter>();
            // Collects one entry per bound SortBy_ switch; more than one entry aborts the call
            // before any request is sent.
            var searchOrders = new System.Collections.Generic.List<MigrationProxy.WebApi.SearchOrder>();
            // Built once and reused for every page: between requests only its Offset changes.
            var retrieveRequest = new MigrationProxy.WebApi.RetrieveRequest();
            MigrationProxy.WebApi.RetrieveResponse retrieveResponse;

            // BoundParameters is cast to Dictionary<string, object> to call ContainsKey. A key is
            // present only when the caller supplied the parameter, which tells an omitted filter
            // apart from a field left at its default null.
            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("Id"))
            {
                // PowerShell can hand values over wrapped in PSObject. Replacing each wrapped
                // value with its BaseObject means a piped Guid arrives as the Guid itself, and
                // unwrapped values pass through untouched. The field is overwritten with the new
                // array.
                Id = Id.Select(obj => obj is System.Management.Automation.PSObject ? ((System.Management.Automation.PSObject)obj).BaseObject : obj).ToArray();
                // The arguments are the value kind, the parameter name, the type name, the entity
                // property name and the values. In this cmdlet the parameter name and the property
                // name are identical for every filter.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.SingleValue, "Id", "Guid", "Id", Id));
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("CreateDate"))
            {
                // Date filters use RangeValue and skip the unwrapping step, because the parameter
                // is already string[].
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.RangeValue, "CreateDate", "DateTime", "CreateDate", CreateDate));
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("SortBy_CreateDate_Ascending"))
            {
                // Each SortBy_ switch maps to exactly one SearchOrder. The ascending and
                // descending forms differ only in IsAscending.
                searchOrders.Add(new MigrationProxy.WebApi.SearchOrder() { PropertyName = "CreateDate", IsAscending = true });
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("SortBy_CreateDate_Descending"))
            {
                searchOrders.Add(new MigrationProxy.WebApi.SearchOrder() { PropertyName = "CreateDate", IsAscending = false });
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("UpdateDate"))
            {
                // Same range handling as CreateDate.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.RangeValue, "UpdateDate", "DateTime", "UpdateDate", UpdateDate));
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("SortBy_UpdateDate_Ascending"))
            {
                searchOrders.Add(new MigrationProxy.WebApi.SearchOrder() { PropertyName = "UpdateDate", IsAscending = true });
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("SortBy_UpdateDate_Descending"))
            {
                searchOrders.Add(new MigrationProxy.WebApi.SearchOrder() { PropertyName = "UpdateDate", IsAscending = false });
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("Code"))
            {
                // Same unwrapping as Id, then sent with the type name String.
                Code = Code.Select(obj => obj is System.Management.Automation.PSObject ? ((System.Management.Automation.PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.SingleValue, "Code", "String", "Code", Code));
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("SortBy_Code_Ascending"))
            {
                searchOrders.Add(new MigrationProxy.WebApi.SearchOrder() { PropertyName = "Code", IsAscending = true });
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("SortBy_Code_Descending"))
            {
                searchOrders.Add(new MigrationProxy.WebApi.SearchOrder() { PropertyName = "Code", IsAscending = false });
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("Label"))
            {
                Label = Label.Select(obj => obj is System.Management.Automation.PSObject ? ((System.Management.Automation.PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.SingleValue, "Label", "String", "Label", Label));
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("SortBy_Label_Ascending"))
            {
                searchOrders.Add(new MigrationProxy.WebApi.SearchOrder() { PropertyName = "Label", IsAscending = true });
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("SortBy_Label_Descending"))
            {
                searchOrders.Add(new MigrationProxy.WebApi.SearchOrder() { PropertyName = "Label", IsAscending = false });
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("Block"))
            {
                Block = Block.Select(obj => obj is System.Management.Automation.PSObject ? ((System.Management.Automation.PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.SingleValue, "Block", "String", "Block", Block));
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("SortBy_Block_Ascending"))
            {
                searchOrders.Add(new MigrationProxy.WebApi.SearchOrder() { PropertyName = "Block", IsAscending = true });
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("SortBy_Block_Descending"))
            {
                searchOrders.Add(new MigrationProxy.WebApi.SearchOrder() { PropertyName = "Block", IsAscending = false });
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("Restriction"))
            {
                Restriction = Restriction.Select(obj => obj is System.Management.Automation.PSObject ? ((System.Management.Automation.PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.SingleValue, "Restriction", "String", "Restriction", Restriction));
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("SortBy_Restriction_Ascending"))
            {
                searchOrders.Add(new MigrationProxy.WebApi.SearchOrder() { PropertyName = "Restriction", IsAscending = true });
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("SortBy_Restriction_Descending"))
            {
                searchOrders.Add(new MigrationProxy.WebApi.SearchOrder() { PropertyName = "Restriction", IsAscending = false });
            }

            // UserId, LicensePackId, RedeemedLicensePackId, ActivationUserId and ProductSkuId are
            // Guid filters that have no matching SortBy_ switches.
            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("UserId"))
            {
                UserId = UserId.Select(obj => obj is System.Management.Automation.PSObject ? ((System.Management.Automation.PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.SingleValue, "UserId", "Guid", "UserId", UserId));
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("LicensePackId"))
            {
                LicensePackId = LicensePackId.Select(obj => obj is System.Management.Automation.PSObject ? ((System.Management.Automation.PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.SingleValue, "LicensePackId", "Guid", "LicensePackId", LicensePackId));
            }

            // String and Object name the same types as string and object, so this check behaves
            // like the others.
            if (((System.Collections.Generic.Dictionary<String, Object>)this.MyInvocation.BoundParameters).ContainsKey("RedeemedLicensePackId"))
            {
                RedeemedLicensePackId = RedeemedLicensePackId.Select(obj => obj is System.Management.Automation.PSObject ? ((System.Management.Automation.PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.SingleValue, "RedeemedLicensePackId", "Guid", "RedeemedLicensePackId", RedeemedLicensePackId));
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("ActivationUserId"))
            {
                ActivationUserId = ActivationUserId.Select(obj => obj is System.Management.Automation.PSObject ? ((System.Management.Automation.PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.SingleValue, "ActivationUserId", "Guid", "ActivationUserId", ActivationUserId));
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("Quantity"))
            {
                Quantity = Quantity.Select(obj => obj is System.Management.Automation.PSObject ? ((System.Management.Automation.PSObject)obj).BaseObject : obj).ToArray();
                // The only filter sent with the type name Int64.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.SingleValue, "Quantity", "Int64", "Quantity", Quantity));
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("SortBy_Quantity_Ascending"))
            {
                searchOrders.Add(new MigrationProxy.WebApi.SearchOrder() { PropertyName = "Quantity", IsAscending = true });
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("SortBy_Quantity_Descending"))
            {
                searchOrders.Add(new MigrationProxy.WebApi.SearchOrder() { PropertyName = "Quantity", IsAscending = false });
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("ProductSkuId"))
            {
                ProductSkuId = ProductSkuId.Select(obj => obj is System.Management.Automation.PSObject ? ((System.Management.Automation.PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.SingleValue, "ProductSkuId", "Guid", "ProductSkuId", ProductSkuId));
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("Validity"))
            {
                Validity = Validity.Select(obj => obj is System.Management.Automation.PSObject ? ((System.Management.Automation.PSObject)obj).BaseObject : obj).ToArray();
                // The only filter sent with the type name Int32.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.SingleValue, "Validity", "Int32", "Validity", Validity));
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("SortBy_Validity_Ascending"))
            {
                searchOrders.Add(new MigrationProxy.WebApi.SearchOrder() { PropertyName = "Validity", IsAscending = true });
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("SortBy_Validity_Descending"))
            {
                searchOrders.Add(new MigrationProxy.WebApi.SearchOrder() { PropertyName = "Validity", IsAscending = false });
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("ExpireDate"))
            {
                // Third and last range filter, alongside CreateDate and UpdateDate.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.RangeValue, "ExpireDate", "DateTime", "ExpireDate", ExpireDate));
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("SortBy_ExpireDate_Ascending"))
            {
                searchOrders.Add(new MigrationProxy.WebApi.SearchOrder() { PropertyName = "ExpireDate", IsAscending = true });
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("SortBy_ExpireDate_Descending"))
            {
                searchOrders.Add(new MigrationProxy.WebApi.SearchOrder() { PropertyName = "ExpireDate", IsAscending = false });
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("PONumber"))
            {
                PONumber = PONumber.Select(obj => obj is System.Management.Automation.PSObject ? ((System.Management.Automation.PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.SingleValue, "PONumber", "String", "PONumber", PONumber));
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("SortBy_PONumber_Ascending"))
            {
                searchOrders.Add(new MigrationProxy.WebApi.SearchOrder() { PropertyName = "PONumber", IsAscending = true });
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("SortBy_PONumber_Descending"))
            {
                searchOrders.Add(new MigrationProxy.WebApi.SearchOrder() { PropertyName = "PONumber", IsAscending = false });
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("IpAddress"))
            {
                IpAddress = IpAddress.Select(obj => obj is System.Management.Automation.PSObject ? ((System.Management.Automation.PSObject)obj).BaseObject : obj).ToArray();
                // Last filter added, so any IpAddress filters come at the end of the filter array.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.SingleValue, "IpAddress", "String", "IpAddress", IpAddress));
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("SortBy_IpAddress_Ascending"))
            {
                searchOrders.Add(new MigrationProxy.WebApi.SearchOrder() { PropertyName = "IpAddress", IsAscending = true });
            }

            if (((System.Collections.Generic.Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("SortBy_IpAddress_Descending"))
            {
                searchOrders.Add(new MigrationProxy.WebApi.SearchOrder() { PropertyName = "IpAddress", IsAscending = false });
            }
       
            // The check runs only after every switch has been read, so it counts SortBy_ switches
            // across all properties. For example, -SortBy_Code_Ascending together with
            // -SortBy_Label_Descending gives two orders and throws, and so does binding both
            // directions of one property. Zero or one order passes.
            if(searchOrders.Count > 1)
            {
                throw new System.Exception("Only one SortBy_ switch should be specified.");
            }

            // With no filter parameters bound, SearchFilters becomes an empty array, not null.
            searchCondition = new MigrationProxy.WebApi.SearchCondition();
            // Set to false, so the filters are not joined as an OR condition; as the name reads,
            // each filter narrows the result set.
            searchCondition.IsOrCondition = false;
            searchCondition.SearchFilters = searchFilters.ToArray();

            // Ticket comes from the base cmdlet and is attached to each page request, since the
            // same request object is sent every time.
            retrieveRequest.Ticket = this.Ticket;
            // typeof(...).Name gives the bare class name Coupon, without its namespace.
            retrieveRequest.EntityName = typeof(MigrationProxy.WebApi.Coupon).Name;
            // An empty array is sent when no SortBy_ switch was given; otherwise it holds exactly
            // one order.
            retrieveRequest.SearchOrders = searchOrders.ToArray();
            retrieveRequest.SearchCondition = searchCondition;
            // Count is fixed for the whole loop; only Offset moves.
            retrieveRequest.Count = PageSize;
            // Only the first request uses this value directly; later requests add PageSize to it.
            retrieveRequest.Offset = PageOffset;

            // The loop has two exits: an empty page, or a short page or no RetrieveAll. Each pass
            // sends one request and writes that page's entities before deciding whether to
            // continue.
            while (true)
            {
                // Sends the same request object each time, so a changed Offset is the only
                // difference between successive pages.
                retrieveResponse = this.ExecuteRequest(retrieveRequest, ShouldUnmaskProperties) as MigrationProxy.WebApi.RetrieveResponse;

                // Ends the loop when HasData reports no entities. With RetrieveAll and exactly 200
                // matches at PageSize 100, two full pages are written and the third request, at
                // offset 200, stops here.
                if (WelsaDex.Utils.HasData(retrieveResponse.Entities) == false)
                {
                    break;
                }

                foreach (MigrationProxy.WebApi.Entity localEntity in retrieveResponse.Entities)
                {
                    // Entities are written as soon as their page arrives, so later commands in the
                    // pipeline receive early pages before later ones are requested.
                    WriteObject(localEntity);
                }

                // We continue only if the user wants to retrieve all and the last page was full.
                if ((this.RetrieveAll == false) || (this.PageSize > retrieveResponse.Entities.Count()))
                {
                    // With PageSize 100 and 250 matches under RetrieveAll, pages of 100, 100 and
                    // 50 arrive. The 50-entity page is written first, and then 100 > 50 ends the
                    // loop. Without RetrieveAll, the first page always ends it.
                    break;
                }

                // Offset advances by PageSize, not by the count returned. This line is reached
                // only after a full page, so both numbers are equal here: for example, 0, then
                // 100, then 200.
                retrieveRequest.Offset += PageSize;
            }
        }

    }
}
