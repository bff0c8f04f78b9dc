/*
 * Creates one invoice through the web API from the cmdlet's parameters. InternalProcess copies
 * every parameter field into a new Invoice and sends it as the only entity of a CreateRequest,
 * together with the inherited Ticket, through ExecuteRequest. It then writes out the entities
 * carried by the CreateResponse. Only UserId must be supplied; every other field keeps its
 * initializer or type default when omitted and is sent anyway.
 */
using System;
using System.Management.Automation;
using System.ComponentModel;
using MigrationProxy.WebApi;
namespace WelsaDex.Powershell.Cmdlets
{
	[Cmdlet(VerbsCommon.Add, "MW_Invoice")]
	[Description("Represents an invoice.")]
	public class AddMWInvoice : MWBaseCmdLet
	{
		/// <summary>
		/// Optional Guid fields start at Guid.Empty and date fields at DateTime.MinValue, so an
		/// omitted value reaches the Invoice as that value rather than being left out of the
		/// request.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "ID." )]
		public Guid	Id = System.Guid.Empty;
		[Parameter(Mandatory = false, HelpMessage = "Master license pack ID." )]
		public Guid	MasterLicensePackId = System.Guid.Empty;
		[Parameter(Mandatory = false, HelpMessage = "Master invoice ID." )]
		public Guid	MasterInvoiceId = System.Guid.Empty;
		[Parameter(Mandatory = false, HelpMessage = "Create date." )]
		public DateTime	CreateDate = System.DateTime.MinValue;
		[Parameter(Mandatory = false, HelpMessage = "Update date." )]
		public DateTime	UpdateDate = System.DateTime.MinValue;
		[Parameter(Mandatory = false, HelpMessage = "Date of invoice payment." )]
		public DateTime	PayDate = System.DateTime.MinValue;
		/// <summary>
		/// This is the only mandatory parameter, so PowerShell binding requires a value for it
		/// before InternalProcess runs.
		/// </summary>
		[Parameter(Mandatory = true, HelpMessage = "User ID." )]
		public Guid	UserId = System.Guid.Empty;
		[Parameter(Mandatory = false, HelpMessage = "Billing address." )]
		public PostalAddress	BillingAddress;
		[Parameter(Mandatory = false, HelpMessage = "Shipping address." )]
		public PostalAddress	ShippingAddress;
		[Parameter(Mandatory = false, HelpMessage = "Credit card information." )]
		public CreditCard	CreditCard;
		[Parameter(Mandatory = false, HelpMessage = "InvoiceXml information." )]
		public String	InvoiceXml;
		[Parameter(Mandatory = false, HelpMessage = "Notes." )]
		public String	Notes;
		[Parameter(Mandatory = false, HelpMessage = "Tag (used for auto-billing)." )]
		public String	Tag;
		[Parameter(Mandatory = false, HelpMessage = "IP address." )]
		public String	IpAddress;
		[Parameter(Mandatory = false, HelpMessage = "Purchase order number." )]
		public String	PONumber;
		[Parameter(Mandatory = false, HelpMessage = "Invoice items." )]
		public InvoiceItem[]	Items;
		/// <summary>
		/// The Boolean and enum fields have no initializer, so when omitted they are sent as false
		/// or as the enum's zero value.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Is approved." )]
		public Boolean	IsApproved;
		[Parameter(Mandatory = false, HelpMessage = "Is charged." )]
		public Boolean	IsCharged;
		[Parameter(Mandatory = false, HelpMessage = "Is auto-billed." )]
		public Boolean	IsAutoBilled;
		[Parameter(Mandatory = false, HelpMessage = "Invoice type." )]
		public InvoiceType	InvoiceType;
		[Parameter(Mandatory = false, HelpMessage = "The capture error." )]
		public CaptureError	CaptureError;
		[Parameter(Mandatory = false, HelpMessage = "Payment method." )]
		public PaymentMethod	PaymentMethod;
		[Parameter(Mandatory = false, HelpMessage = "Exchange rate ID." )]
		public Guid	ExchangeRateId = System.Guid.Empty;
		[Parameter(Mandatory = false, HelpMessage = "Transaction ID." )]
		public String	TransactionId;
		[Parameter(Mandatory = false, HelpMessage = "Quote ID." )]
		public Guid	QuoteId = System.Guid.Empty;
		[Parameter(Mandatory = false, HelpMessage = "The Workgroup's organization Identifier." )]
		public Guid	WorkgroupOrganizationId = System.Guid.Empty;
		[Parameter(Mandatory = false, HelpMessage = "The license log identifier associated with the Oem Invoice.\n            This field is used to link an Oem Invoice with the associated Oem Consumption." )]
		public Guid	LicenseLogId = System.Guid.Empty;
		[Parameter(Mandatory = false, HelpMessage = "The coupon code." )]
		public String	CouponCode;
		[Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.")]
		public string AccessLevel;

		/// <summary>
		/// Unlike the Set cmdlet, this method does not check BoundParameters, so each field is
		/// copied whether or not the caller set it. For example, calling with only -UserId sends an
		/// Invoice whose Notes is null, PayDate is DateTime.MinValue and IsCharged is false.
		/// </summary>
		protected override void InternalProcess()
		{
			Invoice _invoice = new Invoice()
			{
				Id = this.Id,
				MasterLicensePackId = this.MasterLicensePackId,
				MasterInvoiceId = this.MasterInvoiceId,
				CreateDate = this.CreateDate,
				UpdateDate = this.UpdateDate,
				PayDate = this.PayDate,
				UserId = this.UserId,
				BillingAddress = this.BillingAddress,
				ShippingAddress = this.ShippingAddress,
				CreditCard = this.CreditCard,
				InvoiceXml = this.InvoiceXml,
				Notes = this.Notes,
				Tag = this.Tag,
				IpAddress = this.IpAddress,
				PONumber = this.PONumber,
				Items = this.Items,
				IsApproved = this.IsApproved,
				IsCharged = this.IsCharged,
				IsAutoBilled = this.IsAutoBilled,
				InvoiceType = this.InvoiceType,
				CaptureError = this.CaptureError,
				PaymentMethod = this.PaymentMethod,
				ExchangeRateId = this.ExchangeRateId,
				TransactionId = this.TransactionId,
				QuoteId = this.QuoteId,
				WorkgroupOrganizationId = this.WorkgroupOrganizationId,
				LicenseLogId = this.LicenseLogId,
				CouponCode = this.CouponCode,
				AccessLevel = this.AccessLevel
			};

			// Prepare the request
			MigrationProxy.WebApi.CreateRequest request = new MigrationProxy.WebApi.CreateRequest()
			{
				Ticket = this.Ticket,
				Entities = new Entity[] { _invoice }
			};

			// Execute the request
			MigrationProxy.WebApi.CreateResponse response = ((MigrationProxy.WebApi.CreateResponse)(this.ExecuteRequest(request)));
			// Passing true enumerates response.Entities, so each created entity goes down the
			// pipeline as its own object instead of as one array.
			this.WriteObject(response.Entities, true);
		}
	}
}
