/*
 * Implements the PowerShell command that looks up InvoiceMigrationWiz entities through the
 * management service and writes them out as InvoiceMigrationWizDTO objects. The public fields are
 * the command's parameters. InternalProcess reads only the parameters the caller actually bound
 * and turns each one into service filters or a single sort order. It then builds one
 * RetrieveRequest with the page offset and size, converts any entries in its join-filter
 * dictionary into inner joins, and passes everything to the inherited RetrieveEntities helper.
 * Some parameter fields are overwritten while processing, because PSObject wrappers are replaced
 * with their base objects before filtering.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using ManagementProxy = ManagementProxy;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementService = ManagementProxy.ManagementService;
using ObteNix;

namespace WelsaDex.Powershell.Cmdlets
{
    #region ### BT ###
    #region ### InvoiceMigrationWiz ###

    /// <summary>
    /// The verb and noun make the command name Get-BT_InvoiceMigrationWiz. The class overrides only
    /// InternalProcess from BTBaseCmdLet, so all of the command's work happens in that one method.
    /// </summary>
    [CmdletAttribute(VerbsCommon.Get, "BT_InvoiceMigrationWiz")]
    [Description("Represents an invoice in MigrationWiz.")]
    public class GetBTInvoiceMigrationWiz : BTBaseCmdLet
    {
        #region Parameters

        // Entity parameters

        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
        public Int32 PageSize = 100;

        /// <summary>
        /// Copied unchanged into the request's Offset. PageSize, declared just above with a default
        /// of 100, becomes the request's Count and is also passed to RetrieveEntities.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
        public Int32 PageOffset = 0;

        /// <summary>
        /// Plays no part in building the request. It is passed as-is to RetrieveEntities, which
        /// decides whether paging continues past the first page.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// A plain Boolean rather than a switch, so callers write -ShouldUnmaskProperties $true.
        /// Like RetrieveAll, it is passed only to RetrieveEntities.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
        public Boolean ShouldUnmaskProperties;

        /// <summary>
        /// Both aliases bind to this field. PowerShell records the binding under the parameter name
        /// Id, so the ContainsKey("Id") check in InternalProcess finds it whichever name the caller
        /// typed. The elements are typed Object, so GUIDs and strings can both be passed.
        /// </summary>
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public Object[] Id;

        /// <summary>
        /// Typed as string rather than Boolean. The text goes unchanged to
        /// RetrieveFiltersForParameter with the SingleValueNormalNot kind and the "Boolean" type
        /// name, and that call interprets the value.
        /// </summary>
        [Alias("FilterBy_Boolean_IsDeleted")]
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public string IsDeleted;

        /// <summary>
        /// The raw strings are handed on with the RangeNormal kind and the "DateTime" type name. No
        /// date parsing happens in this class.
        /// </summary>
        [Alias("FilterBy_DateTime_CreateDate")]
        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        public string[] CreateDate;

        /// <summary>
        /// Each SortBy_ switch that is bound adds one Order. InternalProcess throws if more than
        /// one Order results, so this switch cannot be combined with its descending twin or with
        /// any other sort switch.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.", DontShow = false)]
        public SwitchParameter SortBy_CreateDate_Ascending;

        /// <summary>
        /// Only the presence of the switch is checked, not its value.
        /// -SortBy_CreateDate_Descending:$false therefore still adds a descending order and counts
        /// toward the one-sort limit.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.", DontShow = false)]
        public SwitchParameter SortBy_CreateDate_Descending;
        /// <summary>
        /// Handled like CreateDate: RangeNormal kind, "DateTime" type name, strings passed on
        /// unparsed.
        /// </summary>
        [Alias("FilterBy_DateTime_UpdateDate")]
        [Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
        public string[] UpdateDate;

        /// <summary>
        /// Like every sort switch here, this sends a property name identical to the filter's
        /// property name, "UpdateDate".
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.", DontShow = false)]
        public SwitchParameter SortBy_UpdateDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.", DontShow = false)]
        public SwitchParameter SortBy_UpdateDate_Descending;

        /// <summary>
        /// A Guid-typed multi-value filter. Its values are unwrapped from PSObject and then sent
        /// with the MultipleValueBacktick kind, the same as Id.
        /// </summary>
        [Alias("FilterBy_Guid_UserId", "FilterBy_Guid_UserId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "User ID.", DontShow = false)]
        public Object[] UserId;

        /// <summary>
        /// Same handling as UserId, with the property name "MasterInvoiceId".
        /// </summary>
        [Alias("FilterBy_Guid_MasterInvoiceId", "FilterBy_Guid_MasterInvoiceId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Master invoice ID.", DontShow = false)]
        public Object[] MasterInvoiceId;

        /// <summary>
        /// Same Guid multi-value handling, with the property name "MasterLicensePackId".
        /// </summary>
        [Alias("FilterBy_Guid_MasterLicensePackId", "FilterBy_Guid_MasterLicensePackId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Master license pack ID (license pack -> coupon -> license pack).", DontShow = false)]
        public Object[] MasterLicensePackId;

        /// <summary>
        /// A String-typed filter using the MultipleValueBacktick kind. It has a pair of sort
        /// switches, which Guid filters such as UserId do not.
        /// </summary>
        [Alias("FilterBy_String_Notes", "FilterBy_String_Notes_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Notes.", DontShow = false)]
        public Object[] Notes;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Notes.", DontShow = false)]
        public SwitchParameter SortBy_Notes_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Notes.", DontShow = false)]
        public SwitchParameter SortBy_Notes_Descending;

        /// <summary>
        /// Same String multi-value handling as Notes, on the "Tag" property.
        /// </summary>
        [Alias("FilterBy_String_Tag", "FilterBy_String_Tag_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Tag.", DontShow = false)]
        public Object[] Tag;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Tag.", DontShow = false)]
        public SwitchParameter SortBy_Tag_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Tag.", DontShow = false)]
        public SwitchParameter SortBy_Tag_Descending;

        /// <summary>
        /// Same String multi-value handling, on "IpAddress". Values are passed as text and not
        /// parsed as addresses here.
        /// </summary>
        [Alias("FilterBy_String_IpAddress", "FilterBy_String_IpAddress_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Ip address.", DontShow = false)]
        public Object[] IpAddress;

        [Parameter(Mandatory = false, HelpMessage = "Sort by IpAddress.", DontShow = false)]
        public SwitchParameter SortBy_IpAddress_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by IpAddress.", DontShow = false)]
        public SwitchParameter SortBy_IpAddress_Descending;

        /// <summary>
        /// Same String multi-value handling, on "PONumber".
        /// </summary>
        [Alias("FilterBy_String_PONumber", "FilterBy_String_PONumber_IN")]
        [Parameter(Mandatory = false, HelpMessage = "PO number.", DontShow = false)]
        public Object[] PONumber;

        [Parameter(Mandatory = false, HelpMessage = "Sort by PONumber.", DontShow = false)]
        public SwitchParameter SortBy_PONumber_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by PONumber.", DontShow = false)]
        public SwitchParameter SortBy_PONumber_Descending;

        /// <summary>
        /// Like IsDeleted, this is a string sent with the SingleValueNormalNot kind and the
        /// "Boolean" type name.
        /// </summary>
        [Alias("FilterBy_Boolean_IsApproved")]
        [Parameter(Mandatory = false, HelpMessage = "Is approved.", DontShow = false)]
        public string IsApproved;

        /// <summary>
        /// Same single-value Boolean handling as IsApproved.
        /// </summary>
        [Alias("FilterBy_Boolean_IsCharged")]
        [Parameter(Mandatory = false, HelpMessage = "Is charged.", DontShow = false)]
        public string IsCharged;

        /// <summary>
        /// Same single-value Boolean handling as IsApproved.
        /// </summary>
        [Alias("FilterBy_Boolean_IsAutoBilled")]
        [Parameter(Mandatory = false, HelpMessage = "Is auto billed.", DontShow = false)]
        public string IsAutoBilled;

        /// <summary>
        /// Unlike the Guid and String filters, these values are strings with no PSObject
        /// unwrapping. They are sent with the MultipleValueNormal kind, and the type name passed is
        /// the assembly-qualified name of the service's CaptureError enum.
        /// </summary>
        [Alias("FilterBy_CaptureError")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CaptureError.", DontShow = false)]
        public string[] CaptureError;

        /// <summary>
        /// Handled like CaptureError, but with the assembly-qualified name of the service's
        /// InvoiceType enum.
        /// </summary>
        [Alias("FilterBy_InvoiceType")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by InvoiceType.", DontShow = false)]
        public string[] InvoiceType;

        /// <summary>
        /// Handled like CaptureError, but with the assembly-qualified name of the service's
        /// PaymentMethod enum.
        /// </summary>
        [Alias("FilterBy_PaymentMethod")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by PaymentMethod.", DontShow = false)]
        public string[] PaymentMethod;

        /// <summary>
        /// String multi-value filter with PSObject unwrapping and a pair of sort switches.
        /// </summary>
        [Alias("FilterBy_String_TransactionId", "FilterBy_String_TransactionId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Transaction ID.", DontShow = false)]
        public Object[] TransactionId;

        [Parameter(Mandatory = false, HelpMessage = "Sort by TransactionId.", DontShow = false)]
        public SwitchParameter SortBy_TransactionId_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by TransactionId.", DontShow = false)]
        public SwitchParameter SortBy_TransactionId_Descending;

        /// <summary>
        /// Guid multi-value filter with no sort switches.
        /// </summary>
        [Alias("FilterBy_Guid_ExchangeRateId", "FilterBy_Guid_ExchangeRateId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Exchange rate ID.", DontShow = false)]
        public Object[] ExchangeRateId;

        /// <summary>
        /// Guid multi-value filter with no sort switches.
        /// </summary>
        [Alias("FilterBy_Guid_QuoteId", "FilterBy_Guid_QuoteId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Quote ID.", DontShow = false)]
        public Object[] QuoteId;

        /// <summary>
        /// Range filter with the "DateTime" type name, like CreateDate.
        /// </summary>
        [Alias("FilterBy_DateTime_PayDate")]
        [Parameter(Mandatory = false, HelpMessage = "Pay date.", DontShow = false)]
        public string[] PayDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by PayDate.", DontShow = false)]
        public SwitchParameter SortBy_PayDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by PayDate.", DontShow = false)]
        public SwitchParameter SortBy_PayDate_Descending;

        /// <summary>
        /// Guid multi-value filter on "LicenseLogId".
        /// </summary>
        [Alias("FilterBy_Guid_LicenseLogId", "FilterBy_Guid_LicenseLogId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "License log ID.", DontShow = false)]
        public Object[] LicenseLogId;

        /// <summary>
        /// String multi-value filter with sort switches.
        /// </summary>
        [Alias("FilterBy_String_CouponCode", "FilterBy_String_CouponCode_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Coupon code.", DontShow = false)]
        public Object[] CouponCode;

        [Parameter(Mandatory = false, HelpMessage = "Sort by CouponCode.", DontShow = false)]
        public SwitchParameter SortBy_CouponCode_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by CouponCode.", DontShow = false)]
        public SwitchParameter SortBy_CouponCode_Descending;

        /// <summary>
        /// Guid multi-value filter on "WorkgroupOrganizationId".
        /// </summary>
        [Alias("FilterBy_Guid_WorkgroupOrganizationId", "FilterBy_Guid_WorkgroupOrganizationId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "The organization identifier of the workgroup.", DontShow = false)]
        public Object[] WorkgroupOrganizationId;

        /// <summary>
        /// String multi-value filter with sort switches, on the "InvoiceXml" property.
        /// </summary>
        [Alias("FilterBy_String_InvoiceXml", "FilterBy_String_InvoiceXml_IN")]
        [Parameter(Mandatory = false, HelpMessage = "InvoiceXml", DontShow = false)]
        public Object[] InvoiceXml;

        [Parameter(Mandatory = false, HelpMessage = "Sort by InvoiceXml.", DontShow = false)]
        public SwitchParameter SortBy_InvoiceXml_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by InvoiceXml.", DontShow = false)]
        public SwitchParameter SortBy_InvoiceXml_Descending;
        #endregion

        #region Command Processing

        /// <summary>
        /// Runs in a fixed order: it collects filters and orders from the bound parameters, rejects
        /// more than one order, builds the request, adds joins, and then retrieves. Because the
        /// sort check comes before the request is built, a rejected call never reaches
        /// RetrieveEntities.
        /// </summary>
        protected override void InternalProcess()
        {
            // Every filter collected here goes into the one top-level Condition of the request.
            List<ManagementService.Filter> filters = new List<ManagementService.Filter>();
            // Can hold several entries only for a moment, because the check after the parameter
            // blocks throws on more than one.
            List<ManagementService.Order> orders = new List<ManagementService.Order>();
            List<ManagementService.Join> joins = new List<ManagementService.Join>();
            // Keys are pairs whose Item2 names the other entity, or an alias of it. Each value
            // list becomes the Condition of one inner join in the loop further down.
            Dictionary<Tuple<string, string>, List<ManagementService.Filter>> entityNameToJoinFiltersDictionary = new Dictionary<Tuple<string, string>, List<ManagementService.Filter>>();

            // BoundParameters holds only parameters the caller passed explicitly. A parameter left
            // out adds no filter at all, while one passed with an empty or odd value is still
            // forwarded.
            if (MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Values taken from variables or the pipeline can arrive wrapped in PSObject.
                // BaseObject exposes the underlying Guid or string, and other elements are kept as
                // they are. The field itself is replaced with the unwrapped array.
                Id = Id.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                // The arguments are, in order: value kind, parameter name, type name, entity
                // property name, and values. The returned filters are appended, so filter order
                // follows the order of these blocks and not the order on the command line.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValueBacktick, "Id", "Guid", "Id", Id));
            }
            if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                // A single string is passed here instead of an array, because the
                // SingleValueNormalNot kind takes one value.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SingleValueNormalNot, "IsDeleted", "Boolean", "IsDeleted", IsDeleted));
            }
            if (MyInvocation.BoundParameters.ContainsKey("CreateDate"))
            {
                // The whole string array is passed for the RangeNormal kind. How many elements
                // form a range is decided inside RetrieveFiltersForParameter.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.RangeNormal, "CreateDate", "DateTime", "CreateDate", CreateDate));
            }
            // An Order holds only a property name and a direction. It is kept in the list so that
            // the count check can find conflicting switches.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending"))
            {
                orders.Add(new ManagementService.Order()
                {
                    PropertyName = "CreateDate",
                    IsAscending = true,
                });
            }
            // If both CreateDate switches are bound, the list holds two orders here, and the count
            // check below throws.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending"))
            {
                orders.Add(new ManagementService.Order()
                {
                    PropertyName = "CreateDate",
                    IsAscending = false,
                });
            }
            // Same range handling as CreateDate.
            if (MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.RangeNormal, "UpdateDate", "DateTime", "UpdateDate", UpdateDate));
            }
            // Adds an ascending order on UpdateDate.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending"))
            {
                orders.Add(new ManagementService.Order()
                {
                    PropertyName = "UpdateDate",
                    IsAscending = true,
                });
            }
            // Adds a descending order on UpdateDate.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending"))
            {
                orders.Add(new ManagementService.Order()
                {
                    PropertyName = "UpdateDate",
                    IsAscending = false,
                });
            }
            // Unwraps the values, then adds Guid filters for UserId.
            if (MyInvocation.BoundParameters.ContainsKey("UserId"))
            {
                UserId = UserId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValueBacktick, "UserId", "Guid", "UserId", UserId));
            }
            // Unwraps the values, then adds Guid filters for MasterInvoiceId.
            if (MyInvocation.BoundParameters.ContainsKey("MasterInvoiceId"))
            {
                MasterInvoiceId = MasterInvoiceId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValueBacktick, "MasterInvoiceId", "Guid", "MasterInvoiceId", MasterInvoiceId));
            }
            // Unwraps the values, then adds Guid filters for MasterLicensePackId.
            if (MyInvocation.BoundParameters.ContainsKey("MasterLicensePackId"))
            {
                MasterLicensePackId = MasterLicensePackId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValueBacktick, "MasterLicensePackId", "Guid", "MasterLicensePackId", MasterLicensePackId));
            }
            // The type name is "String" here instead of "Guid". Otherwise the unwrap-then-filter
            // steps match the Guid parameters.
            if (MyInvocation.BoundParameters.ContainsKey("Notes"))
            {
                Notes = Notes.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValueBacktick, "Notes", "String", "Notes", Notes));
            }
            // Adds an ascending order on Notes.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Notes_Ascending"))
            {
                orders.Add(new ManagementService.Order()
                {
                    PropertyName = "Notes",
                    IsAscending = true,
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Notes_Descending"))
            {
                orders.Add(new ManagementService.Order()
                {
                    PropertyName = "Notes",
                    IsAscending = false,
                });
            }
            // Unwraps the values, then adds String filters for Tag.
            if (MyInvocation.BoundParameters.ContainsKey("Tag"))
            {
                Tag = Tag.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValueBacktick, "Tag", "String", "Tag", Tag));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Tag_Ascending"))
            {
                orders.Add(new ManagementService.Order()
                {
                    PropertyName = "Tag",
                    IsAscending = true,
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Tag_Descending"))
            {
                orders.Add(new ManagementService.Order()
                {
                    PropertyName = "Tag",
                    IsAscending = false,
                });
            }
            // Unwraps the values, then adds String filters for IpAddress.
            if (MyInvocation.BoundParameters.ContainsKey("IpAddress"))
            {
                IpAddress = IpAddress.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValueBacktick, "IpAddress", "String", "IpAddress", IpAddress));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_IpAddress_Ascending"))
            {
                orders.Add(new ManagementService.Order()
                {
                    PropertyName = "IpAddress",
                    IsAscending = true,
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_IpAddress_Descending"))
            {
                orders.Add(new ManagementService.Order()
                {
                    PropertyName = "IpAddress",
                    IsAscending = false,
                });
            }
            // Unwraps the values, then adds String filters for PONumber.
            if (MyInvocation.BoundParameters.ContainsKey("PONumber"))
            {
                PONumber = PONumber.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValueBacktick, "PONumber", "String", "PONumber", PONumber));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_PONumber_Ascending"))
            {
                orders.Add(new ManagementService.Order()
                {
                    PropertyName = "PONumber",
                    IsAscending = true,
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_PONumber_Descending"))
            {
                orders.Add(new ManagementService.Order()
                {
                    PropertyName = "PONumber",
                    IsAscending = false,
                });
            }
            // Passes the text of IsApproved with the single-value kind.
            if (MyInvocation.BoundParameters.ContainsKey("IsApproved"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SingleValueNormalNot, "IsApproved", "Boolean", "IsApproved", IsApproved));
            }
            if (MyInvocation.BoundParameters.ContainsKey("IsCharged"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SingleValueNormalNot, "IsCharged", "Boolean", "IsCharged", IsCharged));
            }
            if (MyInvocation.BoundParameters.ContainsKey("IsAutoBilled"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.SingleValueNormalNot, "IsAutoBilled", "Boolean", "IsAutoBilled", IsAutoBilled));
            }
            // There is no unwrapping step, because the field is already string[] and PowerShell
            // converts the bound values to strings while binding.
            if (MyInvocation.BoundParameters.ContainsKey("CaptureError"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValueNormal, "CaptureError", "ManagementProxy.ManagementService.CaptureError, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "CaptureError", CaptureError));
            }
            // Filter for the InvoiceType enum, built like CaptureError.
            if (MyInvocation.BoundParameters.ContainsKey("InvoiceType"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValueNormal, "InvoiceType", "ManagementProxy.ManagementService.InvoiceType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "InvoiceType", InvoiceType));
            }
            // Filter for the PaymentMethod enum, built like CaptureError.
            if (MyInvocation.BoundParameters.ContainsKey("PaymentMethod"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValueNormal, "PaymentMethod", "ManagementProxy.ManagementService.PaymentMethod, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "PaymentMethod", PaymentMethod));
            }
            // Unwraps the values, then adds String filters for TransactionId.
            if (MyInvocation.BoundParameters.ContainsKey("TransactionId"))
            {
                TransactionId = TransactionId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValueBacktick, "TransactionId", "String", "TransactionId", TransactionId));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_TransactionId_Ascending"))
            {
                orders.Add(new ManagementService.Order()
                {
                    PropertyName = "TransactionId",
                    IsAscending = true,
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_TransactionId_Descending"))
            {
                orders.Add(new ManagementService.Order()
                {
                    PropertyName = "TransactionId",
                    IsAscending = false,
                });
            }
            // Unwraps the values, then adds Guid filters for ExchangeRateId.
            if (MyInvocation.BoundParameters.ContainsKey("ExchangeRateId"))
            {
                ExchangeRateId = ExchangeRateId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValueBacktick, "ExchangeRateId", "Guid", "ExchangeRateId", ExchangeRateId));
            }
            // Unwraps the values, then adds Guid filters for QuoteId.
            if (MyInvocation.BoundParameters.ContainsKey("QuoteId"))
            {
                QuoteId = QuoteId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValueBacktick, "QuoteId", "Guid", "QuoteId", QuoteId));
            }
            // Same range handling as CreateDate, on PayDate.
            if (MyInvocation.BoundParameters.ContainsKey("PayDate"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.RangeNormal, "PayDate", "DateTime", "PayDate", PayDate));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_PayDate_Ascending"))
            {
                orders.Add(new ManagementService.Order()
                {
                    PropertyName = "PayDate",
                    IsAscending = true,
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_PayDate_Descending"))
            {
                orders.Add(new ManagementService.Order()
                {
                    PropertyName = "PayDate",
                    IsAscending = false,
                });
            }
            // Unwraps the values, then adds Guid filters for LicenseLogId.
            if (MyInvocation.BoundParameters.ContainsKey("LicenseLogId"))
            {
                LicenseLogId = LicenseLogId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValueBacktick, "LicenseLogId", "Guid", "LicenseLogId", LicenseLogId));
            }
            // Unwraps the values, then adds String filters for CouponCode.
            if (MyInvocation.BoundParameters.ContainsKey("CouponCode"))
            {
                CouponCode = CouponCode.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValueBacktick, "CouponCode", "String", "CouponCode", CouponCode));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CouponCode_Ascending"))
            {
                orders.Add(new ManagementService.Order()
                {
                    PropertyName = "CouponCode",
                    IsAscending = true,
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CouponCode_Descending"))
            {
                orders.Add(new ManagementService.Order()
                {
                    PropertyName = "CouponCode",
                    IsAscending = false,
                });
            }
            // Unwraps the values, then adds Guid filters for WorkgroupOrganizationId.
            if (MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId"))
            {
                WorkgroupOrganizationId = WorkgroupOrganizationId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValueBacktick, "WorkgroupOrganizationId", "Guid", "WorkgroupOrganizationId", WorkgroupOrganizationId));
            }
            // Unwraps the values, then adds String filters for InvoiceXml.
            if (MyInvocation.BoundParameters.ContainsKey("InvoiceXml"))
            {
                InvoiceXml = InvoiceXml.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValueBacktick, "InvoiceXml", "String", "InvoiceXml", InvoiceXml));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_InvoiceXml_Ascending"))
            {
                orders.Add(new ManagementService.Order()
                {
                    PropertyName = "InvoiceXml",
                    IsAscending = true,
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_InvoiceXml_Descending"))
            {
                orders.Add(new ManagementService.Order()
                {
                    PropertyName = "InvoiceXml",
                    IsAscending = false,
                });
            }
            // Two sort switches of any kind end the command here. For example,
            // -SortBy_Tag_Ascending together with -SortBy_PayDate_Descending gives a count of 2
            // and throws. Zero or one order passes.
            if (orders.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            // Type.Name gives the simple class name without its namespace, so EntityName is
            // "InvoiceMigrationWiz". Offset and Count come straight from PageOffset and PageSize,
            // and the collected filters are copied into an array with IsOrCondition set to false.
            var request = new ManagementService.RetrieveRequest()
            {
                Ticket = Ticket,
                EntityName = typeof(ManagementService.InvoiceMigrationWiz).Name,
                Offset = PageOffset,
                Count = PageSize,
                Condition = new ManagementService.Condition()
                {
                    IsOrCondition = false,
                    Filters = filters.ToArray(),
                },
            };

            // Each dictionary entry becomes one inner join, and its filter list becomes that
            // join's Condition.
            foreach (KeyValuePair<Tuple<string, string>, List<ManagementService.Filter>> keyValuePair in entityNameToJoinFiltersDictionary)
            {
                Tuple<string, string> entityToOtherEntityKey = keyValuePair.Key;

                string otherEntityName;
                string otherEntityAlias = null;
                // When Item2 is a key in entityAliasToEntityNameDictionary, the join uses the
                // mapped entity name and keeps Item2 as the alias. For example,
                // "ActiveSubscription" gives OtherEntityName "Subscription" and OtherEntityAlias
                // "ActiveSubscription".
                if (entityAliasToEntityNameDictionary.TryGetValue(entityToOtherEntityKey.Item2, out otherEntityName))
                {
                    otherEntityAlias = entityToOtherEntityKey.Item2;
                }
                else
                {
                    // For a name that is not an alias, such as "Customer", Item2 is used as the
                    // entity name and the alias stays null.
                    otherEntityName = entityToOtherEntityKey.Item2;
                }

                // Item1 of the key is not read here. Only the other entity's name and alias and
                // the filter list reach the Join.
                joins.Add(new ManagementService.Join()
                {
                    Type = ManagementService.JoinType.Inner,
                    OtherEntityName = otherEntityName,
                    OtherEntityAlias = otherEntityAlias,
                    Condition = new ManagementService.Condition()
                    {
                        Filters = keyValuePair.Value.ToArray(),
                    },
                });
            }
            // Joins and Orders are set only after the loop, because ToArray takes a copy of each
            // list at the moment it is called.
            request.Joins = joins.ToArray();
            request.Orders = orders.ToArray();
            // ApplyDistinct is set only when the Joins array has data. A request without joins
            // leaves it at its default.
            if (request.Joins.HasData())
            {
                // Apply distinct
                request.ApplyDistinct = true;
            }

            // The lambda wraps each service entity in a new DTO. PageSize is passed again
            // alongside the request, and RetrieveEntities uses RetrieveAll and
            // ShouldUnmaskProperties to decide how much is fetched and what is written out.
            RetrieveEntities<ManagementService.InvoiceMigrationWiz, InvoiceMigrationWizDTO>(request, (ManagementService.InvoiceMigrationWiz entity) => new InvoiceMigrationWizDTO(entity), RetrieveAll, PageSize, ShouldUnmaskProperties);
        }

        /// <summary>
        /// Each key pairs two entity names, and each value pairs two property names, one for each
        /// entity in the key. For example, ("CustomerDevice", "CustomerDeviceUser") maps to ("Id",
        /// "DeviceId"). Two of the second names, "ActiveSubscription" and "AssignedToUser", are
        /// keys of the alias dictionary below.
        /// </summary>
        private Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>>()
        {
            {
                Tuple.Create("Customer", "ProjectStats"),
                Tuple.Create("OrganizationId", "OrganizationId")
            },
            {
                Tuple.Create("Customer", "ExtendedProperty"),
                Tuple.Create("Id", "ReferenceEntityId")
            },
            {
                Tuple.Create("CustomerDevice", "CustomerDeviceUser"),
                Tuple.Create("Id", "DeviceId")
            },
            {
                Tuple.Create("CustomerDevice", "CustomerDeviceUserModule"),
                Tuple.Create("Id", "DeviceId")
            },
            {
                Tuple.Create("CustomerDevice", "ExtendedProperty"),
                Tuple.Create("Id", "ReferenceEntityId")
            },
            {
                Tuple.Create("CustomerEndUser", "CustomerDeviceUser"),
                Tuple.Create("Id", "EndUserId")
            },
            {
                Tuple.Create("CustomerEndUser", "CustomerDeviceUserModule"),
                Tuple.Create("Id", "EndUserId")
            },
            {
                Tuple.Create("CustomerEndUser", "Customer"),
                Tuple.Create("OrganizationId", "OrganizationId")
            },
            {
                Tuple.Create("CustomerEndUser", "ActiveSubscription"),
                Tuple.Create("ActiveSubscriptionId", "Id")
            },
            {
                Tuple.Create("CustomerEndUser", "ExtendedProperty"),
                Tuple.Create("Id", "ReferenceEntityId")
            },
            {
                Tuple.Create("CustomerEndUser", "Subscription"),
                Tuple.Create("Id", "ReferenceEntityId")
            },
            {
                Tuple.Create("CustomerGroup", "ExtendedProperty"),
                Tuple.Create("Id", "ReferenceEntityId")
            },
            {
                Tuple.Create("CustomerResource", "ExtendedProperty"),
                Tuple.Create("Id", "ReferenceEntityId")
            },
            {
                Tuple.Create("Endpoint", "ExtendedProperty"),
                Tuple.Create("Id", "ReferenceEntityId")
            },
            {
                Tuple.Create("OfferingInstance", "AssignedToUser"),
                Tuple.Create("AssignedToUserId", "Id")
            },
            {
                Tuple.Create("OfferingInstance", "OfferingMetadata"),
                Tuple.Create("OfferingMetadataId", "Id")
            },
            {
                Tuple.Create("OfferingInstance", "Customer"),
                Tuple.Create("OrganizationId", "OrganizationId")
            },
            {
                Tuple.Create("OrganizationMember", "SystemUser"),
                Tuple.Create("SystemUserId", "Id")
            },
            {
                Tuple.Create("OrganizationMember", "Workgroup"),
                Tuple.Create("OrganizationId", "WorkgroupOrganizationId")
            },
            {
                Tuple.Create("TeamMembership", "SystemUser"),
                Tuple.Create("SystemUserId", "Id")
            },
            {
                Tuple.Create("Workgroup", "Customer"),
                Tuple.Create("Id", "WorkgroupId")
            }
        };

        /// <summary>
        /// Consulted by the join loop in InternalProcess. A name found here is used as the join
        /// alias, and its value becomes the real entity name.
        /// </summary>
        private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>()
        {
            {
                "ActiveSubscription",
                "Subscription"
            },
            {
                "AssignedToUser",
                "SystemUser"
            }
        };

        #endregion
    }

    #endregion
    #endregion
}
