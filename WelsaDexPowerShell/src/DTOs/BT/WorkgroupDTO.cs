/*
 * Converts between the management service's Workgroup and this DTO, carrying its identity,
 * payment, plan and billing fields. The constructor copies each property and then calls
 * AfterCreate. CreateInternalObject builds a new Workgroup from the DTO and returns it through
 * AfterCreateInternalObject. The twenty-two properties match one for one in both directions, so a
 * new property needs adding in three places.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class WorkgroupDTO : EntityDTO {
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        public int Version { get; set; }

        public Guid CreatedBySystemUserId { get; set; }

        public Guid WorkgroupOrganizationId { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// DefaultPaymentProfileId and ExchangeRateId are plain Guids, so Guid.Empty, not null, is
        /// what an unset id looks like on either side.
        /// </summary>
        public Guid DefaultPaymentProfileId { get; set; }

        public bool HasHadPaymentProfile { get; set; }

        public Guid ExchangeRateId { get; set; }

        public DistributorCouponReedemingStatus CouponReedemingStatus { get; set; }

        public bool HasOptOutDistributorSuggestion { get; set; }

        /// <summary>
        /// CreditLimit is decimal, so it is copied exactly, with no binary floating-point rounding.
        /// It is 0 on a DTO made with the parameterless constructor.
        /// </summary>
        public decimal CreditLimit { get; set; }

        public int NetTermsPaymentDays { get; set; }

        public WorkgroupPlanType PlanType { get; set; }

        /// <summary>
        /// SkipChargesUntil, TrialPlanEndDate and BillingGracePeriodEndDate are non-nullable, so a
        /// missing date cannot be null. After the parameterless constructor they are
        /// DateTime.MinValue and are sent out as that.
        /// </summary>
        public DateTime SkipChargesUntil { get; set; }

        public WorkgroupBillingStatus BillingStatus { get; set; }

        /// <summary>
        /// TrialPlanType uses the same enum as PlanType but is copied separately; nothing here
        /// relates the two.
        /// </summary>
        public WorkgroupPlanType TrialPlanType { get; set; }

        public DateTime TrialPlanEndDate { get; set; }

        public DateTime BillingGracePeriodEndDate { get; set; }

        public AccessLevel AccessLevel { get; set; }

        public WorkgroupDTO() {}

        public WorkgroupDTO(Workgroup workgroup) {
            // Checked before the copies below read from workgroup.
            Errors.AssertNotNull(workgroup);

            this.Id = workgroup.Id;
            this.IsDeleted = workgroup.IsDeleted;
            this.Created = workgroup.Created;
            this.Updated = workgroup.Updated;
            this.Version = workgroup.Version;
            this.CreatedBySystemUserId = workgroup.CreatedBySystemUserId;
            this.WorkgroupOrganizationId = workgroup.WorkgroupOrganizationId;
            this.Name = workgroup.Name;
            this.DefaultPaymentProfileId = workgroup.DefaultPaymentProfileId;
            this.HasHadPaymentProfile = workgroup.HasHadPaymentProfile;
            this.ExchangeRateId = workgroup.ExchangeRateId;
            this.CouponReedemingStatus = workgroup.CouponReedemingStatus;
            this.HasOptOutDistributorSuggestion = workgroup.HasOptOutDistributorSuggestion;
            this.CreditLimit = workgroup.CreditLimit;
            this.NetTermsPaymentDays = workgroup.NetTermsPaymentDays;
            this.PlanType = workgroup.PlanType;
            this.SkipChargesUntil = workgroup.SkipChargesUntil;
            this.BillingStatus = workgroup.BillingStatus;
            this.TrialPlanType = workgroup.TrialPlanType;
            this.TrialPlanEndDate = workgroup.TrialPlanEndDate;
            this.BillingGracePeriodEndDate = workgroup.BillingGracePeriodEndDate;
            this.AccessLevel = workgroup.AccessLevel;
            // Called after all properties are assigned, so the hook works on the complete DTO.
            AfterCreate(workgroup);
        }

        /// <summary>
        /// Each call creates a new Workgroup and writes every DTO property into it, billing fields
        /// included.
        /// </summary>
        public override object CreateInternalObject() {
            var workgroup = new Workgroup();
            workgroup.Id = this.Id;
            workgroup.IsDeleted = this.IsDeleted;
            workgroup.Created = this.Created;
            workgroup.Updated = this.Updated;
            workgroup.Version = this.Version;
            workgroup.CreatedBySystemUserId = this.CreatedBySystemUserId;
            workgroup.WorkgroupOrganizationId = this.WorkgroupOrganizationId;
            workgroup.Name = this.Name;
            workgroup.DefaultPaymentProfileId = this.DefaultPaymentProfileId;
            workgroup.HasHadPaymentProfile = this.HasHadPaymentProfile;
            workgroup.ExchangeRateId = this.ExchangeRateId;
            workgroup.CouponReedemingStatus = this.CouponReedemingStatus;
            workgroup.HasOptOutDistributorSuggestion = this.HasOptOutDistributorSuggestion;
            workgroup.CreditLimit = this.CreditLimit;
            workgroup.NetTermsPaymentDays = this.NetTermsPaymentDays;
            workgroup.PlanType = this.PlanType;
            workgroup.SkipChargesUntil = this.SkipChargesUntil;
            workgroup.BillingStatus = this.BillingStatus;
            workgroup.TrialPlanType = this.TrialPlanType;
            workgroup.TrialPlanEndDate = this.TrialPlanEndDate;
            workgroup.BillingGracePeriodEndDate = this.BillingGracePeriodEndDate;
            workgroup.AccessLevel = this.AccessLevel;

            // The caller receives the hook's result as object, not necessarily the local
            // workgroup.
            return AfterCreateInternalObject(workgroup);
        }
    }
}
