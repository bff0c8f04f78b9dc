using System;
using System.Linq;
using System.Management.Automation;

using WelsaDex.PowerShell.DTOs.BT;
using WelsaDex.PowerShellCore;

using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// <para type="synopsis"></para>
    /// <para type="description">
    /// A workgroup is managing a list of customers.
    /// A workgroup may be associated with a payment profile. It also has a Plan Type which defines the level of features enabled in MSPC.
    /// Each master system user has access to one workgroup at least. A system user can invite somebody to manage his/her workgroup.
    /// </para>
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "BT_Workgroup")]
    [System.ComponentModel.Description("A workgroup is managing a list of customers.\n            A workgroup may be associated with a payment profile. It also has a Plan Type which defines the level of features enabled in MSPC.\n            Each master system user has access to one workgroup at least. A system user can invite somebody to manage his/her workgroup.")]
    public class AddBTWorkgroup : BTBaseCmdLet
    {
        #region Parameters
        /// <summary>
        /// <para type="description">ID.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public Guid Id;

        /// <summary>
        /// <para type="description">Is deleted.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public bool IsDeleted;

        /// <summary>
        /// <para type="description">Created.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public DateTime Created;

        /// <summary>
        /// <para type="description">Updated.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public DateTime Updated;

        /// <summary>
        /// <para type="description">Version.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public int Version;

        /// <summary>
        /// <para type="description">ID of the master system user who created this workgroup.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID of the master system user who created this workgroup.", DontShow = false)]
        public Guid CreatedBySystemUserId;

        /// <summary>
        /// <para type="description">The workgroup is associated with an organization. That's how we deal with permissions and user roles.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The workgroup is associated with an organization. That's how we deal with permissions and user roles.", DontShow = false)]
        public Guid WorkgroupOrganizationId;

        /// <summary>
        /// <para type="description">The workgroup's friendly name.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The workgroup's friendly name.", DontShow = false)]
        public string Name;

        /// <summary>
        /// <para type="description">The default payment profile.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The default payment profile.", DontShow = false)]
        public Guid DefaultPaymentProfileId;

        /// <summary>
        /// <para type="description">Boolean to state whether the workgroup has ever had an associated payment profile, in order to avoid resetting the currency.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Boolean to state whether the workgroup has ever had an associated payment profile, in order to avoid resetting the currency.", DontShow = false)]
        public bool HasHadPaymentProfile;

        /// <summary>
        /// <para type="description">The exchange rate associated with the workgroup.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The exchange rate associated with the workgroup.", DontShow = false)]
        public Guid ExchangeRateId;

        /// <summary>
        /// <para type="description">Enum to state whether a distributor coupon has been redeemed by the workgroup.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Enum to state whether a distributor coupon has been redeemed by the workgroup.", DontShow = false)]
        public DistributorCouponReedemingStatus CouponReedemingStatus;

        /// <summary>
        /// <para type="description">Boolean to state whether the workgroup would like to opt out of the distributor purchase path.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Boolean to state whether the workgroup would like to opt out of the distributor purchase path.", DontShow = false)]
        public bool HasOptOutDistributorSuggestion;

        /// <summary>
        /// <para type="description">The maximum amount the workgroup is allowed to have unpaid using net terms, in USD.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The maximum amount the workgroup is allowed to have unpaid using net terms, in USD.", DontShow = false)]
        public decimal CreditLimit;

        /// <summary>
        /// <para type="description">Number of days before payment is considered overdue on net terms orders.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Number of days before payment is considered overdue on net terms orders.", DontShow = false)]
        public int NetTermsPaymentDays;

        /// <summary>
        /// <para type="description">The type of plan for the Workgroup.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The type of plan for the Workgroup.", DontShow = false)]
        public WorkgroupPlanType PlanType;

        /// <summary>
        /// <para type="description">The plan of the workgroup will not cost anything up to this date.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The plan of the workgroup will not cost anything up to this date.", DontShow = false)]
        public DateTime SkipChargesUntil;

        /// <summary>
        /// <para type="description">The billing status of a Workgroup.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The billing status of a Workgroup.", DontShow = false)]
        public WorkgroupBillingStatus BillingStatus;

        /// <summary>
        /// <para type="description">The workgroup plan type of a trial.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The workgroup plan type of a trial.", DontShow = false)]
        public WorkgroupPlanType TrialPlanType;

        /// <summary>
        /// <para type="description">End date of a trial.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "End date of a trial.", DontShow = false)]
        public DateTime TrialPlanEndDate;

        /// <summary>
        /// <para type="description">Billing grace period end date. Grace period is the period allowed between LateOnPayment and FailureToPay billing status.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Billing grace period end date. Grace period is the period allowed between LateOnPayment and FailureToPay billing status.", DontShow = false)]
        public DateTime BillingGracePeriodEndDate;

        /// <summary>
        /// <para type="description">The access level of this entity.  This is read-write if the entity can be used during an update,
        /// and is read-only if the entity is not valid to use for an update.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public AccessLevel AccessLevel;
        #endregion

        /// <summary>
        /// Processes process record.
        /// </summary>
        protected override void InternalProcess()
        {
            // Each field is copied only if the caller actually bound that parameter. Unbound
            // value-type fields still hold their defaults (Guid.Empty, false, 0,
            // DateTime.MinValue, the enum's zero value), and copying them would send those as real
            // values. For example, omitting -CreditLimit leaves the DTO's own CreditLimit as it is
            // instead of setting it to 0.
            var workgroupDTO = new WorkgroupDTO();
            // The keys are the parameter names as strings, so renaming a field without changing
            // its key here means that value is silently never copied.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                workgroupDTO.Id = this.Id;
            }

            // An explicitly passed false is still a bound parameter and is copied; only omission
            // leaves the DTO value alone.
            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                workgroupDTO.IsDeleted = this.IsDeleted;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                workgroupDTO.Created = this.Created;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                workgroupDTO.Updated = this.Updated;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                workgroupDTO.Version = this.Version;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("CreatedBySystemUserId"))
            {
                workgroupDTO.CreatedBySystemUserId = this.CreatedBySystemUserId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId"))
            {
                workgroupDTO.WorkgroupOrganizationId = this.WorkgroupOrganizationId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Name"))
            {
                workgroupDTO.Name = this.Name;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("DefaultPaymentProfileId"))
            {
                workgroupDTO.DefaultPaymentProfileId = this.DefaultPaymentProfileId;
            }

            // Passing -HasHadPaymentProfile:$false is copied just like $true, since only presence
            // in BoundParameters is checked.
            if (this.MyInvocation.BoundParameters.ContainsKey("HasHadPaymentProfile"))
            {
                workgroupDTO.HasHadPaymentProfile = this.HasHadPaymentProfile;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("ExchangeRateId"))
            {
                workgroupDTO.ExchangeRateId = this.ExchangeRateId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("CouponReedemingStatus"))
            {
                workgroupDTO.CouponReedemingStatus = this.CouponReedemingStatus;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("HasOptOutDistributorSuggestion"))
            {
                workgroupDTO.HasOptOutDistributorSuggestion = this.HasOptOutDistributorSuggestion;
            }

            // CreditLimit is in USD per its description; a bound 0 is sent as 0, not treated as
            // unset.
            if (this.MyInvocation.BoundParameters.ContainsKey("CreditLimit"))
            {
                workgroupDTO.CreditLimit = this.CreditLimit;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("NetTermsPaymentDays"))
            {
                workgroupDTO.NetTermsPaymentDays = this.NetTermsPaymentDays;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("PlanType"))
            {
                workgroupDTO.PlanType = this.PlanType;
            }

            // Dates are copied as given, with no check against each other or against the current
            // time; a bound DateTime.MinValue is sent as such.
            if (this.MyInvocation.BoundParameters.ContainsKey("SkipChargesUntil"))
            {
                workgroupDTO.SkipChargesUntil = this.SkipChargesUntil;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("BillingStatus"))
            {
                workgroupDTO.BillingStatus = this.BillingStatus;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("TrialPlanType"))
            {
                workgroupDTO.TrialPlanType = this.TrialPlanType;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("TrialPlanEndDate"))
            {
                workgroupDTO.TrialPlanEndDate = this.TrialPlanEndDate;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("BillingGracePeriodEndDate"))
            {
                workgroupDTO.BillingGracePeriodEndDate = this.BillingGracePeriodEndDate;
            }

            // AccessLevel is sent as supplied; whether the server accepts it on create is decided
            // there.
            if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
            {
                workgroupDTO.AccessLevel = this.AccessLevel;
            }

            // Exactly one workgroup entity is sent, which is what makes the Single() call below
            // valid for a well-formed response.
            var request = new CreateRequest();
            request.Ticket = this.Ticket;
            // The DTO is turned into the service's Workgroup type before sending; the cast throws
            // if CreateInternalObject returns a different entity type.
            request.Entities = new Entity[] { (Workgroup)workgroupDTO.CreateInternalObject() };

            // The result is cast to CreateResponse, so a response of any other type throws here
            // instead of going on with a wrong shape.
            var createResponse = (CreateResponse)this.ExecuteRequest(request);

            // Single() throws if the response holds zero or more than one entity. The "as" cast
            // yields null if the single entity is not a Workgroup, and that null is then passed to
            // the DTO constructor.
            var newObject = createResponse.Entities.Single() as Workgroup;
            // The created record is returned as it comes back from the server, so values the
            // server filled in are in the output rather than the values the caller supplied.
            this.WriteObject(new WorkgroupDTO(newObject), true);
        }
    }
}
