/*
 * Defines Set-MW_LicensePack, which applies the same field changes to every license pack passed in
 * and sends them back in one update request. InternalProcess first replaces the licensepack array
 * with the result of LinqUtils.CloneObject. It then assigns, on each entity, only the fields whose
 * parameters the caller actually bound, leaving every other field as it arrived. The edited array
 * is sent with the inherited Ticket through ExecuteRequest, and the returned entities are written
 * to the pipeline one by one. No parameter here changes which license pack an entity refers to.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    using System;
    using System.Management.Automation;

    [Cmdlet(VerbsCommon.Set, "MW_LicensePack")]
    [System.ComponentModel.Description("The API/SOAP wrapper for a license pack.")]
    public class SetMWLicensePack : MWBaseCmdLet
    {
        /// <summary>
        /// Each element is a complete LicensePack. Only the optional parameters below that were
        /// bound overwrite its fields; everything else in it is sent back as given.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "The entities to update.", DontShow = false)]
        public MigrationProxy.WebApi.LicensePack[] licensepack;

        /// <summary>
        /// Most optional fields are non-nullable value types, so their value alone cannot show
        /// whether the caller passed them; the BoundParameters check in InternalProcess decides
        /// whether a field changes.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "User ID.")]
        public System.Guid UserId;

        [Parameter(Mandatory = false, HelpMessage = "Account ID.")]
        public System.Guid AccountId;

        [Parameter(Mandatory = false, HelpMessage = "Invoice ID.")]
        public System.Guid InvoiceId;

        [Parameter(Mandatory = false, HelpMessage = "Quote ID.")]
        public System.Guid QuoteId;

        [Parameter(Mandatory = false, HelpMessage = "Master license pack ID (license pack -> coupon -> license pack).")]
        public System.Guid MasterLicensePackId;

        [Parameter(Mandatory = false, HelpMessage = "License key.")]
        public System.Guid LicenseKey;

        [Parameter(Mandatory = false, HelpMessage = "Portal ID.")]
        public System.Guid PortalId;

        [Parameter(Mandatory = false, HelpMessage = "Affiliate user ID.")]
        public System.Guid AffiliateUserId;

        [Parameter(Mandatory = false, HelpMessage = "Affiliate account ID.")]
        public System.Guid AffiliateAccountId;

        [Parameter(Mandatory = false, HelpMessage = "Affiliate grant date.")]
        public System.DateTime AffiliateGrantDate;

        [Parameter(Mandatory = false, HelpMessage = "Expire date.")]
        public System.DateTime ExpireDate;

        [Parameter(Mandatory = false, HelpMessage = "License type.")]
        public MigrationProxy.WebApi.LicenseType LicenseType;

        [Parameter(Mandatory = false, HelpMessage = "Product SKU ID.")]
        public System.Guid ProductSkuId;

        /// <summary>
        /// The counters default to 0. Because of the bound check, -Purchased 0 sets Purchased to
        /// zero on every entity, while omitting -Purchased keeps each entity's current count.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Purchased.")]
        public long Purchased;

        [Parameter(Mandatory = false, HelpMessage = "Refunded.")]
        public long Refunded;

        [Parameter(Mandatory = false, HelpMessage = "Granted.")]
        public long Granted;

        [Parameter(Mandatory = false, HelpMessage = "Revoked.")]
        public long Revoked;

        [Parameter(Mandatory = false, HelpMessage = "Used.")]
        public long Used;

        [Parameter(Mandatory = false, HelpMessage = "Accelerated.")]
        public long Accelerated;

        /// <summary>
        /// Upgraded is a plain bool rather than a SwitchParameter, so it takes an explicit value
        /// such as -Upgraded $false.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Upgraded.")]
        public bool Upgraded;

        [Parameter(Mandatory = false, HelpMessage = "Restriction.")]
        public string Restriction;

        [Parameter(Mandatory = false, HelpMessage = "Notification.")]
        public string Notification;

        [Parameter(Mandatory = false, HelpMessage = "Notes.")]
        public string Notes;

        [Parameter(Mandatory = false, HelpMessage = "The organization identifier of the workgroup.")]
        public System.Guid WorkgroupOrganizationId;

        /// <summary>
        /// UnitPrice and ExchangeRateId are nullable, unlike the other numeric and Guid fields
        /// here.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The special price at which coupons drawn from this license pack should be charged, if any.")]
        public decimal? UnitPrice;

        [Parameter(Mandatory = false, HelpMessage = "The ID of the exchange rate, if UnitPrice is set.")]
        public System.Guid? ExchangeRateId;

        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.")]
        public string AccessLevel;

        protected override void InternalProcess()
        {
            // protect against the pipeline bug: always clone the parameter
            this.licensepack = LinqUtils.CloneObject(this.licensepack);

            // set the only the properties to modify
            foreach (MigrationProxy.WebApi.LicensePack t in this.licensepack)
            {
                // Keys are the parameter names as strings. Renaming a field without changing its
                // key here means that parameter is silently never applied.
                if (this.MyInvocation.BoundParameters.ContainsKey("UserId"))
                {
                    t.UserId = this.UserId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("AccountId"))
                {
                    t.AccountId = this.AccountId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("InvoiceId"))
                {
                    t.InvoiceId = this.InvoiceId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("QuoteId"))
                {
                    t.QuoteId = this.QuoteId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("MasterLicensePackId"))
                {
                    t.MasterLicensePackId = this.MasterLicensePackId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("LicenseKey"))
                {
                    t.LicenseKey = this.LicenseKey;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("PortalId"))
                {
                    t.PortalId = this.PortalId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("AffiliateUserId"))
                {
                    t.AffiliateUserId = this.AffiliateUserId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("AffiliateAccountId"))
                {
                    t.AffiliateAccountId = this.AffiliateAccountId;
                }

                // Dates follow the same rule: an omitted date leaves the entity's date untouched
                // instead of writing DateTime.MinValue.
                if (this.MyInvocation.BoundParameters.ContainsKey("AffiliateGrantDate"))
                {
                    t.AffiliateGrantDate = this.AffiliateGrantDate;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ExpireDate"))
                {
                    t.ExpireDate = this.ExpireDate;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("LicenseType"))
                {
                    t.LicenseType = this.LicenseType;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ProductSkuId"))
                {
                    t.ProductSkuId = this.ProductSkuId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Purchased"))
                {
                    t.Purchased = this.Purchased;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Refunded"))
                {
                    t.Refunded = this.Refunded;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Granted"))
                {
                    t.Granted = this.Granted;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Revoked"))
                {
                    t.Revoked = this.Revoked;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Used"))
                {
                    t.Used = this.Used;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Accelerated"))
                {
                    t.Accelerated = this.Accelerated;
                }

                // For example, with -Notes "x" -Upgraded $true bound, only this branch and the
                // Notes branch run, and all other properties keep their incoming values.
                if (this.MyInvocation.BoundParameters.ContainsKey("Upgraded"))
                {
                    t.Upgraded = this.Upgraded;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Restriction"))
                {
                    t.Restriction = this.Restriction;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Notification"))
                {
                    t.Notification = this.Notification;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Notes"))
                {
                    t.Notes = this.Notes;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId"))
                {
                    t.WorkgroupOrganizationId = this.WorkgroupOrganizationId;
                }

                // Whatever value was bound is copied as is, including null when the parameter was
                // bound with no value.
                if (this.MyInvocation.BoundParameters.ContainsKey("UnitPrice"))
                {
                    t.UnitPrice = this.UnitPrice;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ExchangeRateId"))
                {
                    t.ExchangeRateId = this.ExchangeRateId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    t.AccessLevel = this.AccessLevel;
                }
            }

            // create a new update web request
            MigrationProxy.WebApi.UpdateRequest UpdateRequest = new MigrationProxy.WebApi.UpdateRequest();
            // The whole array goes into one request, so all entities are updated through a single
            // ExecuteRequest call.
            UpdateRequest.Ticket = this.Ticket;

            // licensepack here is the cloned array carrying the edits made in the loop.
            UpdateRequest.Entities = licensepack;
            // The result is cast to UpdateResponse; a response of another type throws
            // InvalidCastException.
            MigrationProxy.WebApi.UpdateResponse UpdateResponse = (MigrationProxy.WebApi.UpdateResponse)this.ExecuteRequest(UpdateRequest);

            // Passing true enumerates Entities, so each updated license pack is a separate
            // pipeline object.
            WriteObject(UpdateResponse.Entities, true);
        }
    }
}
