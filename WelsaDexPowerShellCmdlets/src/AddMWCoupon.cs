using System;
using System.ComponentModel;
using System.Management.Automation;

using MigrationProxy.WebApi;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Cmdlet that builds one coupon from its parameters and creates it on the service under the
    /// caller's ticket, writing back the created entities.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "MW_Coupon"), Description("Represents an coupon.")]
    public class AddMWCoupon : MWBaseCmdLet
    {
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
        /// Code.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Code.")]
        public string Code;
        /// <summary>
        /// Label.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Label.")]
        public string Label;
        /// <summary>
        /// Block.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Block.")]
        public string Block;
        /// <summary>
        /// Restriction.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Restriction.")]
        public string Restriction;
        /// <summary>
        /// License pack ID (from which the coupon was drawn).
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "License pack ID (from which the coupon was drawn).")]
        public Guid LicensePackId;
        /// <summary>
        /// The ID of the license pack redeemed from this coupon.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The ID of the license pack redeemed from this coupon.")]
        public Guid RedeemedLicensePackId;
        /// <summary>
        /// Activation user ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Activation user ID.")]
        public Guid ActivationUserId;
        /// <summary>
        /// Quantity.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Quantity.")]
        public long Quantity;
        /// <summary>
        /// Unit price.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Unit price.")]
        public decimal UnitPrice;
        /// <summary>
        /// Product SKU ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Product SKU ID.")]
        public Guid ProductSkuId;
        /// <summary>
        /// Validity in days of the licenses after coupon was redeem.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Validity in days of the licenses after coupon was redeem.")]
        public int Validity;
        /// <summary>
        /// Expiration date of the coupon itself.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Expiration date of the coupon itself.")]
        public DateTime ExpireDate;
        /// <summary>
        /// Purchase order number.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Purchase order number.")]
        public string PONumber;
        /// <summary>
        /// IP address.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "IP address.")]
        public string IpAddress;
        /// <summary>
        /// True if the entity is built by a query containing only some columns.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.")]
        public string AccessLevel;

        /// <summary>
        /// Every parameter is optional, so unset ones reach the service at their type defaults:
        /// Guid.Empty for IDs, DateTime.MinValue for dates, zero for Quantity, UnitPrice and
        /// Validity, and null for strings. The command itself checks none of them.
        /// </summary>
        protected override void InternalProcess()
        {
            // UserId is never a parameter; it always comes from the caller's ticket, so a coupon
            // is recorded under whoever runs the command.
            var entity = new Coupon
            {
                Id = this.Id,
                CreateDate = this.CreateDate,
                UpdateDate = this.UpdateDate,
                Code = this.Code,
                Label = this.Label,
                Block = this.Block,
                Restriction = this.Restriction,
                UserId = this.Ticket.UserId,
                LicensePackId = this.LicensePackId,
                RedeemedLicensePackId = this.RedeemedLicensePackId,
                ActivationUserId = this.ActivationUserId,
                Quantity = this.Quantity,
                UnitPrice = this.UnitPrice,
                ProductSkuId = this.ProductSkuId,
                Validity = this.Validity,
                ExpireDate = this.ExpireDate,
                PONumber = this.PONumber,
                IpAddress = this.IpAddress,
                AccessLevel = this.AccessLevel,
            };

            // The request carries exactly one entity, so one invocation creates at most one
            // coupon.
            var request = new CreateRequest
            {
                Ticket = this.Ticket,
                Entities = new Entity[] { entity }
            };

            // The cast assumes the service answers a CreateRequest with a CreateResponse; any
            // other response type throws InvalidCastException here rather than writing partial
            // output.
            var response = (CreateResponse)ExecuteRequest(request, null);

            // Passing true enumerates the array, so each created coupon reaches the pipeline as
            // its own object instead of one array object.
            this.WriteObject(response.Entities, true);
        }
    }
}
