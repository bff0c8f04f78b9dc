/*
 * Implements the Get-MW_Invoice PowerShell cmdlet, which turns the bound parameters into a search
 * request for Invoice entities and writes the matching entities to the pipeline. InternalProcess
 * goes through the parameters in a fixed order. Value parameters add filters, and each SortBy_
 * switch adds a SearchOrder. It then rejects more than one sort before building a single
 * RetrieveRequest that carries the Ticket, PageSize and PageOffset. Pages are fetched through
 * ExecuteRequest. With RetrieveAll, the offset advances by PageSize until an empty or short page
 * ends the loop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using ObteNix;
using MigrationProxy.WebApi;

namespace WelsaDex.Powershell.Cmdlets
{
    #region Invoice

    /// <summary>
    /// Represents an invoice.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "MW_Invoice")]
    [Description("Represents an invoice.")]
    public class GetMWInvoice : MWBaseCmdLet
    {
        #region PageSize

        /// <summary>
        /// Page size value, indicates the max amount of entities retrieved in one request.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.")]
        public int PageSize = 100;

        #endregion

        #region PageOffset

        /// <summary>
        /// Page offset value.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.")]
        public int PageOffset;

        #endregion

        #region RetrieveAll

        /// <summary>
        /// Retrieve all results.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.")]
        public SwitchParameter RetrieveAll;

        #endregion

        #region ShouldUnmaskProperties

        /// <summary>
        /// Whether passwords are unmasked.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.")]
        public bool ShouldUnmaskProperties;

        #endregion

        #region Id

        /// <summary>
        /// ID.
        /// </summary>
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public object[] Id;

        #endregion

        #region MasterLicensePackId

        /// <summary>
        /// Master license pack ID.
        /// </summary>
        [Alias("FilterBy_Guid_MasterLicensePackId", "FilterBy_Guid_MasterLicensePackId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Master license pack ID.")]
        public object[] MasterLicensePackId;

        #endregion

        #region MasterInvoiceId

        /// <summary>
        /// Master invoice ID.
        /// </summary>
        [Alias("FilterBy_Guid_MasterInvoiceId", "FilterBy_Guid_MasterInvoiceId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Master invoice ID.")]
        public object[] MasterInvoiceId;

        #endregion

        #region CreateDate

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

        #endregion

        #region UpdateDate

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

        #endregion

        #region PayDate

        /// <summary>
        /// Date of invoice payment.
        /// </summary>
        [Alias("FilterBy_DateTime_PayDate")]
        [Parameter(Mandatory = false, HelpMessage = "Date of invoice payment.")]
        public string[] PayDate;


        /// <summary>
        /// Sort by PayDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by PayDate.")]
        public SwitchParameter SortBy_PayDate_Ascending;


        /// <summary>
        /// Sort by PayDate.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by PayDate.")]
        public SwitchParameter SortBy_PayDate_Descending;

        #endregion

        #region UserId

        /// <summary>
        /// User ID.
        /// </summary>
        [Alias("FilterBy_Guid_UserId", "FilterBy_Guid_UserId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "User ID.")]
        public object[] UserId;

        #endregion

        #region InvoiceXml

        /// <summary>
        /// InvoiceXml information.
        /// </summary>
        [Alias("FilterBy_String_InvoiceXml", "FilterBy_String_InvoiceXml_IN")]
        [Parameter(Mandatory = false, HelpMessage = "InvoiceXml information.")]
        public object[] InvoiceXml;


        /// <summary>
        /// Sort by InvoiceXml.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by InvoiceXml.")]
        public SwitchParameter SortBy_InvoiceXml_Ascending;


        /// <summary>
        /// Sort by InvoiceXml.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by InvoiceXml.")]
        public SwitchParameter SortBy_InvoiceXml_Descending;

        #endregion

        #region Notes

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

        #endregion

        #region Tag

        /// <summary>
        /// Tag (used for auto-billing).
        /// </summary>
        [Alias("FilterBy_String_Tag", "FilterBy_String_Tag_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Tag (used for auto-billing).")]
        public object[] Tag;


        /// <summary>
        /// Sort by Tag.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Tag.")]
        public SwitchParameter SortBy_Tag_Ascending;


        /// <summary>
        /// Sort by Tag.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Tag.")]
        public SwitchParameter SortBy_Tag_Descending;

        #endregion

        #region IpAddress

        /// <summary>
        /// IP address.
        /// </summary>
        [Alias("FilterBy_String_IpAddress", "FilterBy_String_IpAddress_IN")]
        [Parameter(Mandatory = false, HelpMessage = "IP address.")]
        public object[] IpAddress;


        /// <summary>
        /// Sort by IpAddress.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by IpAddress.")]
        public SwitchParameter SortBy_IpAddress_Ascending;


        /// <summary>
        /// Sort by IpAddress.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by IpAddress.")]
        public SwitchParameter SortBy_IpAddress_Descending;

        #endregion

        #region PONumber

        /// <summary>
        /// Purchase order number.
        /// </summary>
        [Alias("FilterBy_String_PONumber", "FilterBy_String_PONumber_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Purchase order number.")]
        public object[] PONumber;


        /// <summary>
        /// Sort by PONumber.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by PONumber.")]
        public SwitchParameter SortBy_PONumber_Ascending;


        /// <summary>
        /// Sort by PONumber.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by PONumber.")]
        public SwitchParameter SortBy_PONumber_Descending;

        #endregion

        #region IsApproved

        /// <summary>
        /// Is approved.
        /// </summary>
        [Alias("FilterBy_Boolean_IsApproved")]
        [Parameter(Mandatory = false, HelpMessage = "Is approved.")]
        public string IsApproved;

        #endregion

        #region IsCharged

        /// <summary>
        /// Is charged.
        /// </summary>
        [Alias("FilterBy_Boolean_IsCharged")]
        [Parameter(Mandatory = false, HelpMessage = "Is charged.")]
        public string IsCharged;

        #endregion

        #region IsAutoBilled

        /// <summary>
        /// Is auto-billed.
        /// </summary>
        [Alias("FilterBy_Boolean_IsAutoBilled")]
        [Parameter(Mandatory = false, HelpMessage = "Is auto-billed.")]
        public string IsAutoBilled;

        #endregion

        #region InvoiceType

        /// <summary>
        /// Filter by InvoiceType.
        /// </summary>
        [Alias("FilterBy_InvoiceType")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by InvoiceType.")]
        public string[] InvoiceType;

        #endregion

        #region CaptureError

        /// <summary>
        /// Filter by CaptureError.
        /// </summary>
        [Alias("FilterBy_CaptureError")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CaptureError.")]
        public string[] CaptureError;

        #endregion

        #region PaymentMethod

        /// <summary>
        /// Filter by PaymentMethod.
        /// </summary>
        [Alias("FilterBy_PaymentMethod")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by PaymentMethod.")]
        public string[] PaymentMethod;

        #endregion

        #region ExchangeRateId

        /// <summary>
        /// Exchange rate ID.
        /// </summary>
        [Alias("FilterBy_Guid_ExchangeRateId", "FilterBy_Guid_ExchangeRateId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Exchange rate ID.")]
        public object[] ExchangeRateId;

        #endregion

        #region TransactionId

        /// <summary>
        /// Transaction ID.
        /// </summary>
        [Alias("FilterBy_String_TransactionId", "FilterBy_String_TransactionId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Transaction ID.")]
        public object[] TransactionId;


        /// <summary>
        /// Sort by TransactionId.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by TransactionId.")]
        public SwitchParameter SortBy_TransactionId_Ascending;


        /// <summary>
        /// Sort by TransactionId.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by TransactionId.")]
        public SwitchParameter SortBy_TransactionId_Descending;

        #endregion

        #region QuoteId

        /// <summary>
        /// Quote ID.
        /// </summary>
        [Alias("FilterBy_Guid_QuoteId", "FilterBy_Guid_QuoteId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Quote ID.")]
        public object[] QuoteId;

        #endregion

        #region WorkgroupOrganizationId

        /// <summary>
        /// The Workgroup's organization Identifier.
        /// </summary>
        [Alias("FilterBy_Guid_WorkgroupOrganizationId", "FilterBy_Guid_WorkgroupOrganizationId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "The Workgroup's organization Identifier.")]
        public object[] WorkgroupOrganizationId;

        #endregion

        #region LicenseLogId

        /// <summary>
        /// The license log identifier associated with the Oem Invoice.
        ///             This field is used to link an Oem Invoice with the associated Oem Consumption.
        /// </summary>
        [Alias("FilterBy_Guid_LicenseLogId", "FilterBy_Guid_LicenseLogId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "The license log identifier associated with the Oem Invoice.\n            This field is used to link an Oem Invoice with the associated Oem Consumption.")]
        public object[] LicenseLogId;

        #endregion

        #region CouponCode

        /// <summary>
        /// The coupon code.
        /// </summary>
        [Alias("FilterBy_String_CouponCode", "FilterBy_String_CouponCode_IN")]
        [Parameter(Mandatory = false, HelpMessage = "The coupon code.")]
        public object[] CouponCode;


        /// <summary>
        /// Sort by CouponCode.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CouponCode.")]
        public SwitchParameter SortBy_CouponCode_Ascending;


        /// <summary>
        /// Sort by CouponCode.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CouponCode.")]
        public SwitchParameter SortBy_CouponCode_Descending;

        #endregion

        /// <summary>
        /// Builds and sends the query in three stages: collecting filters and orders, checking the
        /// sort count, and paging through results. Only parameters present in
        /// MyInvocation.BoundParameters add filters or orders, so a field left at its default (a
        /// null array or an unset string) adds nothing. PageSize and PageOffset are read directly
        /// and always apply, defaulting to 100 and 0 when not given.
        /// </summary>
        protected override void InternalProcess()
        {
            // Filters from every bound filter parameter, kept in the order the checks below run.
            // Each parameter may add several filters through AddRange.
            List<SearchFilter> filters = new List<SearchFilter>();
            // Sort orders from the SortBy_ switches. At most one entry may remain by the time the
            // request is built.
            List<SearchOrder> orders = new List<SearchOrder>();

            // ContainsKey tests whether the caller supplied the parameter, by its own name or one
            // of its FilterBy_ aliases, not whether it holds a value. PowerShell records an
            // aliased parameter under its real name.
            if (MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Values arriving from PowerShell may be wrapped in PSObject. BaseObject swaps
                // each wrapper for the object it holds, so the filter receives, for example, a
                // Guid or a string rather than the wrapper. The field itself is overwritten with
                // the unwrapped array.
                Id = Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Array kind with type name Guid: the whole list of values goes into one call. The
                // parameter name and the entity property name are the same string here and in
                // every other call in this method.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Array, "Id", "Guid", "Id", Id));
            }

            if (MyInvocation.BoundParameters.ContainsKey("MasterLicensePackId"))
            {
                // Same unwrapping as for Id. It is needed because the field is object[] and binds
                // whatever objects the caller passes.
                MasterLicensePackId = MasterLicensePackId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Adds the MasterLicensePackId filters, typed as Guid, with the values handed over
                // as one array.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Array, "MasterLicensePackId", "Guid", "MasterLicensePackId", MasterLicensePackId));
            }

            if (MyInvocation.BoundParameters.ContainsKey("MasterInvoiceId"))
            {
                // Unwraps the MasterInvoiceId values before they reach the filter helper, the same
                // way as the other object[] fields.
                MasterInvoiceId = MasterInvoiceId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Adds the MasterInvoiceId filters with type name Guid.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Array, "MasterInvoiceId", "Guid", "MasterInvoiceId", MasterInvoiceId));
            }

            // CreateDate is typed string[], so PowerShell binds plain strings and this branch
            // skips the PSObject unwrapping step.
            if (MyInvocation.BoundParameters.ContainsKey("CreateDate"))
            {
                // The DateTime kind passes the caller's raw strings with type name DateTime.
                // Turning those strings into date criteria is left to RetrieveFiltersForParameter.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "CreateDate", "DateTime", "CreateDate", CreateDate));
            }

            // Sort switches only add orders. They do not need the matching filter parameter, so
            // sorting by CreateDate works with no CreateDate filter. A switch passed as
            // -SortBy_CreateDate_Ascending:$false is still bound and still adds an order.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending"))
            {
                // Example: -SortBy_CreateDate_Ascending alone gives orders = [CreateDate,
                // ascending], which passes the count check.
                orders.Add(new SearchOrder()
                {
                    PropertyName = "CreateDate",
                    IsAscending = true
                });
            }

            // Supplying both CreateDate switches adds two orders. PowerShell binding accepts that;
            // the count check below is what rejects it.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending"))
            {
                orders.Add(new SearchOrder()
                {
                    PropertyName = "CreateDate",
                    IsAscending = false
                });
            }

            // UpdateDate follows the same string[] and DateTime path as CreateDate, with no
            // unwrapping.
            if (MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "UpdateDate", "DateTime", "UpdateDate", UpdateDate));
            }

            // Ascending order on UpdateDate. It counts toward the single-sort limit like every
            // other switch.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending"))
            {
                orders.Add(new SearchOrder()
                {
                    PropertyName = "UpdateDate",
                    IsAscending = true
                });
            }

            // Descending order on UpdateDate. Combined with any other sort switch, it fails the
            // count check.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending"))
            {
                orders.Add(new SearchOrder()
                {
                    PropertyName = "UpdateDate",
                    IsAscending = false
                });
            }

            // PayDate is a string[] date filter handled with the DateTime kind, like CreateDate.
            if (MyInvocation.BoundParameters.ContainsKey("PayDate"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "PayDate", "DateTime", "PayDate", PayDate));
            }

            // Ascending order on PayDate.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_PayDate_Ascending"))
            {
                orders.Add(new SearchOrder()
                {
                    PropertyName = "PayDate",
                    IsAscending = true
                });
            }

            // Descending order on PayDate.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_PayDate_Descending"))
            {
                orders.Add(new SearchOrder()
                {
                    PropertyName = "PayDate",
                    IsAscending = false
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey("UserId"))
            {
                // Unwraps the UserId values so the Guid filter receives the underlying objects.
                UserId = UserId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Adds the UserId filters with type name Guid.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Array, "UserId", "Guid", "UserId", UserId));
            }

            if (MyInvocation.BoundParameters.ContainsKey("InvoiceXml"))
            {
                // InvoiceXml values are unwrapped like the Guid fields, because this field is also
                // object[].
                InvoiceXml = InvoiceXml.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Same Array kind as the ID fields, but with type name String, so the values are
                // matched as text.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Array, "InvoiceXml", "String", "InvoiceXml", InvoiceXml));
            }

            // Sorts by the InvoiceXml text, ascending.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_InvoiceXml_Ascending"))
            {
                orders.Add(new SearchOrder()
                {
                    PropertyName = "InvoiceXml",
                    IsAscending = true
                });
            }

            // Sorts by the InvoiceXml text, descending.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_InvoiceXml_Descending"))
            {
                orders.Add(new SearchOrder()
                {
                    PropertyName = "InvoiceXml",
                    IsAscending = false
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey("Notes"))
            {
                // Unwraps the Notes values before they are passed on.
                Notes = Notes.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Notes filter with the Array kind and type name String.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Array, "Notes", "String", "Notes", Notes));
            }

            // Ascending order on Notes.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Notes_Ascending"))
            {
                orders.Add(new SearchOrder()
                {
                    PropertyName = "Notes",
                    IsAscending = true
                });
            }

            // Descending order on Notes.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Notes_Descending"))
            {
                orders.Add(new SearchOrder()
                {
                    PropertyName = "Notes",
                    IsAscending = false
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey("Tag"))
            {
                // Unwraps the Tag values.
                Tag = Tag.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Tag filter with the Array kind and type name String.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Array, "Tag", "String", "Tag", Tag));
            }

            // Ascending order on Tag.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Tag_Ascending"))
            {
                orders.Add(new SearchOrder()
                {
                    PropertyName = "Tag",
                    IsAscending = true
                });
            }

            // Descending order on Tag.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Tag_Descending"))
            {
                orders.Add(new SearchOrder()
                {
                    PropertyName = "Tag",
                    IsAscending = false
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey("IpAddress"))
            {
                // Unwraps the IpAddress values. They are not checked or parsed as addresses here.
                IpAddress = IpAddress.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // IpAddress filter with type name String, so its values are handled as text.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Array, "IpAddress", "String", "IpAddress", IpAddress));
            }

            // Ascending order on IpAddress.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_IpAddress_Ascending"))
            {
                orders.Add(new SearchOrder()
                {
                    PropertyName = "IpAddress",
                    IsAscending = true
                });
            }

            // Descending order on IpAddress.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_IpAddress_Descending"))
            {
                orders.Add(new SearchOrder()
                {
                    PropertyName = "IpAddress",
                    IsAscending = false
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey("PONumber"))
            {
                // Unwraps the PONumber values.
                PONumber = PONumber.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // PONumber filter with the Array kind and type name String.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Array, "PONumber", "String", "PONumber", PONumber));
            }

            // Ascending order on PONumber.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_PONumber_Ascending"))
            {
                orders.Add(new SearchOrder()
                {
                    PropertyName = "PONumber",
                    IsAscending = true
                });
            }

            // Descending order on PONumber.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_PONumber_Descending"))
            {
                orders.Add(new SearchOrder()
                {
                    PropertyName = "PONumber",
                    IsAscending = false
                });
            }

            // IsApproved is a single string, not an array. No unwrapping happens, and the value is
            // wrapped in a one-element object array to fit the values argument.
            if (MyInvocation.BoundParameters.ContainsKey("IsApproved"))
            {
                // Single kind with type name Boolean. The caller's text, for example "true", is
                // passed as given.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Single, "IsApproved", "Boolean", "IsApproved", new object[] { IsApproved }));
            }

            // IsCharged takes the same single-string Boolean path as IsApproved.
            if (MyInvocation.BoundParameters.ContainsKey("IsCharged"))
            {
                // Wraps IsCharged in a one-element array for the Single kind.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Single, "IsCharged", "Boolean", "IsCharged", new object[] { IsCharged }));
            }

            // IsAutoBilled takes the same single-string Boolean path as IsApproved.
            if (MyInvocation.BoundParameters.ContainsKey("IsAutoBilled"))
            {
                // Wraps IsAutoBilled in a one-element array for the Single kind.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Single, "IsAutoBilled", "Boolean", "IsAutoBilled", new object[] { IsAutoBilled }));
            }

            // InvoiceType, CaptureError and PaymentMethod use the Enum kind. Their type argument
            // is the full assembly-qualified name of the matching MigrationProxy.WebApi enum
            // rather than a short name such as Guid.
            if (MyInvocation.BoundParameters.ContainsKey("InvoiceType"))
            {
                // The values are the caller's strings, not enum values, because the field is
                // string[]. They are passed without unwrapping.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "InvoiceType", "MigrationProxy.WebApi.InvoiceType, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "InvoiceType", InvoiceType));
            }

            // CaptureError is a string[] enum filter, handled like InvoiceType.
            if (MyInvocation.BoundParameters.ContainsKey("CaptureError"))
            {
                // Passes CaptureError with the assembly-qualified name of the CaptureError enum.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "CaptureError", "MigrationProxy.WebApi.CaptureError, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "CaptureError", CaptureError));
            }

            // PaymentMethod is a string[] enum filter, handled like InvoiceType.
            if (MyInvocation.BoundParameters.ContainsKey("PaymentMethod"))
            {
                // Passes PaymentMethod with the assembly-qualified name of the PaymentMethod enum.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "PaymentMethod", "MigrationProxy.WebApi.PaymentMethod, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "PaymentMethod", PaymentMethod));
            }

            if (MyInvocation.BoundParameters.ContainsKey("ExchangeRateId"))
            {
                // Unwraps the ExchangeRateId values.
                ExchangeRateId = ExchangeRateId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // ExchangeRateId filter with type name Guid.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Array, "ExchangeRateId", "Guid", "ExchangeRateId", ExchangeRateId));
            }

            if (MyInvocation.BoundParameters.ContainsKey("TransactionId"))
            {
                // Unwraps the TransactionId values.
                TransactionId = TransactionId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // TransactionId is filtered as String, unlike the other ID fields, which use Guid.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Array, "TransactionId", "String", "TransactionId", TransactionId));
            }

            // Ascending order on TransactionId.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_TransactionId_Ascending"))
            {
                orders.Add(new SearchOrder()
                {
                    PropertyName = "TransactionId",
                    IsAscending = true
                });
            }

            // Descending order on TransactionId.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_TransactionId_Descending"))
            {
                orders.Add(new SearchOrder()
                {
                    PropertyName = "TransactionId",
                    IsAscending = false
                });
            }

            if (MyInvocation.BoundParameters.ContainsKey("QuoteId"))
            {
                // Unwraps the QuoteId values.
                QuoteId = QuoteId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // QuoteId filter with type name Guid.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Array, "QuoteId", "Guid", "QuoteId", QuoteId));
            }

            if (MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId"))
            {
                // Unwraps the WorkgroupOrganizationId values.
                WorkgroupOrganizationId = WorkgroupOrganizationId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // WorkgroupOrganizationId filter with type name Guid.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Array, "WorkgroupOrganizationId", "Guid", "WorkgroupOrganizationId", WorkgroupOrganizationId));
            }

            if (MyInvocation.BoundParameters.ContainsKey("LicenseLogId"))
            {
                // Unwraps the LicenseLogId values.
                LicenseLogId = LicenseLogId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // LicenseLogId filter with type name Guid.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Array, "LicenseLogId", "Guid", "LicenseLogId", LicenseLogId));
            }

            if (MyInvocation.BoundParameters.ContainsKey("CouponCode"))
            {
                // Unwraps the CouponCode values.
                CouponCode = CouponCode.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // CouponCode filter with the Array kind and type name String.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Array, "CouponCode", "String", "CouponCode", CouponCode));
            }

            // Ascending order on CouponCode.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CouponCode_Ascending"))
            {
                orders.Add(new SearchOrder()
                {
                    PropertyName = "CouponCode",
                    IsAscending = true
                });
            }

            // Descending order on CouponCode, the last switch read before validation.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CouponCode_Descending"))
            {
                orders.Add(new SearchOrder()
                {
                    PropertyName = "CouponCode",
                    IsAscending = false
                });
            }

            // Runs after every switch has been read, so any pair fails. For example,
            // SortBy_Tag_Ascending with SortBy_Notes_Descending gives a count of 2. The check
            // happens before any request is sent.
            if (orders.Count > 1)
            {
                // Throwing here ends the invocation before anything has been written to the
                // pipeline.
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            // Every filter goes into one condition with IsOrCondition false, regardless of which
            // parameters were used. With no filter parameters bound, SearchFilters is an empty
            // array rather than null.
            SearchCondition searchCondition = new SearchCondition { IsOrCondition = false, SearchFilters = filters.ToArray() };
            // EntityName is typeof(Invoice).Name, the short class name without its namespace.
            // SearchOrders holds zero or one entry. Count and Offset start at PageSize and
            // PageOffset, and the loop later changes only Offset on this same request object.
            RetrieveRequest request = new RetrieveRequest { Ticket = Ticket, EntityName = typeof(Invoice).Name, SearchOrders = orders.ToArray(), SearchCondition = searchCondition, Count = PageSize, Offset = PageOffset };

            // One request per pass. Example with PageSize 100, PageOffset 0, RetrieveAll and 250
            // matches: offsets 0 and 100 each return 100 entities, and offset 200 returns 50.
            // Because 50 is less than 100, the loop ends after writing all 250.
            while (true)
            {
                // ShouldUnmaskProperties is forwarded to ExecuteRequest on every page, not only
                // the first.
                RetrieveResponse response = ExecuteRequest(request, ShouldUnmaskProperties) as RetrieveResponse;
                // An empty page ends the loop before anything is written for it. With exactly 200
                // matches and PageSize 100, the third request at offset 200 is the one that stops
                // the loop through HasData.
                if (!WelsaDex.Utils.HasData(response.Entities)) break;

                // Each entity is written separately, so every invoice reaches the pipeline as its
                // own object as soon as its page arrives, rather than as one array at the end.
                foreach (var entity in response.Entities)
                {
                    WriteObject(entity);
                }

                // Without RetrieveAll, only the first page is output. With it, a page holding
                // fewer than PageSize entities is treated as the last one, so no further request
                // is made.
                if (!RetrieveAll || PageSize > response.Entities.Count()) break;
                // Advancing by PageSize rather than by the count received keeps pages contiguous,
                // because this line is reached only after a full page.
                request.Offset += PageSize;
            }
        }
    }

    #endregion
}
