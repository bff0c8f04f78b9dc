/*
 * Builds a payment profile from whichever cmdlet parameters the caller actually supplied, sends it
 * to the management service as a single-entity create request, and writes the returned profile
 * back to the pipeline. Every parameter is optional. The overridden InternalProcess copies each
 * one into a fresh PaymentProfileDTO only when PowerShell reports it as bound, converts the DTO to
 * the service entity, and attaches the Ticket inherited from BTBaseCmdLet. The response must carry
 * exactly one entity, which is wrapped back into a DTO for output.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represent a command to invoke.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "BT_PaymentProfile")]
    [Description("A payment profile describes a payment method associated with its shipping address.")]
    public class AddBTPaymentProfile : BTBaseCmdLet
    {
        #region Parameters

        /// <summary>
        /// Every field below is public and optional so PowerShell can bind it. Value types such as
        /// this Guid still hold their default when omitted, which is why InternalProcess checks
        /// BoundParameters rather than testing the value itself.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public System.Guid Id;

        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public System.Boolean IsDeleted;

        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public System.DateTime Created;

        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public System.DateTime Updated;

        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public System.Int32 Version;

        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        public System.Guid SystemUserId;

        [Parameter(Mandatory = false, HelpMessage = @"The organization identifier associated with the workgroup.
            A workgroup is associated with n payment profiles but only one is the default.", DontShow = false)]
        public System.Guid WorkgroupOrganizationId;

        [Parameter(Mandatory = false, HelpMessage = "The type of the payment method (Credit card, Wire, Paypal...).", DontShow = false)]
        public PaymentMethod PaymentMethodType;

        [Parameter(Mandatory = false, HelpMessage = "Whether the shipping address has been validated by USPS.", DontShow = false)]
        public System.Boolean IsShippingAddressValid;

        [Parameter(Mandatory = false, HelpMessage = @"The payment method will be saved here with the fields we can keep and the information returned by the third party service.
            For instance we can't keep the credit card number but we can keep the last four digits.", DontShow = false)]
        public PaymentMethodBase PaymentMethod;

        [Parameter(Mandatory = false, HelpMessage = "The billing address. This field will be used for currency calculation.", DontShow = false)]
        public PostalAddress BillingPostalAddress;

        [Parameter(Mandatory = false, HelpMessage = "The shipping address. This field will be used for tax calculation.", DontShow = false)]
        public PostalAddress ShippingPostalAddress;

        [Parameter(Mandatory = false, HelpMessage = @"The access level of this entity.  This is read-write if the entity can be used during an update,
            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public AccessLevel AccessLevel;

        #endregion


		protected override void InternalProcess()
		{
			// The DTO starts with its own defaults, and only parameters the caller named overwrite
			// them, so every omitted property keeps the DTO's default value.
			var paymentprofile = new PaymentProfileDTO();
			
            // BoundParameters lists only parameters the caller actually passed, so an explicit
            // -IsDeleted:$false or -Version 0 is still copied while an omitted one is not. For
            // example, passing only -Version 3 sets Version and leaves the other twelve properties
            // untouched.
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(Id)))
            {
                paymentprofile.Id = Id;
            }
			
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(IsDeleted)))
            {
                paymentprofile.IsDeleted = IsDeleted;
            }
			
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(Created)))
            {
                paymentprofile.Created = Created;
            }
			
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(Updated)))
            {
                paymentprofile.Updated = Updated;
            }
			
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(Version)))
            {
                paymentprofile.Version = Version;
            }
			
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(SystemUserId)))
            {
                paymentprofile.SystemUserId = SystemUserId;
            }
			
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(WorkgroupOrganizationId)))
            {
                paymentprofile.WorkgroupOrganizationId = WorkgroupOrganizationId;
            }
			
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(PaymentMethodType)))
            {
                paymentprofile.PaymentMethodType = PaymentMethodType;
            }
			
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(IsShippingAddressValid)))
            {
                paymentprofile.IsShippingAddressValid = IsShippingAddressValid;
            }
			
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(PaymentMethod)))
            {
                paymentprofile.PaymentMethod = PaymentMethod;
            }
			
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(BillingPostalAddress)))
            {
                paymentprofile.BillingPostalAddress = BillingPostalAddress;
            }
			
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(ShippingPostalAddress)))
            {
                paymentprofile.ShippingPostalAddress = ShippingPostalAddress;
            }
			
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(AccessLevel)))
            {
                paymentprofile.AccessLevel = AccessLevel;
            }
			
			CreateRequest request = new CreateRequest();
            // CreateInternalObject converts the DTO to the service-side entity. The cast to
            // PaymentProfile throws InvalidCastException if that yields any other entity type.
            request.Entities = new Entity[] { (PaymentProfile)paymentprofile.CreateInternalObject() };
			request.Ticket = this.Ticket;

			CreateResponse response = (CreateResponse)this.ExecuteRequest(request);
			// Single throws InvalidOperationException when the response holds zero or more than
			// one entity. The as cast yields null instead of throwing if the entity is not a
			// PaymentProfile.
			PaymentProfile responseObject = response.Entities.Single() as PaymentProfile;            
			// The entity returned by the service is written, not the DTO that was built above, so
			// the output shows what the service sent back. The true argument asks PowerShell to
			// enumerate the object if it is a collection.
			this.WriteObject(new PaymentProfileDTO(responseObject), true);
		}
	}
}
