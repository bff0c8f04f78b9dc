/*
 * Carries a payment profile between the management service proxy type and a settable object. The
 * constructor copies thirteen properties from a PaymentProfile and then calls AfterCreate.
 * CreateInternalObject writes the same thirteen properties into a new PaymentProfile and returns
 * the result of AfterCreateInternalObject. Nested values such as PaymentMethod and the two postal
 * addresses are assigned as the proxy types they already are, with no conversion of their own.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class PaymentProfileDTO : EntityDTO {
        /// <summary>
        /// Defaults to Guid.Empty, so a DTO filled by hand has no identity until Id is set.
        /// </summary>
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        public int Version { get; set; }

        public Guid SystemUserId { get; set; }

        public Guid WorkgroupOrganizationId { get; set; }

        /// <summary>
        /// PaymentMethodType and PaymentMethod are copied separately. Nothing here checks that the
        /// enum agrees with the kind of object held in PaymentMethod, so changing one leaves the
        /// other as it was.
        /// </summary>
        public PaymentMethod PaymentMethodType { get; set; }

        /// <summary>
        /// Copied as a plain flag. It is not worked out from ShippingPostalAddress here, so editing
        /// the address does not update it.
        /// </summary>
        public bool IsShippingAddressValid { get; set; }

        public PaymentMethodBase PaymentMethod { get; set; }

        public PostalAddress BillingPostalAddress { get; set; }

        public PostalAddress ShippingPostalAddress { get; set; }

        public AccessLevel AccessLevel { get; set; }

        public PaymentProfileDTO() {}

        public PaymentProfileDTO(PaymentProfile paymentProfile) {
            // Validates the source before any of its members are read; a null would otherwise fail
            // on the Id read.
            Errors.AssertNotNull(paymentProfile);

            this.Id = paymentProfile.Id;
            this.IsDeleted = paymentProfile.IsDeleted;
            this.Created = paymentProfile.Created;
            this.Updated = paymentProfile.Updated;
            this.Version = paymentProfile.Version;
            this.SystemUserId = paymentProfile.SystemUserId;
            this.WorkgroupOrganizationId = paymentProfile.WorkgroupOrganizationId;
            this.PaymentMethodType = paymentProfile.PaymentMethodType;
            this.IsShippingAddressValid = paymentProfile.IsShippingAddressValid;
            this.PaymentMethod = paymentProfile.PaymentMethod;
            this.BillingPostalAddress = paymentProfile.BillingPostalAddress;
            this.ShippingPostalAddress = paymentProfile.ShippingPostalAddress;
            this.AccessLevel = paymentProfile.AccessLevel;
            // The hook is called last, after all thirteen copies, so it can rely on every property
            // being set.
            AfterCreate(paymentProfile);
        }

        /// <summary>
        /// The assignments mirror the constructor one for one; a property added to one list and not
        /// the other would be lost on a round trip.
        /// </summary>
        public override object CreateInternalObject() {
            var paymentProfile = new PaymentProfile();
            paymentProfile.Id = this.Id;
            paymentProfile.IsDeleted = this.IsDeleted;
            paymentProfile.Created = this.Created;
            paymentProfile.Updated = this.Updated;
            paymentProfile.Version = this.Version;
            paymentProfile.SystemUserId = this.SystemUserId;
            paymentProfile.WorkgroupOrganizationId = this.WorkgroupOrganizationId;
            paymentProfile.PaymentMethodType = this.PaymentMethodType;
            paymentProfile.IsShippingAddressValid = this.IsShippingAddressValid;
            paymentProfile.PaymentMethod = this.PaymentMethod;
            paymentProfile.BillingPostalAddress = this.BillingPostalAddress;
            paymentProfile.ShippingPostalAddress = this.ShippingPostalAddress;
            paymentProfile.AccessLevel = this.AccessLevel;

            // Returns the hook's result as object, which is not necessarily the instance built
            // above.
            return AfterCreateInternalObject(paymentProfile);
        }
    }
}
