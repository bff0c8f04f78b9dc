using MigrationProxy.WebApi;
using System;
using System.ComponentModel;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{

    /// <summary>
    /// The API/SOAP wrapper for a license pack.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "MW_LicensePack")]
    [Description("The API/SOAP wrapper for a license pack.")]
    public class AddMWLicensePack : MWBaseCmdLet
    {
        /// <summary>
        /// Builds one license pack from the parameters and creates it in a single request. Every
        /// field is copied whether or not it was bound, unlike the Set cmdlet, so unbound fields
        /// are sent with their defaults: Guid.Empty, DateTime.MinValue, 0, false or null.
        /// </summary>
        protected override void InternalProcess()
        {
            LicensePack newObject = new MigrationProxy.WebApi.LicensePack();
            // Id defaults to Guid.Empty when not given, so the request then carries an empty ID.
            newObject.Id = this.Id;
            // If no dates are given, CreateDate, UpdateDate, AffiliateGrantDate and ExpireDate are
            // sent as DateTime.MinValue, not as the current time.
            newObject.CreateDate = this.CreateDate;
            newObject.UpdateDate = this.UpdateDate;
            // UserId and AccountId are mandatory parameters, so PowerShell prompts for them before
            // this method runs. Their Guid.Empty initializers only matter if the cmdlet is used
            // outside parameter binding.
            newObject.UserId = this.UserId;
            newObject.AccountId = this.AccountId;
            newObject.InvoiceId = this.InvoiceId;
            newObject.QuoteId = this.QuoteId;
            newObject.MasterLicensePackId = this.MasterLicensePackId;
            newObject.LicenseKey = this.LicenseKey;
            newObject.PortalId = this.PortalId;
            newObject.AffiliateUserId = this.AffiliateUserId;
            newObject.AffiliateAccountId = this.AffiliateAccountId;
            newObject.AffiliateGrantDate = this.AffiliateGrantDate;
            newObject.ExpireDate = this.ExpireDate;
            newObject.LicenseType = this.LicenseType;
            newObject.ProductSkuId = this.ProductSkuId;
            // The counters are Int64 and copied unchanged, with no check that Used or Revoked stay
            // within Purchased plus Granted. Any such rule is left to the service.
            newObject.Purchased = this.Purchased;
            newObject.Refunded = this.Refunded;
            newObject.Granted = this.Granted;
            newObject.Revoked = this.Revoked;
            newObject.Used = this.Used;
            newObject.Accelerated = this.Accelerated;
            newObject.Upgraded = this.Upgraded;
            newObject.Restriction = this.Restriction;
            newObject.Notification = this.Notification;
            newObject.Notes = this.Notes;
            newObject.WorkgroupOrganizationId = this.WorkgroupOrganizationId;
            // UnitPrice and ExchangeRateId are nullable, so leaving them out sends null instead of
            // zero or Guid.Empty. This keeps "no special price" distinct from a price of 0.
            newObject.UnitPrice = this.UnitPrice;
            newObject.ExchangeRateId = this.ExchangeRateId;
            newObject.AccessLevel = this.AccessLevel;

            MigrationProxy.WebApi.CreateRequest request = new MigrationProxy.WebApi.CreateRequest();
            request.Ticket = this.Ticket;
            // The entity array always holds exactly one item, so the response normally has one
            // created pack.
            request.Entities = new MigrationProxy.WebApi.Entity[] { newObject };
            // The cast assumes a CreateResponse is returned for a CreateRequest. Any other type
            // throws InvalidCastException here.
            MigrationProxy.WebApi.CreateResponse response = (MigrationProxy.WebApi.CreateResponse)this.ExecuteRequest(request);
            this.WriteObject(response.Entities, true);
        }

        /// <summary>
        /// ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public Guid Id = Guid.Empty;

        /// <summary>
        /// Create date.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Create date.")]
        public DateTime CreateDate;

        /// <summary>
        /// Update date.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Update date.")]
        public DateTime UpdateDate;

        /// <summary>
        /// User ID.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "User ID.")]
        public Guid UserId = Guid.Empty;

        /// <summary>
        /// Account ID.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "Account ID.")]
        public Guid AccountId = Guid.Empty;

        /// <summary>
        /// Invoice ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Invoice ID.")]
        public Guid InvoiceId;

        /// <summary>
        /// Quote ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Quote ID.")]
        public Guid QuoteId;

        /// <summary>
        /// Master license pack ID (license pack -> coupon -> license pack).
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Master license pack ID (license pack -> coupon -> license pack).")]
        public Guid MasterLicensePackId;

        /// <summary>
        /// License key.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "License key.")]
        public Guid LicenseKey;

        /// <summary>
        /// Portal ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Portal ID.")]
        public Guid PortalId;

        /// <summary>
        /// Affiliate user ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Affiliate user ID.")]
        public Guid AffiliateUserId;

        /// <summary>
        /// Affiliate account ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Affiliate account ID.")]
        public Guid AffiliateAccountId;

        /// <summary>
        /// Affiliate grant date.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Affiliate grant date.")]
        public DateTime AffiliateGrantDate;

        /// <summary>
        /// Expire date.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Expire date.")]
        public DateTime ExpireDate;

        /// <summary>
        /// License type.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "License type.")]
        public MigrationProxy.WebApi.LicenseType LicenseType;

        /// <summary>
        /// Product SKU ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Product SKU ID.")]
        public Guid ProductSkuId;

        /// <summary>
        /// Purchased.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Purchased.")]
        public Int64 Purchased;

        /// <summary>
        /// Refunded.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Refunded.")]
        public Int64 Refunded;

        /// <summary>
        /// Granted.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Granted.")]
        public Int64 Granted;

        /// <summary>
        /// Revoked.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Revoked.")]
        public Int64 Revoked;

        /// <summary>
        /// Used.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Used.")]
        public Int64 Used;

        /// <summary>
        /// Accelerated.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Accelerated.")]
        public Int64 Accelerated;

        /// <summary>
        /// Upgraded.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Upgraded.")]
        public Boolean Upgraded;

        /// <summary>
        /// Restriction.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Restriction.")]
        public String Restriction;

        /// <summary>
        /// Notification.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Notification.")]
        public String Notification;

        /// <summary>
        /// Notes.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Notes.")]
        public String Notes;

        /// <summary>
        /// The organization identifier of the workgroup.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The organization identifier of the workgroup.")]
        public Guid WorkgroupOrganizationId;

        /// <summary>
        /// The special price at which coupons drawn from this license pack should be charged, if any.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The special price at which coupons drawn from this license pack should be charged, if any.")]
        public decimal? UnitPrice;

        /// <summary>
        /// The ID of the exchange rate, if UnitPrice is set.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The ID of the exchange rate, if UnitPrice is set.")]
        public Guid? ExchangeRateId;

        /// <summary>
        /// True if the entity is built by a query containing only some columns.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.")]
        public String AccessLevel;
    }
}
