/*
 * Updates existing invoice entities. It applies to each one only the property parameters the
 * caller actually supplied, then sends them all back in one update request and writes the returned
 * entities to the pipeline. The invoices come in through the mandatory invoice parameter. They are
 * first replaced by the result of CloneObject, and every later step works on that result. Each
 * optional field below pairs with a BoundParameters check keyed by the field's name, so the string
 * and the field name must stay identical. If they differ, that parameter is silently ignored.
 */
using MigrationProxy.WebApi;

using System;
using System.ComponentModel;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{

    /// <summary>
    /// Represents an invoice.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "MW_Invoice")]
    [Description("Represents an invoice.")]
    public class SetMWInvoice : MWBaseCmdLet
    {
        protected override void InternalProcess()
        {
            // The parameter is reassigned to what CloneObject returns. The loop edits, and the
            // request sends, that returned array rather than the one first bound.
            this.invoice = WelsaDex.LinqUtils.CloneObject(this.invoice);
            // The same set of supplied values is applied to every invoice in the array. For
            // example, passing three invoices with -Notes "x" gives all three the same Notes.
            foreach (MigrationProxy.WebApi.Invoice temp in this.invoice)
            {
                // BoundParameters holds only parameters given on the command line or by pipeline
                // binding. Checking it keeps unsupplied fields, which still hold defaults such as
                // Guid.Empty, from overwriting real values on the entity.
                if (this.MyInvocation.BoundParameters.ContainsKey("MasterLicensePackId"))
                {
                    temp.MasterLicensePackId = this.MasterLicensePackId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("MasterInvoiceId"))
                {
                    temp.MasterInvoiceId = this.MasterInvoiceId;
                }

                // An unsupplied PayDate field is DateTime.MinValue. Without the check, that value
                // would replace every invoice's pay date.
                if (this.MyInvocation.BoundParameters.ContainsKey("PayDate"))
                {
                    temp.PayDate = this.PayDate;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("UserId"))
                {
                    temp.UserId = this.UserId;
                }

                // PostalAddress is assigned by reference, so every invoice in the loop ends up
                // pointing at the same address instance.
                if (this.MyInvocation.BoundParameters.ContainsKey("BillingAddress"))
                {
                    temp.BillingAddress = this.BillingAddress;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ShippingAddress"))
                {
                    temp.ShippingAddress = this.ShippingAddress;
                }

                // As with the addresses, one CreditCard instance is shared by all updated
                // invoices.
                if (this.MyInvocation.BoundParameters.ContainsKey("CreditCard"))
                {
                    temp.CreditCard = this.CreditCard;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("InvoiceXml"))
                {
                    temp.InvoiceXml = this.InvoiceXml;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Notes"))
                {
                    temp.Notes = this.Notes;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Tag"))
                {
                    temp.Tag = this.Tag;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("IpAddress"))
                {
                    temp.IpAddress = this.IpAddress;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("PONumber"))
                {
                    temp.PONumber = this.PONumber;
                }

                // The Items array replaces the invoice's whole item list; items are not merged or
                // appended. The same array instance is shared across all invoices.
                if (this.MyInvocation.BoundParameters.ContainsKey("Items"))
                {
                    temp.Items = this.Items;
                }

                // The check matters most for the Boolean fields. An unsupplied IsApproved is
                // false, so without it every update would clear approval. With the check, passing
                // -IsApproved:$false still applies false, because the key is present.
                if (this.MyInvocation.BoundParameters.ContainsKey("IsApproved"))
                {
                    temp.IsApproved = this.IsApproved;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("IsCharged"))
                {
                    temp.IsCharged = this.IsCharged;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("IsAutoBilled"))
                {
                    temp.IsAutoBilled = this.IsAutoBilled;
                }

                // The enum fields default to their zero value when not supplied, so the same guard
                // stops that value from replacing the existing type.
                if (this.MyInvocation.BoundParameters.ContainsKey("InvoiceType"))
                {
                    temp.InvoiceType = this.InvoiceType;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("CaptureError"))
                {
                    temp.CaptureError = this.CaptureError;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("PaymentMethod"))
                {
                    temp.PaymentMethod = this.PaymentMethod;
                }

                // Here ExchangeRateId is a plain Guid, so a supplied value can set it but not
                // clear it to null.
                if (this.MyInvocation.BoundParameters.ContainsKey("ExchangeRateId"))
                {
                    temp.ExchangeRateId = this.ExchangeRateId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("TransactionId"))
                {
                    temp.TransactionId = this.TransactionId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("QuoteId"))
                {
                    temp.QuoteId = this.QuoteId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId"))
                {
                    temp.WorkgroupOrganizationId = this.WorkgroupOrganizationId;
                }

                // This links an invoice to a license log entry. It is applied only when named, so
                // other invoices in the batch keep the link they already had.
                if (this.MyInvocation.BoundParameters.ContainsKey("LicenseLogId"))
                {
                    temp.LicenseLogId = this.LicenseLogId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("CouponCode"))
                {
                    temp.CouponCode = this.CouponCode;
                }

                // AccessLevel is copied onto the entity like any other supplied string; no check
                // is made on its content here.
                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    temp.AccessLevel = this.AccessLevel;
                }
            }

            // One request carries the whole array, so all invoices travel to the server in a
            // single call rather than one call per invoice.
            MigrationProxy.WebApi.UpdateRequest request = new MigrationProxy.WebApi.UpdateRequest();
            request.Ticket = this.Ticket;
            request.Entities = this.invoice;
            // The result of ExecuteRequest is cast to UpdateResponse. Any other response type
            // would make the cast throw an InvalidCastException.
            MigrationProxy.WebApi.UpdateResponse response = (MigrationProxy.WebApi.UpdateResponse)this.ExecuteRequest(request);
            // Passing true enumerates the returned array, so each updated invoice reaches the
            // pipeline as its own object instead of one array object.
            this.WriteObject(response.Entities, true);
        }

        /// <summary>
        /// The entities to update.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "The entities to update.")]
        public MigrationProxy.WebApi.Invoice[] invoice;

        /// <summary>
        /// Master license pack ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Master license pack ID.")]
        public Guid MasterLicensePackId;

        /// <summary>
        /// Master invoice ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Master invoice ID.")]
        public Guid MasterInvoiceId;

        /// <summary>
        /// Date of invoice payment.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Date of invoice payment.")]
        public DateTime PayDate;

        /// <summary>
        /// User ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "User ID.")]
        public Guid UserId;

        /// <summary>
        /// Billing address.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Billing address.")]
        public MigrationProxy.WebApi.PostalAddress BillingAddress;

        /// <summary>
        /// Shipping address.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Shipping address.")]
        public MigrationProxy.WebApi.PostalAddress ShippingAddress;

        /// <summary>
        /// Credit card information.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Credit card information.")]
        public MigrationProxy.WebApi.CreditCard CreditCard;

        /// <summary>
        /// InvoiceXml information.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "InvoiceXml information.")]
        public String InvoiceXml;

        /// <summary>
        /// Notes.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Notes.")]
        public String Notes;

        /// <summary>
        /// Tag (used for auto-billing).
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Tag (used for auto-billing).")]
        public String Tag;

        /// <summary>
        /// IP address.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "IP address.")]
        public String IpAddress;

        /// <summary>
        /// Purchase order number.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Purchase order number.")]
        public String PONumber;

        /// <summary>
        /// Invoice items.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Invoice items.")]
        public MigrationProxy.WebApi.InvoiceItem[] Items;

        /// <summary>
        /// Is approved.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is approved.")]
        public Boolean IsApproved;

        /// <summary>
        /// Is charged.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is charged.")]
        public Boolean IsCharged;

        /// <summary>
        /// Is auto-billed.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is auto-billed.")]
        public Boolean IsAutoBilled;

        /// <summary>
        /// Invoice type.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Invoice type.")]
        public MigrationProxy.WebApi.InvoiceType InvoiceType;

        /// <summary>
        /// The capture error.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The capture error.")]
        public MigrationProxy.WebApi.CaptureError CaptureError;

        /// <summary>
        /// Payment method.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Payment method.")]
        public MigrationProxy.WebApi.PaymentMethod PaymentMethod;

        /// <summary>
        /// Exchange rate ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Exchange rate ID.")]
        public Guid ExchangeRateId;

        /// <summary>
        /// Transaction ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Transaction ID.")]
        public String TransactionId;

        /// <summary>
        /// Quote ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Quote ID.")]
        public Guid QuoteId;

        /// <summary>
        /// The Workgroup's organization Identifier.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The Workgroup's organization Identifier.")]
        public Guid WorkgroupOrganizationId;

        /// <summary>
        /// <para>The license log identifier associated with the Oem Invoice.</para>
        /// <para>This field is used to link an Oem Invoice with the associated Oem Consumption.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The license log identifier associated with the Oem Invoice.\n            This field is used to link an Oem Invoice with the associated Oem Consumption.")]
        public Guid LicenseLogId;

        /// <summary>
        /// The coupon code.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The coupon code.")]
        public String CouponCode;

        /// <summary>
        /// True if the entity is built by a query containing only some columns.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.")]
        public String AccessLevel;
    }
}
