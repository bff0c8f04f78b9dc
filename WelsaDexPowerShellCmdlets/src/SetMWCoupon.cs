/*
 * Updates existing coupons by overlaying only the parameters the caller supplied onto each coupon
 * passed in. It then sends all of them in one UpdateRequest with the inherited Ticket. The coupon
 * field is first replaced by the result of LinqUtils.CloneObject, and the edits are made on that
 * result. The entities returned in the UpdateResponse are written to the pipeline one by one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management.Automation;
using MigrationProxy.WebApi;
namespace WelsaDex.Powershell.Cmdlets
{
	[Cmdlet(VerbsCommon.Set, "MW_Coupon")]
	[Description("Represents an coupon.")]
	public class SetMWCoupon : MWBaseCmdLet
	{
		/// <summary>
		/// The lower-case field name is the parameter name callers use, as in -coupon. The values
		/// to apply come from the optional parameters that follow.
		/// </summary>
		[Parameter(Mandatory = true, HelpMessage = "The entities to update.")]
		public MigrationProxy.WebApi.Coupon[] coupon;
		[Parameter(Mandatory = false, HelpMessage = "Code.")]
		public String Code;
		[Parameter(Mandatory = false, HelpMessage = "Label.")]
		public String Label;
		[Parameter(Mandatory = false, HelpMessage = "Block.")]
		public String Block;
		[Parameter(Mandatory = false, HelpMessage = "Restriction.")]
		public String Restriction;
		/// <summary>
		/// The value-type fields have no initializer, so an omitted one reads as zero, Guid.Empty
		/// or DateTime.MinValue. InternalProcess therefore checks BoundParameters rather than
		/// testing the value.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "User ID.")]
		public Guid UserId;
		[Parameter(Mandatory = false, HelpMessage = "The ID of the license pack redeemed from this coupon.")]
		public Guid RedeemedLicensePackId;
		[Parameter(Mandatory = false, HelpMessage = "Activation user ID.")]
		public Guid ActivationUserId;
		[Parameter(Mandatory = false, HelpMessage = "Quantity.")]
		public Int64 Quantity;
		[Parameter(Mandatory = false, HelpMessage = "Unit price.")]
		public Decimal UnitPrice;
		[Parameter(Mandatory = false, HelpMessage = "Product SKU ID.")]
		public Guid ProductSkuId;
		[Parameter(Mandatory = false, HelpMessage = "Validity in days of the licenses after coupon was redeem.")]
		public Int32 Validity;
		[Parameter(Mandatory = false, HelpMessage = "Expiration date of the coupon itself.")]
		public DateTime ExpireDate;
		[Parameter(Mandatory = false, HelpMessage = "Purchase order number.")]
		public String PONumber;
		[Parameter(Mandatory = false, HelpMessage = "IP address.")]
		public String IpAddress;
		[Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.")]
		public string AccessLevel;

		protected override void InternalProcess()
		{
			// The cast requires CloneObject to return a Coupon array. Both the loop and the
			// request use the field after this reassignment.
			this.coupon = ((MigrationProxy.WebApi.Coupon[])LinqUtils.CloneObject(this.coupon));
			// The same supplied values go to every coupon in the array. For example, -coupon $a,$b
			// -Label x sets both labels to x and leaves their other fields as received.
			foreach (MigrationProxy.WebApi.Coupon entity in this.coupon)
			{
				// BoundParameters holds only the parameters the caller bound, keyed by their
				// declared names, so each string must match its field. Renaming a field without
				// its key stops that update from ever applying. An explicit value equal to a
				// default still applies: -Quantity 0 sets Quantity to 0, while omitting -Quantity
				// keeps each coupon's existing Quantity.
				if (((Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("Code"))
				{
					entity.Code = this.Code;
				}
				if (((Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("Label"))
				{
					entity.Label = this.Label;
				}
				if (((Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("Block"))
				{
					entity.Block = this.Block;
				}
				if (((Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("Restriction"))
				{
					entity.Restriction = this.Restriction;
				}
				if (((Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("UserId"))
				{
					entity.UserId = this.UserId;
				}
				if (((Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("RedeemedLicensePackId"))
				{
					entity.RedeemedLicensePackId = this.RedeemedLicensePackId;
				}
				if (((Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("ActivationUserId"))
				{
					entity.ActivationUserId = this.ActivationUserId;
				}
				if (((Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("Quantity"))
				{
					entity.Quantity = this.Quantity;
				}
				if (((Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("UnitPrice"))
				{
					entity.UnitPrice = this.UnitPrice;
				}
				if (((Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("ProductSkuId"))
				{
					entity.ProductSkuId = this.ProductSkuId;
				}
				if (((Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("Validity"))
				{
					entity.Validity = this.Validity;
				}
				if (((Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("ExpireDate"))
				{
					entity.ExpireDate = this.ExpireDate;
				}
				if (((Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("PONumber"))
				{
					entity.PONumber = this.PONumber;
				}
				if (((Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("IpAddress"))
				{
					entity.IpAddress = this.IpAddress;
				}
				if (((Dictionary<string, object>)this.MyInvocation.BoundParameters).ContainsKey("AccessLevel"))
				{
					entity.AccessLevel = this.AccessLevel;
				}
			}

			// Prepare the request
			MigrationProxy.WebApi.UpdateRequest request = new MigrationProxy.WebApi.UpdateRequest()
			{
				Ticket = this.Ticket,
				Entities = this.coupon
			};

			// Execute the request
			MigrationProxy.WebApi.UpdateResponse response = ((MigrationProxy.WebApi.UpdateResponse)(this.ExecuteRequest(request)));
			// Passing true enumerates the returned entities, so each one is written separately.
			this.WriteObject(response.Entities, true);
		}
	}
}
