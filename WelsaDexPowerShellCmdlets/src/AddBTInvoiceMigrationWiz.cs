/*
 * Builds one MigrationWiz invoice from the PowerShell parameters the caller actually supplied and
 * sends it to the management service as a create request. Each supplied parameter is copied onto a
 * fresh invoice DTO; omitted ones leave the DTO's own defaults in place. The DTO is converted to
 * the service entity and wrapped in a create request carrying the session ticket from the base
 * cmdlet. The single entity the service returns is wrapped back into a DTO and written to the
 * pipeline. UserId is the only mandatory parameter; Id and IsDeleted hide base-class members
 * through the new modifier.
 */
using System;
using System.Linq;
using System.Management.Automation;
using System.ComponentModel;
using WelsaDex.PowerShellCore;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
	/// <summary>
	/// <para type="synopsis">
	/// Represents an invoice in MigrationWiz.
	/// </para>
	/// <para type="description">
	/// The Add-BTInvoiceMigrationWiz cmdlet
	/// </para>
	/// </summary>
	/// <example> <para>Example 1</para>
	/// <code> Add-BTInvoiceMigrationWiz</code></example>
	///
	[Cmdlet(VerbsCommon.Add, "BT_InvoiceMigrationWiz")]
	[Description("Represents an invoice in MigrationWiz.")]
	public class AddBTInvoiceMigrationWiz : BTBaseCmdLet
	{
		/// <summary><para type="description">ID.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "ID.")]
		public new Guid Id;

		/// <summary><para type="description">Is deleted.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
		public new Boolean IsDeleted;

		/// <summary><para type="description">Create date.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "Create date.")]
		public DateTime CreateDate;

		/// <summary><para type="description">Update date.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "Update date.")]
		public DateTime UpdateDate;

		/// <summary><para type="description">User ID.</para></summary>
		[Parameter(Mandatory = true, HelpMessage = "User ID.")]
		public Guid UserId;

		/// <summary><para type="description">Master invoice ID.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "Master invoice ID.")]
		public Guid MasterInvoiceId;

		/// <summary><para type="description">Master license pack ID (license pack -> coupon -> license pack).</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "Master license pack ID (license pack -> coupon -> license pack).")]
		public Guid MasterLicensePackId;

		/// <summary><para type="description">Billing address.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "Billing address.")]
		public PostalAddress BillingAddress;

		/// <summary><para type="description">Shipping Address.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "Shipping Address.")]
		public PostalAddress ShippingAddress;

		/// <summary><para type="description">Credit Card.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "Credit Card.")]
		public CreditCard CreditCard;

		/// <summary><para type="description">Notes.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "Notes.")]
		public String Notes;

		/// <summary><para type="description">Tag.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "Tag.")]
		public String Tag;

		/// <summary><para type="description">Ip address.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "Ip address.")]
		public String IpAddress;

		/// <summary><para type="description">PO number.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "PO number.")]
		public String PONumber;

		/// <summary><para type="description">Invoice items.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "Invoice items.")]
		public InvoiceItem[] Items;

		/// <summary><para type="description">Is approved.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "Is approved.")]
		public Boolean IsApproved;

		/// <summary><para type="description">Is charged.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "Is charged.")]
		public Boolean IsCharged;

		/// <summary><para type="description">Is auto billed.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "Is auto billed.")]
		public Boolean IsAutoBilled;

		/// <summary><para type="description">Capture error.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "Capture error.")]
		public CaptureError CaptureError;

		/// <summary><para type="description">Invoice type.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "Invoice type.")]
		public InvoiceType InvoiceType;

		/// <summary><para type="description">Payment method.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "Payment method.")]
		public PaymentMethod PaymentMethod;

		/// <summary><para type="description">Transaction ID.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "Transaction ID.")]
		public String TransactionId;

		/// <summary><para type="description">Exchange rate ID.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "Exchange rate ID.")]
		public Guid ExchangeRateId;

		/// <summary><para type="description">Quote ID.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "Quote ID.")]
		public Guid QuoteId;

		/// <summary><para type="description">Pay date.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "Pay date.")]
		public DateTime PayDate;

		/// <summary><para type="description">License log ID.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "License log ID.")]
		public Guid LicenseLogId;

		/// <summary><para type="description">Coupon code.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "Coupon code.")]
		public String CouponCode;

		/// <summary><para type="description">The organization identifier of the workgroup.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "The organization identifier of the workgroup.")]
		public Guid WorkgroupOrganizationId;

		/// <summary><para type="description">InvoiceXml</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "InvoiceXml")]
		public String InvoiceXml;

		/// <summary><para type="description">The access level of this entity.  This is read-write if the entity can be used during an update,
		/// and is read-only if the entity is not valid to use for an update.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.")]
		public AccessLevel AccessLevel;

		/// <summary>
		/// Runs in three steps that depend on each other: copy bound parameters onto the DTO,
		/// convert the DTO to the service entity, then send the request. The result is read with
		/// Single(), so the call throws unless the create response holds exactly one entity. The
		/// response DTO, not the local input DTO, is what reaches the pipeline, so callers see
		/// values as the service stored them.
		/// </summary>
		protected override void InternalProcess()
		{
   
			// Create object and populate with parameter values
			InvoiceMigrationWizDTO newInvoiceMigrationWizDTO = new InvoiceMigrationWizDTO();

			// BoundParameters contains only the parameters the caller named or bound from the
			// pipeline. Testing membership here, rather than comparing field values with their
			// defaults, is what separates an omitted value from one explicitly set to a default.
			// Each key string must match its field name, so renaming a field without changing its
			// key makes that parameter silently stop reaching the DTO.
			var setParameters = (MyInvocation.BoundParameters);

        	// With the presence test, an explicit -Id of Guid.Empty is still copied, while
        	// omitting -Id leaves whatever Id the new DTO starts with.
        	if (setParameters.ContainsKey("Id"))
        	{
        		newInvoiceMigrationWizDTO.Id = Id;
        	}

        	// Both -IsDeleted:$false and omission leave the field false, but only the first is
        	// copied, so the DTO's own value is kept when the switch is absent.
        	if (setParameters.ContainsKey("IsDeleted"))
        	{
        		newInvoiceMigrationWizDTO.IsDeleted = IsDeleted;
        	}

        	// An omitted DateTime field holds DateTime.MinValue, and this check keeps that value
        	// from being sent as a real create date.
        	if (setParameters.ContainsKey("CreateDate"))
        	{
        		newInvoiceMigrationWizDTO.CreateDate = CreateDate;
        	}

        	// The same presence rule as CreateDate applies, so an unset update date is never
        	// copied as DateTime.MinValue.
        	if (setParameters.ContainsKey("UpdateDate"))
        	{
        		newInvoiceMigrationWizDTO.UpdateDate = UpdateDate;
        	}

        	// UserId is declared Mandatory, so binding normally puts this key in the dictionary
        	// and the copy happens on every run, but the check keeps the pattern uniform.
        	if (setParameters.ContainsKey("UserId"))
        	{
        		newInvoiceMigrationWizDTO.UserId = UserId;
        	}

        	// An omitted Guid field is Guid.Empty; skipping the copy keeps the DTO from receiving
        	// a zero master invoice reference it was not given.
        	if (setParameters.ContainsKey("MasterInvoiceId"))
        	{
        		newInvoiceMigrationWizDTO.MasterInvoiceId = MasterInvoiceId;
        	}

        	if (setParameters.ContainsKey("MasterLicensePackId"))
        	{
        		newInvoiceMigrationWizDTO.MasterLicensePackId = MasterLicensePackId;
        	}

        	// Only the reference is assigned here; how the address is turned into the service
        	// shape is left to CreateInternalObject on the DTO.
        	if (setParameters.ContainsKey("BillingAddress"))
        	{
        		newInvoiceMigrationWizDTO.BillingAddress = BillingAddress;
        	}

        	if (setParameters.ContainsKey("ShippingAddress"))
        	{
        		newInvoiceMigrationWizDTO.ShippingAddress = ShippingAddress;
        	}

        	// Card details pass through unchanged into the DTO and from there into the create
        	// request entity.
        	if (setParameters.ContainsKey("CreditCard"))
        	{
        		newInvoiceMigrationWizDTO.CreditCard = CreditCard;
        	}

        	if (setParameters.ContainsKey("Notes"))
        	{
        		newInvoiceMigrationWizDTO.Notes = Notes;
        	}

        	if (setParameters.ContainsKey("Tag"))
        	{
        		newInvoiceMigrationWizDTO.Tag = Tag;
        	}

        	if (setParameters.ContainsKey("IpAddress"))
        	{
        		newInvoiceMigrationWizDTO.IpAddress = IpAddress;
        	}

        	if (setParameters.ContainsKey("PONumber"))
        	{
        		newInvoiceMigrationWizDTO.PONumber = PONumber;
        	}

        	// Arrays are reference types, so the DTO holds the same array the caller passed, and
        	// later changes to its elements through either reference are visible through both.
        	if (setParameters.ContainsKey("Items"))
        	{
        		newInvoiceMigrationWizDTO.Items = Items;
        	}

        	// IsApproved, IsCharged and IsAutoBilled follow the Boolean rule above: an explicit
        	// false is copied, an omitted flag is not.
        	if (setParameters.ContainsKey("IsApproved"))
        	{
        		newInvoiceMigrationWizDTO.IsApproved = IsApproved;
        	}

        	if (setParameters.ContainsKey("IsCharged"))
        	{
        		newInvoiceMigrationWizDTO.IsCharged = IsCharged;
        	}

        	if (setParameters.ContainsKey("IsAutoBilled"))
        	{
        		newInvoiceMigrationWizDTO.IsAutoBilled = IsAutoBilled;
        	}

        	// Passed through as given; its conversion for the service is handled inside the DTO.
        	if (setParameters.ContainsKey("CaptureError"))
        	{
        		newInvoiceMigrationWizDTO.CaptureError = CaptureError;
        	}

        	if (setParameters.ContainsKey("InvoiceType"))
        	{
        		newInvoiceMigrationWizDTO.InvoiceType = InvoiceType;
        	}

        	if (setParameters.ContainsKey("PaymentMethod"))
        	{
        		newInvoiceMigrationWizDTO.PaymentMethod = PaymentMethod;
        	}

        	if (setParameters.ContainsKey("TransactionId"))
        	{
        		newInvoiceMigrationWizDTO.TransactionId = TransactionId;
        	}

        	// As with the other Guid references, an omitted exchange rate leaves the DTO value
        	// instead of sending Guid.Empty.
        	if (setParameters.ContainsKey("ExchangeRateId"))
        	{
        		newInvoiceMigrationWizDTO.ExchangeRateId = ExchangeRateId;
        	}

        	if (setParameters.ContainsKey("QuoteId"))
        	{
        		newInvoiceMigrationWizDTO.QuoteId = QuoteId;
        	}

        	// An omitted PayDate stays out of the DTO rather than becoming DateTime.MinValue.
        	if (setParameters.ContainsKey("PayDate"))
        	{
        		newInvoiceMigrationWizDTO.PayDate = PayDate;
        	}

        	if (setParameters.ContainsKey("LicenseLogId"))
        	{
        		newInvoiceMigrationWizDTO.LicenseLogId = LicenseLogId;
        	}

        	if (setParameters.ContainsKey("CouponCode"))
        	{
        		newInvoiceMigrationWizDTO.CouponCode = CouponCode;
        	}

        	if (setParameters.ContainsKey("WorkgroupOrganizationId"))
        	{
        		newInvoiceMigrationWizDTO.WorkgroupOrganizationId = WorkgroupOrganizationId;
        	}

        	// The XML text is copied as a plain string; nothing in this method parses or validates
        	// it.
        	if (setParameters.ContainsKey("InvoiceXml"))
        	{
        		newInvoiceMigrationWizDTO.InvoiceXml = InvoiceXml;
        	}

        	// This is the last field copied before the DTO is converted into the entity placed in
        	// the create request.
        	if (setParameters.ContainsKey("AccessLevel"))
        	{
        		newInvoiceMigrationWizDTO.AccessLevel = AccessLevel;
        	}

			// Create request
			CreateRequest request = new CreateRequest
			{
				Ticket = Ticket,
				Entities = new Entity[] {(InvoiceMigrationWiz)newInvoiceMigrationWizDTO.CreateInternalObject()}
			};

			// Issue SOAP request
			InvoiceMigrationWiz createdInvoiceMigrationWiz = ((CreateResponse)ExecuteRequest(request)).Entities.Single() as InvoiceMigrationWiz;

			// Write response objects
			WriteObject(new InvoiceMigrationWizDTO(createdInvoiceMigrationWiz), true);
		}

	}
}
