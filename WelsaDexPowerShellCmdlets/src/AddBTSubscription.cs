/*
 * Builds one subscription from the command-line parameters and asks the management service to
 * create it. InternalProcess copies into a SubscriptionDTO only the parameters the caller actually
 * bound, converts the DTO to a Subscription entity, and sends it in a CreateRequest carrying the
 * base cmdlet's Ticket. It then writes the entity returned in the CreateResponse to the pipeline,
 * wrapped in a new SubscriptionDTO. Every parameter field starts at its type's default, so the
 * bound-parameter checks, not the field values, decide what reaches the DTO.
 */
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;
using System;
using System.Linq;
using System.Management.Automation;
using System.ComponentModel;
using WelsaDex.PowerShellCore;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Exposed to PowerShell as Add-BT_Subscription; the cmdlet's own work is in InternalProcess,
    /// an override of BTBaseCmdLet.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "BT_Subscription")]
    [Description("Subscription entity class for storing a single subscription.\n            Used for reoccurring billing.")]
    public class AddBTSubscription : BTBaseCmdLet
    {
        #region Cmdlet Parameters

        /// <summary>
        /// A field default such as Guid.Empty here is never copied on its own: an omitted -Id
        /// leaves the DTO's Id as the DTO sets it, while an explicit -Id with an empty GUID is
        /// copied.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public Guid Id = default(Guid);

        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public bool IsDeleted = default(bool);

        /// <summary>
        /// Created, Updated and Version can be set by the caller; each reaches the DTO only when
        /// passed, e.g. -Version 0 is copied but omitting -Version is not.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Gets or sets the create date.", DontShow = false)]
        public DateTime Created = default(DateTime);

        [Parameter(Mandatory = false, HelpMessage = "The update date.", DontShow = false)]
        public DateTime Updated = default(DateTime);

        [Parameter(Mandatory = false, HelpMessage = "The version.", DontShow = false)]
        public int Version = default(int);

        [Parameter(Mandatory = false, HelpMessage = "System user ID of the original creator.", DontShow = false)]
        public Guid SystemUserId = default(Guid);

        [Parameter(Mandatory = false, HelpMessage = "The organization ID associated with the subscription.", DontShow = false)]
        public Guid WorkgroupOrganizationId = default(Guid);

        /// <summary>
        /// No ordering between start and end dates is checked here; a start date after the end date
        /// is sent as given.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The date when the subscription will start and all the benefits apply.", DontShow = false)]
        public DateTime SubscriptionStartDate = default(DateTime);

        [Parameter(Mandatory = false, HelpMessage = "The date when the subscription will end and all the benefits stop.", DontShow = false)]
        public DateTime SubscriptionEndDate = default(DateTime);

        [Parameter(Mandatory = false, HelpMessage = "The date when the charge will start.", DontShow = false)]
        public DateTime BillingStartDate = default(DateTime);

        [Parameter(Mandatory = false, HelpMessage = "The date when the charge will end.", DontShow = false)]
        public DateTime BillingEndDate = default(DateTime);

        /// <summary>
        /// The only mandatory parameter, so PowerShell binding fails or prompts before
        /// InternalProcess runs if -ProductSkuId is missing.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "The product sku ID.", DontShow = false)]
        public Guid ProductSkuId = default(Guid);

        [Parameter(Mandatory = false, HelpMessage = "The number of months a customer agreed to continue their subscription.", DontShow = false)]
        public int AgreementMonths = default(int);

        [Parameter(Mandatory = false, HelpMessage = "The price of the penalty for canceling a subscription before the agreement months.", DontShow = false)]
        public decimal AgreementPenaltyPrice = default(decimal);

        [Parameter(Mandatory = false, HelpMessage = "The override price.", DontShow = false)]
        public decimal OverridePrice = default(decimal);

        [Parameter(Mandatory = false, HelpMessage = "The value indicating whether we prorate the first/last billing cycle.", DontShow = false)]
        public SubscriptionProrationType SubscriptionProrationType = default(SubscriptionProrationType);

        /// <summary>
        /// The number is passed through unchecked, so a value outside 1, 3 and 12, such as 5, still
        /// goes into the DTO.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The billing frequency months.\n            Monthly = 1, Quarterly = 3, Annual = 12", DontShow = false)]
        public int BillingFrequencyMonths = default(int);

        [Parameter(Mandatory = false, HelpMessage = "The process state.", DontShow = false)]
        public SubscriptionProcessState SubscriptionProcessState = default(SubscriptionProcessState);

        [Parameter(Mandatory = false, HelpMessage = "The error code.", DontShow = false)]
        public ErrorCode ErrorCode = default(ErrorCode);

        [Parameter(Mandatory = false, HelpMessage = "The subscription renewal policy.", DontShow = false)]
        public SubscriptionRenewalPolicy SubscriptionRenewalPolicy = default(SubscriptionRenewalPolicy);

        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public AccessLevel AccessLevel = default(AccessLevel);

        [Parameter(Mandatory = false, HelpMessage = "Reference entity id.", DontShow = false)]
        public Guid ReferenceEntityId = default(Guid);

        /// <summary>
        /// DontShow hides it from tab completion, but it can still be bound by name and is copied
        /// to the DTO's own EntityReferenceId, separate from ReferenceEntityId.
        /// </summary>
        [HideCmdletHelpDoc(true)]
        [Parameter(Mandatory = false, HelpMessage = "Entity reference id.", DontShow = true)]
        public Guid EntityReferenceId = default(Guid);

        [Parameter(Mandatory = false, HelpMessage = "Reference entity type.", DontShow = false)]
        public SubscriptionEntityReferenceType ReferenceEntityType = default(SubscriptionEntityReferenceType);

        /// <summary>
        /// Hidden like EntityReferenceId; a second name of ReferenceEntityType, copied after it, so
        /// it wins when both are bound.
        /// </summary>
        [HideCmdletHelpDoc(true)]
        [Parameter(Mandatory = false, HelpMessage = "Subscription enttiy reference type.", DontShow = true)]
        public SubscriptionEntityReferenceType SubscriptionEntityReferenceType = default(SubscriptionEntityReferenceType);

        #endregion Cmdlet Parameters

        #region Cmdlet Overrides

        protected override void InternalProcess()
        {
            // A fresh DTO on each call, so values from one invocation never carry into the next.
            var subscriptionDTO = new SubscriptionDTO();

            // Each ContainsKey test uses the parameter's name as a string; renaming a field
            // without updating its string silently stops that value from being copied.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                subscriptionDTO.Id = this.Id;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                subscriptionDTO.IsDeleted = this.IsDeleted;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                subscriptionDTO.Created = this.Created;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                subscriptionDTO.Updated = this.Updated;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                subscriptionDTO.Version = this.Version;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
            {
                subscriptionDTO.SystemUserId = this.SystemUserId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId"))
            {
                subscriptionDTO.WorkgroupOrganizationId = this.WorkgroupOrganizationId;
            }
            
            if (this.MyInvocation.BoundParameters.ContainsKey("SubscriptionStartDate"))
            {
                subscriptionDTO.SubscriptionStartDate = this.SubscriptionStartDate;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SubscriptionEndDate"))
            {
                subscriptionDTO.SubscriptionEndDate = this.SubscriptionEndDate;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("BillingStartDate"))
            {
                subscriptionDTO.BillingStartDate = this.BillingStartDate;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("BillingEndDate"))
            {
                subscriptionDTO.BillingEndDate = this.BillingEndDate;
            }

            // Always true after binding, because ProductSkuId is mandatory.
            if (this.MyInvocation.BoundParameters.ContainsKey("ProductSkuId"))
            {
                subscriptionDTO.ProductSkuId = this.ProductSkuId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AgreementMonths"))
            {
                subscriptionDTO.AgreementMonths = this.AgreementMonths;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AgreementPenaltyPrice"))
            {
                subscriptionDTO.AgreementPenaltyPrice = this.AgreementPenaltyPrice;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("OverridePrice"))
            {
                subscriptionDTO.OverridePrice = this.OverridePrice;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SubscriptionProrationType"))
            {
                subscriptionDTO.SubscriptionProrationType = this.SubscriptionProrationType;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("BillingFrequencyMonths"))
            {
                subscriptionDTO.BillingFrequencyMonths = this.BillingFrequencyMonths;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SubscriptionProcessState"))
            {
                subscriptionDTO.SubscriptionProcessState = this.SubscriptionProcessState;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("ErrorCode"))
            {
                subscriptionDTO.ErrorCode = this.ErrorCode;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SubscriptionRenewalPolicy"))
            {
                subscriptionDTO.SubscriptionRenewalPolicy = this.SubscriptionRenewalPolicy;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
            {
                subscriptionDTO.AccessLevel = this.AccessLevel;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("ReferenceEntityId"))
            {
                subscriptionDTO.ReferenceEntityId = this.ReferenceEntityId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("EntityReferenceId"))
            {
                subscriptionDTO.EntityReferenceId = this.EntityReferenceId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("ReferenceEntityType"))
            {
                subscriptionDTO.ReferenceEntityType = this.ReferenceEntityType;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SubscriptionEntityReferenceType"))
            {
                subscriptionDTO.SubscriptionEntityReferenceType = this.SubscriptionEntityReferenceType;
            }

            // The request carries exactly one entity; the result of CreateInternalObject is cast
            // to Subscription, so any other type throws InvalidCastException here.
            CreateRequest createRequest = new CreateRequest
            {
                Ticket = this.Ticket,
                Entities = new Entity[] { (Subscription)subscriptionDTO.CreateInternalObject() }
            };

            // The response cast throws if ExecuteRequest returns anything but a CreateResponse,
            // and Single throws unless Entities holds exactly one element, matching the one entity
            // sent; the as-cast yields null rather than throwing when that element is not a
            // Subscription.
            var created = ((CreateResponse)this.ExecuteRequest(createRequest)).Entities.Single() as Subscription;
            // Outputs the entity the service returned, not the DTO built above, so any values the
            // service filled in appear in the output; enumerateCollection true splits the object
            // only if it is a collection.
            this.WriteObject(new SubscriptionDTO(created), true);
        }

        #endregion Cmdlet Overrides
    }
}
