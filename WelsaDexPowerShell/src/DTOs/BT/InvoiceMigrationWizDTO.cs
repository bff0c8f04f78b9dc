/*
 * Converts an invoice between the ManagementService proxy type InvoiceMigrationWiz and a flat DTO
 * with the same property names. The constructor reads each property of a proxy object into the DTO
 * and then hands the proxy to AfterCreate. CreateInternalObject goes the other way: it fills a new
 * proxy object from the DTO, passes it to AfterCreateInternalObject, and returns that call's
 * result. Both methods list the same thirty properties, so a value survives a round trip
 * unchanged, but a property added to only one of them is lost on the way.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class InvoiceMigrationWizDTO : EntityDTO {
        public bool IsDeleted { get; set; }

        public DateTime CreateDate { get; set; }

        public DateTime UpdateDate { get; set; }

        public Guid MasterInvoiceId { get; set; }

        public Guid MasterLicensePackId { get; set; }

        public PostalAddress BillingAddress { get; set; }

        public PostalAddress ShippingAddress { get; set; }

        public CreditCard CreditCard { get; set; }

        public string Notes { get; set; }

        public string Tag { get; set; }

        public string IpAddress { get; set; }

        public string PONumber { get; set; }

        /// <summary>
        /// An array is a reference type, so both conversions hand over the same InvoiceItem array
        /// rather than a copy; replacing an element through the DTO also changes it in the proxy
        /// object built from it.
        /// </summary>
        public InvoiceItem[] Items { get; set; }

        public bool IsApproved { get; set; }

        public bool IsCharged { get; set; }

        public bool IsAutoBilled { get; set; }

        public CaptureError CaptureError { get; set; }

        public InvoiceType InvoiceType { get; set; }

        public PaymentMethod PaymentMethod { get; set; }

        public string TransactionId { get; set; }

        /// <summary>
        /// Non-nullable, unlike the nullable ExchangeRateId on LicensePackMigrationWizDTO, so an
        /// unset value here is Guid.Empty rather than null.
        /// </summary>
        public Guid ExchangeRateId { get; set; }

        public Guid QuoteId { get; set; }

        /// <summary>
        /// Non-nullable too, so a new DTO holds DateTime.MinValue here until it is assigned, and
        /// CreateInternalObject copies that value out like any other.
        /// </summary>
        public DateTime PayDate { get; set; }

        public Guid LicenseLogId { get; set; }

        public string CouponCode { get; set; }

        public Guid WorkgroupOrganizationId { get; set; }

        public string InvoiceXml { get; set; }

        public AccessLevel AccessLevel { get; set; }

        /// <summary>
        /// Overrides the EntityDTO identifier; the initializer gives a DTO built with the
        /// parameterless constructor Guid.Empty until Id is set.
        /// </summary>
        public override Guid Id { get; set; } = Guid.Empty;

        public Guid UserId { get; set; } = Guid.Empty;

        /// <summary>
        /// Leaves every property at its default so a caller can fill the DTO by hand before calling
        /// CreateInternalObject.
        /// </summary>
        public InvoiceMigrationWizDTO() {}

        /// <summary>
        /// Copies each property from the proxy object into the matching DTO property, then calls
        /// AfterCreate with the same object.
        /// </summary>
        public InvoiceMigrationWizDTO(InvoiceMigrationWiz invoiceMigrationWiz) {
            // The argument goes to Errors.AssertNotNull before any of its properties is read.
            Errors.AssertNotNull(invoiceMigrationWiz);

            this.Id = invoiceMigrationWiz.Id;
            this.IsDeleted = invoiceMigrationWiz.IsDeleted;
            this.CreateDate = invoiceMigrationWiz.CreateDate;
            this.UpdateDate = invoiceMigrationWiz.UpdateDate;
            this.UserId = invoiceMigrationWiz.UserId;
            this.MasterInvoiceId = invoiceMigrationWiz.MasterInvoiceId;
            this.MasterLicensePackId = invoiceMigrationWiz.MasterLicensePackId;
            this.BillingAddress = invoiceMigrationWiz.BillingAddress;
            this.ShippingAddress = invoiceMigrationWiz.ShippingAddress;
            this.CreditCard = invoiceMigrationWiz.CreditCard;
            this.Notes = invoiceMigrationWiz.Notes;
            this.Tag = invoiceMigrationWiz.Tag;
            this.IpAddress = invoiceMigrationWiz.IpAddress;
            this.PONumber = invoiceMigrationWiz.PONumber;
            this.Items = invoiceMigrationWiz.Items;
            this.IsApproved = invoiceMigrationWiz.IsApproved;
            this.IsCharged = invoiceMigrationWiz.IsCharged;
            this.IsAutoBilled = invoiceMigrationWiz.IsAutoBilled;
            this.CaptureError = invoiceMigrationWiz.CaptureError;
            this.InvoiceType = invoiceMigrationWiz.InvoiceType;
            this.PaymentMethod = invoiceMigrationWiz.PaymentMethod;
            this.TransactionId = invoiceMigrationWiz.TransactionId;
            this.ExchangeRateId = invoiceMigrationWiz.ExchangeRateId;
            this.QuoteId = invoiceMigrationWiz.QuoteId;
            this.PayDate = invoiceMigrationWiz.PayDate;
            this.LicenseLogId = invoiceMigrationWiz.LicenseLogId;
            this.CouponCode = invoiceMigrationWiz.CouponCode;
            this.WorkgroupOrganizationId = invoiceMigrationWiz.WorkgroupOrganizationId;
            this.InvoiceXml = invoiceMigrationWiz.InvoiceXml;
            this.AccessLevel = invoiceMigrationWiz.AccessLevel;
            // Called only after every property is assigned, so AfterCreate sees a fully populated
            // DTO.
            AfterCreate(invoiceMigrationWiz);
        }

        public override object CreateInternalObject() {
            // Each call starts from a fresh InvoiceMigrationWiz; any proxy property not assigned
            // below keeps the value its parameterless constructor gives it.
            var invoiceMigrationWiz = new InvoiceMigrationWiz();
            invoiceMigrationWiz.Id = this.Id;
            invoiceMigrationWiz.IsDeleted = this.IsDeleted;
            invoiceMigrationWiz.CreateDate = this.CreateDate;
            invoiceMigrationWiz.UpdateDate = this.UpdateDate;
            invoiceMigrationWiz.UserId = this.UserId;
            invoiceMigrationWiz.MasterInvoiceId = this.MasterInvoiceId;
            invoiceMigrationWiz.MasterLicensePackId = this.MasterLicensePackId;
            invoiceMigrationWiz.BillingAddress = this.BillingAddress;
            invoiceMigrationWiz.ShippingAddress = this.ShippingAddress;
            invoiceMigrationWiz.CreditCard = this.CreditCard;
            invoiceMigrationWiz.Notes = this.Notes;
            invoiceMigrationWiz.Tag = this.Tag;
            invoiceMigrationWiz.IpAddress = this.IpAddress;
            invoiceMigrationWiz.PONumber = this.PONumber;
            invoiceMigrationWiz.Items = this.Items;
            invoiceMigrationWiz.IsApproved = this.IsApproved;
            invoiceMigrationWiz.IsCharged = this.IsCharged;
            invoiceMigrationWiz.IsAutoBilled = this.IsAutoBilled;
            invoiceMigrationWiz.CaptureError = this.CaptureError;
            invoiceMigrationWiz.InvoiceType = this.InvoiceType;
            invoiceMigrationWiz.PaymentMethod = this.PaymentMethod;
            invoiceMigrationWiz.TransactionId = this.TransactionId;
            invoiceMigrationWiz.ExchangeRateId = this.ExchangeRateId;
            invoiceMigrationWiz.QuoteId = this.QuoteId;
            invoiceMigrationWiz.PayDate = this.PayDate;
            invoiceMigrationWiz.LicenseLogId = this.LicenseLogId;
            invoiceMigrationWiz.CouponCode = this.CouponCode;
            invoiceMigrationWiz.WorkgroupOrganizationId = this.WorkgroupOrganizationId;
            invoiceMigrationWiz.InvoiceXml = this.InvoiceXml;
            invoiceMigrationWiz.AccessLevel = this.AccessLevel;

            // The result is whatever AfterCreateInternalObject returns for the filled object,
            // typed as object, so callers must cast it.
            return AfterCreateInternalObject(invoiceMigrationWiz);
        }
    }
}
