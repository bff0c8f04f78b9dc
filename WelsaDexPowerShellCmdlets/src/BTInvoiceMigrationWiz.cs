/*
 * Three PowerShell cmdlets that update, delete and create MigrationWiz billing records by building
 * requests and passing them to the ExecuteRequest method inherited from BTBaseCmdLet, with the
 * inherited Ticket attached to each request. The update and create paths work the same way:
 * parameter values go onto DTOs, each DTO is turned into a service entity through
 * CreateInternalObject, and the entities returned by the service are wrapped back into DTOs and
 * written to the pipeline. A parameter is copied only when the caller actually supplied it, as
 * recorded in MyInvocation.BoundParameters. An omitted parameter therefore never overwrites a
 * value with a type default such as false, Guid.Empty or DateTime.MinValue. The remove cmdlet asks
 * for confirmation unless -Force is present, and it writes nothing to the pipeline.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Automation;
    using System.ComponentModel;
    using WelsaDex.PowerShell.DTOs.BT;
    using WelsaDex.PowerShellCore;
    using ManagementProxy.ManagementService;

    #region InvoiceMigrationWiz
    /// <summary>
    /// Applies the same set of supplied parameter values to every invoice DTO it receives, then
    /// sends all of them in a single UpdateRequest. It writes the service's returned versions of
    /// those invoices to the pipeline.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "BT_InvoiceMigrationWiz")]
    [Description("Represents an invoice in MigrationWiz.")]
    public class SetBTInvoiceMigrationWiz : BTBaseCmdLet
    {
        /// <summary>
        /// Declared in both the Environment and Url parameter sets, so it is mandatory whichever
        /// set the invocation resolves to. It takes whole DTOs from the pipeline, or by property
        /// name.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public InvoiceMigrationWizDTO[] invoicemigrationwiz;

        /// <summary>
        /// A bool parameter defaults to false whether or not it was passed, so InternalProcess
        /// tells "-IsDeleted:$false" apart from an omitted switch only through BoundParameters,
        /// never through this value.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        public bool IsDeleted;

        /// <summary>
        /// If omitted, this stays Guid.Empty, but it is not applied, so the invoice keeps its
        /// current UserId.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "User ID.")]
        public Guid UserId;

        [Parameter(Mandatory = false, HelpMessage = "Master invoice ID.")]
        public Guid MasterInvoiceId;

        [Parameter(Mandatory = false, HelpMessage = "Master license pack ID (license pack -> coupon -> license pack).")]
        public Guid MasterLicensePackId;

        [Parameter(Mandatory = false, HelpMessage = "Billing address.")]
        public PostalAddress BillingAddress;

        [Parameter(Mandatory = false, HelpMessage = "Shipping Address.")]
        public PostalAddress ShippingAddress;

        [Parameter(Mandatory = false, HelpMessage = "Credit Card.")]
        public CreditCard CreditCard;

        [Parameter(Mandatory = false, HelpMessage = "Notes.")]
        public string Notes;

        [Parameter(Mandatory = false, HelpMessage = "Tag.")]
        public string Tag;

        [Parameter(Mandatory = false, HelpMessage = "Ip address.")]
        public string IpAddress;

        [Parameter(Mandatory = false, HelpMessage = "PO number.")]
        public string PONumber;

        /// <summary>
        /// This is an array, so the same array instance is assigned to every DTO in the batch.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Invoice items.")]
        public InvoiceItem[] Items;

        [Parameter(Mandatory = false, HelpMessage = "Is approved.")]
        public bool IsApproved;

        [Parameter(Mandatory = false, HelpMessage = "Is charged.")]
        public bool IsCharged;

        [Parameter(Mandatory = false, HelpMessage = "Is auto billed.")]
        public bool IsAutoBilled;

        [Parameter(Mandatory = false, HelpMessage = "Capture error.")]
        public CaptureError CaptureError;

        [Parameter(Mandatory = false, HelpMessage = "Invoice type.")]
        public InvoiceType InvoiceType;

        [Parameter(Mandatory = false, HelpMessage = "Payment method.")]
        public PaymentMethod PaymentMethod;

        [Parameter(Mandatory = false, HelpMessage = "Transaction ID.")]
        public string TransactionId;

        [Parameter(Mandatory = false, HelpMessage = "Exchange rate ID.")]
        public Guid ExchangeRateId;

        [Parameter(Mandatory = false, HelpMessage = "Quote ID.")]
        public Guid QuoteId;

        /// <summary>
        /// An unbound DateTime stays at DateTime.MinValue; the BoundParameters check keeps that
        /// value off the invoice.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Pay date.")]
        public DateTime PayDate;

        [Parameter(Mandatory = false, HelpMessage = "License log ID.")]
        public Guid LicenseLogId;

        [Parameter(Mandatory = false, HelpMessage = "Coupon code.")]
        public string CouponCode;

        [Parameter(Mandatory = false, HelpMessage = "The organization identifier of the workgroup.")]
        public Guid WorkgroupOrganizationId;

        [Parameter(Mandatory = false, HelpMessage = "InvoiceXml")]
        public string InvoiceXml;

        /// <summary>
        /// Copied like any other field when supplied; nothing in this cmdlet checks the current
        /// access level before sending the update.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage =
            "The access level of this entity.  This is read-write if the entity can be used during an update,\n" +
            "            and is read-only if the entity is not valid to use for an update.")]
        public AccessLevel AccessLevel;

        protected override void InternalProcess()
        {
            // The field is replaced by the result of LinqUtils.CloneObject before the loop writes
            // to its elements, so the setters below act on whatever objects that call returns.
            this.invoicemigrationwiz = LinqUtils.CloneObject(this.invoicemigrationwiz);

            // Collects the converted entities so the whole batch goes out as one request instead
            // of one request per invoice.
            var list = new List<InvoiceMigrationWiz>();

            // Each element gets exactly the same overrides. An element that is null throws at
            // CreateInternalObject even when no override is bound.
            foreach (var o in this.invoicemigrationwiz)
            {
                // BoundParameters is keyed by the parameter name as a string, which here is the
                // field name. Renaming a field without updating its string silently disables that
                // override. For example, "-IsApproved:$false" adds the key and sets false, while
                // leaving -IsApproved out keeps the DTO's existing value.
                if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                {
                    o.IsDeleted = this.IsDeleted;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("UserId"))
                {
                    o.UserId = this.UserId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("MasterInvoiceId"))
                {
                    o.MasterInvoiceId = this.MasterInvoiceId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("MasterLicensePackId"))
                {
                    o.MasterLicensePackId = this.MasterLicensePackId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("BillingAddress"))
                {
                    o.BillingAddress = this.BillingAddress;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("ShippingAddress"))
                {
                    o.ShippingAddress = this.ShippingAddress;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("CreditCard"))
                {
                    o.CreditCard = this.CreditCard;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Notes"))
                {
                    o.Notes = this.Notes;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Tag"))
                {
                    o.Tag = this.Tag;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("IpAddress"))
                {
                    o.IpAddress = this.IpAddress;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("PONumber"))
                {
                    o.PONumber = this.PONumber;
                }
                // When Items is supplied it replaces the whole item list on every DTO in the
                // batch; items are not merged.
                if (this.MyInvocation.BoundParameters.ContainsKey("Items"))
                {
                    o.Items = this.Items;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("IsApproved"))
                {
                    o.IsApproved = this.IsApproved;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("IsCharged"))
                {
                    o.IsCharged = this.IsCharged;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("IsAutoBilled"))
                {
                    o.IsAutoBilled = this.IsAutoBilled;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("CaptureError"))
                {
                    o.CaptureError = this.CaptureError;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("InvoiceType"))
                {
                    o.InvoiceType = this.InvoiceType;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("PaymentMethod"))
                {
                    o.PaymentMethod = this.PaymentMethod;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("TransactionId"))
                {
                    o.TransactionId = this.TransactionId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("ExchangeRateId"))
                {
                    o.ExchangeRateId = this.ExchangeRateId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("QuoteId"))
                {
                    o.QuoteId = this.QuoteId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("PayDate"))
                {
                    o.PayDate = this.PayDate;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("LicenseLogId"))
                {
                    o.LicenseLogId = this.LicenseLogId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("CouponCode"))
                {
                    o.CouponCode = this.CouponCode;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId"))
                {
                    o.WorkgroupOrganizationId = this.WorkgroupOrganizationId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("InvoiceXml"))
                {
                    o.InvoiceXml = this.InvoiceXml;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    o.AccessLevel = this.AccessLevel;
                }
                
                // The explicit cast throws InvalidCastException if CreateInternalObject returns an
                // entity of any other type, and that aborts the batch before any request is sent.
                list.Add((InvoiceMigrationWiz)o.CreateInternalObject());
            }

            // All invoices share one request and one ticket, so the call succeeds or fails as a
            // unit from this cmdlet's point of view.
            var request = new UpdateRequest
            {
                Ticket = this.Ticket,
                Entities = list.ToArray()
            };

            // The explicit cast throws if ExecuteRequest returns a response of any other type.
            var response = (UpdateResponse)this.ExecuteRequest(request);

            var newList = new List<InvoiceMigrationWizDTO>();
            // The typed foreach variable casts each returned entity to InvoiceMigrationWiz and
            // throws InvalidCastException on any other entity type.
            foreach (InvoiceMigrationWiz e in response.Entities)
            {
                newList.Add(new InvoiceMigrationWizDTO(e));
            }

            // With enumerateCollection set to true, each DTO becomes its own pipeline record. An
            // empty response writes nothing.
            this.WriteObject(newList.ToArray(), true);
        }
    }


    /// <summary>
    /// Deletes MigrationWiz invoices by Id in one DeleteRequest, after an interactive Yes/No prompt
    /// unless -Force is present.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BT_InvoiceMigrationWiz")]
    [Description("Represents an invoice in MigrationWiz.")]
    public class RemoveBTInvoiceMigrationWiz : BTBaseCmdLet
    {
        /// <summary>
        /// Accepts pipeline input by property name, so objects that expose an Id property can be
        /// piped in directly.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public Guid[] Id;

        /// <summary>
        /// The initializer relies on the implicit bool-to-SwitchParameter conversion.
        /// InternalProcess reads only IsPresent.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
        public SwitchParameter Force = false;

        protected override void InternalProcess()
        {
            // The prompt appears once per InternalProcess call and covers every Id in that call,
            // not one prompt per entity.
            if (!this.Force.IsPresent)
            {
                var yesChoice = new System.Management.Automation.Host.ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                var noChoice = new System.Management.Automation.Host.ChoiceDescription("&No", "This means the object(s) won't be deleted");

                var evaluateChoices = new System.Collections.ObjectModel.Collection<System.Management.Automation.Host.ChoiceDescription> { yesChoice, noChoice };

                // The default choice is index 1 ("No"), so accepting the default cancels. Only
                // index 0 ("Yes") lets the delete continue.
                var evaluateResponse = this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the InvoiceMigrationWiz object?", evaluateChoices, 1);

                if (evaluateResponse != 0)
                {
                    // A declined prompt returns before any request is built, so nothing is deleted
                    // and nothing is written.
                    return;
                }
            }

            var entityTargets = new List<EntityTarget>();

            // Ids are not de-duplicated, so an Id supplied twice produces two targets in the
            // request.
            foreach (var i in this.Id)
            {
                var entityTarget = new EntityTarget();
                entityTarget.Id = i;
                // typeof(...).Name is the class name without its namespace, so renaming the
                // InvoiceMigrationWiz type changes the entity name sent to the service.
                entityTarget.EntityName = typeof(InvoiceMigrationWiz).Name;

                entityTargets.Add(entityTarget);
            }

            var request = new DeleteRequest()
            {
                Ticket = this.Ticket,
                EntityTargets = entityTargets.ToArray()
            };

            // The response is discarded. Success shows only as the absence of an exception, and
            // nothing reaches the pipeline.
            this.ExecuteRequest(request);
        }
    }

    #endregion

    #region LicensePackMigrationWiz
    /// <summary>
    /// Creates one MigrationWiz license pack from the supplied parameters and writes the created
    /// entity, as returned by the service, to the pipeline.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "BT_LicensePackMigrationWiz")]
    [Description("Represents a license pack in MigrationWiz.")]
    public class AddBTLicensePackMigrationWiz : BTBaseCmdLet
    {
        /// <summary>
        /// Optional and applied only when bound. When it is omitted, the DTO keeps whatever Id its
        /// parameterless constructor gives it.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public Guid Id;

        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        public bool IsDeleted;

        [Parameter(Mandatory = false, HelpMessage = "Create date.")]
        public DateTime CreateDate;

        [Parameter(Mandatory = false, HelpMessage = "Update date.")]
        public DateTime UpdateDate;

        /// <summary>
        /// UserId and AccountId are the only mandatory parameters. No parameter sets are declared,
        /// so every parameter belongs to all sets.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "User ID.")]
        public Guid UserId;

        [Parameter(Mandatory = true, HelpMessage = "Account ID.")]
        public Guid AccountId;

        [Parameter(Mandatory = false, HelpMessage = "Invoice ID.")]
        public Guid InvoiceId;

        [Parameter(Mandatory = false, HelpMessage = "Master license pack ID (license pack -> coupon -> license pack).")]
        public Guid MasterLicensePackId;

        [Parameter(Mandatory = false, HelpMessage = "License key.")]
        public Guid LicenseKey;

        [Parameter(Mandatory = false, HelpMessage = "Portal ID.")]
        public Guid PortalId;

        [Parameter(Mandatory = false, HelpMessage = "Affiliate user ID.")]
        public Guid AffiliateUserId;

        [Parameter(Mandatory = false, HelpMessage = "Affiliate account ID.")]
        public Guid AffiliateAccountId;

        [Parameter(Mandatory = false, HelpMessage = "Affiliate grant date.")]
        public DateTime AffiliateGrantDate;

        [Parameter(Mandatory = false, HelpMessage = "Expire date.")]
        public DateTime ExpireDate;

        [Parameter(Mandatory = false, HelpMessage = "License type.")]
        public LicenseType LicenseType;

        [Parameter(Mandatory = false, HelpMessage = "Product SKU ID.")]
        public Guid ProductSkuId;

        /// <summary>
        /// Each Int64 counter defaults to 0 when omitted, and is copied only when bound. Any value,
        /// including a negative one, is passed through unchanged by this cmdlet.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Purchased.")]
        public Int64 Purchased;

        [Parameter(Mandatory = false, HelpMessage = "Refunded.")]
        public Int64 Refunded;

        [Parameter(Mandatory = false, HelpMessage = "Granted.")]
        public Int64 Granted;

        [Parameter(Mandatory = false, HelpMessage = "Revoked.")]
        public Int64 Revoked;

        [Parameter(Mandatory = false, HelpMessage = "Used.")]
        public Int64 Used;

        [Parameter(Mandatory = false, HelpMessage = "Accelerated.")]
        public Int64 Accelerated;

        [Parameter(Mandatory = false, HelpMessage = "Upgraded.")]
        public Boolean Upgraded;

        [Parameter(Mandatory = false, HelpMessage = "Restriction.")]
        public String Restriction;

        [Parameter(Mandatory = false, HelpMessage = "Notification.")]
        public String Notification;

        [Parameter(Mandatory = false, HelpMessage = "Notes.")]
        public String Notes;

        /// <summary>
        /// Nullable, so a caller can explicitly bind $null. That adds the BoundParameters key and
        /// assigns null to the DTO.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The special price at which coupons drawn from this license pack should be charged, if any.")]
        public Nullable<decimal> UnitPrice;

        /// <summary>
        /// Copied independently of UnitPrice. The code does not require one to be set when the
        /// other is.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The ID of the exchange rate, if UnitPrice is set.")]
        public Nullable<Guid> ExchangeRateId;

        [Parameter(Mandatory = false, HelpMessage = "The organization identifier of the workgroup.")]
        public Guid WorkgroupOrganizationId;

        [Parameter(Mandatory = false, HelpMessage = "Quote id.")]
        public Guid QuoteId;

        [Parameter(Mandatory = false, HelpMessage =
            "The access level of this entity.  This is read-write if the entity can be used during an update,\n" +
            "            and is read-only if the entity is not valid to use for an update.")]
        public AccessLevel AccessLevel;

        protected override void InternalProcess()
        {
            // A fresh DTO means every unbound field keeps the value set by the DTO's parameterless
            // constructor, not the cmdlet field's type default.
            var entity = new LicensePackMigrationWizDTO();

            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // The casts convert each value to its own type and change nothing; the
                // BoundParameters test alone decides what is copied.
                entity.Id = (System.Guid)this.Id;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                entity.IsDeleted = (System.Boolean)this.IsDeleted;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("CreateDate"))
            {
                entity.CreateDate = (System.DateTime)this.CreateDate;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
            {
                entity.UpdateDate = (System.DateTime)this.UpdateDate;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("UserId"))
            {
                entity.UserId = (System.Guid)this.UserId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AccountId"))
            {
                entity.AccountId = (System.Guid)this.AccountId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("InvoiceId"))
            {
                entity.InvoiceId = (Guid)this.InvoiceId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("MasterLicensePackId"))
            {
                entity.MasterLicensePackId = (System.Guid)this.MasterLicensePackId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("LicenseKey"))
            {
                entity.LicenseKey = (Guid)this.LicenseKey;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("PortalId"))
            {
                entity.PortalId = (System.Guid)this.PortalId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AffiliateUserId"))
            {
                entity.AffiliateUserId = (System.Guid)this.AffiliateUserId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AffiliateAccountId"))
            {
                entity.AffiliateAccountId = (System.Guid)this.AffiliateAccountId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AffiliateGrantDate"))
            {
                entity.AffiliateGrantDate = (System.DateTime)this.AffiliateGrantDate;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("ExpireDate"))
            {
                entity.ExpireDate = (System.DateTime)this.ExpireDate;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("LicenseType"))
            {
                entity.LicenseType = (LicenseType)this.LicenseType;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("ProductSkuId"))
            {
                entity.ProductSkuId = (System.Guid)this.ProductSkuId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Purchased"))
            {
                entity.Purchased = (Int64)this.Purchased;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Refunded"))
            {
                entity.Refunded = (Int64)this.Refunded;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Granted"))
            {
                entity.Granted = (Int64)this.Granted;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Revoked"))
            {
                entity.Revoked = (Int64)this.Revoked;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Used"))
            {
                entity.Used = (Int64)this.Used;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Accelerated"))
            {
                entity.Accelerated = (Int64)this.Accelerated;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Upgraded"))
            {
                entity.Upgraded = (Boolean)this.Upgraded;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Restriction"))
            {
                entity.Restriction = (String)this.Restriction;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Notification"))
            {
                entity.Notification = (String)this.Notification;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Notes"))
            {
                entity.Notes = (String)this.Notes;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("UnitPrice"))
            {
                // Assigned without a cast because the field and the DTO property both hold a
                // nullable value.
                entity.UnitPrice = this.UnitPrice;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("ExchangeRateId"))
            {
                entity.ExchangeRateId = this.ExchangeRateId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId"))
            {
                entity.WorkgroupOrganizationId = (System.Guid)this.WorkgroupOrganizationId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("QuoteId"))
            {
                entity.QuoteId = (Guid)this.QuoteId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
            {
                entity.AccessLevel = (AccessLevel)this.AccessLevel;
            }

            // The request carries exactly one entity. The cast throws InvalidCastException if
            // CreateInternalObject returns another entity type.
            var request = new CreateRequest()
            {
                Ticket = this.Ticket,
                Entities = new Entity[] { (LicensePackMigrationWiz)entity.CreateInternalObject() }
            };

            // The explicit cast throws if the returned response is not a CreateResponse.
            var response = (CreateResponse)this.ExecuteRequest(request);

            // Single() throws InvalidOperationException unless the response holds exactly one
            // entity. The "as" cast yields null if that entity is of another type, and that null
            // is then passed to the DTO constructor.
            var createObject = response.Entities.Single() as LicensePackMigrationWiz;

            // Writes the single created DTO with enumerateCollection set to true.
            this.WriteObject((object)new LicensePackMigrationWizDTO(createObject), true);
        }
    }

    #endregion
}
