/*
 * Maps a subscription between the management service proxy type Subscription and a settable
 * object. The constructor copies twenty-three stored properties and then calls AfterCreate.
 * CreateInternalObject writes the same twenty-three properties into a new Subscription and returns
 * the result of AfterCreateInternalObject. EntityReferenceId and SubscriptionEntityReferenceType
 * hold no data of their own; they read and write ReferenceEntityId and ReferenceEntityType, so
 * neither conversion needs to copy them. Dates, months and prices are carried without any check or
 * calculation.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class SubscriptionDTO : EntityDTO {
        /// <summary>
        /// Guid.Empty until set, so a DTO built by hand has no identity.
        /// </summary>
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        public int Version { get; set; }

        public Guid SystemUserId { get; set; }

        public Guid WorkgroupOrganizationId { get; set; }

        /// <summary>
        /// None of the four date properties is checked against the others here. A
        /// SubscriptionEndDate before SubscriptionStartDate passes through unchanged, and an unset
        /// date is default(DateTime).
        /// </summary>
        public DateTime SubscriptionStartDate { get; set; }

        public DateTime SubscriptionEndDate { get; set; }

        public DateTime BillingStartDate { get; set; }

        public DateTime BillingEndDate { get; set; }

        public Guid ProductSkuId { get; set; }

        /// <summary>
        /// A plain int with no range check. Zero or negative values reach the proxy as given, and
        /// the same holds for BillingFrequencyMonths.
        /// </summary>
        public int AgreementMonths { get; set; }

        /// <summary>
        /// A decimal, copied exactly with no rounding in either direction.
        /// </summary>
        public decimal AgreementPenaltyPrice { get; set; }

        /// <summary>
        /// A DTO built by hand sends 0 here unless a price is set; nothing in this class tells an
        /// unset price apart from an explicit 0.
        /// </summary>
        public decimal OverridePrice { get; set; }

        public SubscriptionProrationType SubscriptionProrationType { get; set; }

        public int BillingFrequencyMonths { get; set; }

        /// <summary>
        /// ReferenceEntityId and ReferenceEntityType are the stored values behind the two alias
        /// properties below, and they are the only ones the conversions touch.
        /// </summary>
        public Guid ReferenceEntityId { get; set; }

        public SubscriptionEntityReferenceType ReferenceEntityType { get; set; }

        public SubscriptionProcessState SubscriptionProcessState { get; set; }

        public ErrorCode ErrorCode { get; set; }

        public SubscriptionRenewalPolicy SubscriptionRenewalPolicy { get; set; }

        // Hidden second names of ReferenceEntityId and ReferenceEntityType (the cmdlets filter them as those).
        public Guid EntityReferenceId { get => ReferenceEntityId; set => ReferenceEntityId = value; }

        /// <summary>
        /// Assigning this overwrites ReferenceEntityType; reading either name always gives the same
        /// value.
        /// </summary>
        public SubscriptionEntityReferenceType SubscriptionEntityReferenceType { get => ReferenceEntityType; set => ReferenceEntityType = value; }

        public AccessLevel AccessLevel { get; set; }

        public SubscriptionDTO() {}

        public SubscriptionDTO(Subscription subscription) {
            // Checks the source before any member is read; a null would otherwise fail on the Id
            // read.
            Errors.AssertNotNull(subscription);

            this.Id = subscription.Id;
            this.IsDeleted = subscription.IsDeleted;
            this.Created = subscription.Created;
            this.Updated = subscription.Updated;
            this.Version = subscription.Version;
            this.SystemUserId = subscription.SystemUserId;
            this.WorkgroupOrganizationId = subscription.WorkgroupOrganizationId;
            this.SubscriptionStartDate = subscription.SubscriptionStartDate;
            this.SubscriptionEndDate = subscription.SubscriptionEndDate;
            this.BillingStartDate = subscription.BillingStartDate;
            this.BillingEndDate = subscription.BillingEndDate;
            this.ProductSkuId = subscription.ProductSkuId;
            this.AgreementMonths = subscription.AgreementMonths;
            this.AgreementPenaltyPrice = subscription.AgreementPenaltyPrice;
            this.OverridePrice = subscription.OverridePrice;
            this.SubscriptionProrationType = subscription.SubscriptionProrationType;
            this.BillingFrequencyMonths = subscription.BillingFrequencyMonths;
            this.ReferenceEntityId = subscription.ReferenceEntityId;
            this.ReferenceEntityType = subscription.ReferenceEntityType;
            this.SubscriptionProcessState = subscription.SubscriptionProcessState;
            this.ErrorCode = subscription.ErrorCode;
            this.SubscriptionRenewalPolicy = subscription.SubscriptionRenewalPolicy;
            this.AccessLevel = subscription.AccessLevel;
            // Runs after all stored properties are copied. The aliases already reflect the copied
            // values at that point.
            AfterCreate(subscription);
        }

        /// <summary>
        /// The aliases are left out because they share storage with ReferenceEntityId and
        /// ReferenceEntityType, which are assigned below.
        /// </summary>
        public override object CreateInternalObject() {
            var subscription = new Subscription();
            subscription.Id = this.Id;
            subscription.IsDeleted = this.IsDeleted;
            subscription.Created = this.Created;
            subscription.Updated = this.Updated;
            subscription.Version = this.Version;
            subscription.SystemUserId = this.SystemUserId;
            subscription.WorkgroupOrganizationId = this.WorkgroupOrganizationId;
            subscription.SubscriptionStartDate = this.SubscriptionStartDate;
            subscription.SubscriptionEndDate = this.SubscriptionEndDate;
            subscription.BillingStartDate = this.BillingStartDate;
            subscription.BillingEndDate = this.BillingEndDate;
            subscription.ProductSkuId = this.ProductSkuId;
            subscription.AgreementMonths = this.AgreementMonths;
            subscription.AgreementPenaltyPrice = this.AgreementPenaltyPrice;
            subscription.OverridePrice = this.OverridePrice;
            subscription.SubscriptionProrationType = this.SubscriptionProrationType;
            subscription.BillingFrequencyMonths = this.BillingFrequencyMonths;
            subscription.ReferenceEntityId = this.ReferenceEntityId;
            subscription.ReferenceEntityType = this.ReferenceEntityType;
            subscription.SubscriptionProcessState = this.SubscriptionProcessState;
            subscription.ErrorCode = this.ErrorCode;
            subscription.SubscriptionRenewalPolicy = this.SubscriptionRenewalPolicy;
            subscription.AccessLevel = this.AccessLevel;

            // Returns whatever the hook gives back, typed as object.
            return AfterCreateInternalObject(subscription);
        }
    }
}
