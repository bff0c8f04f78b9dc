/*
 * Declares serializable entity and billing data. ArchiveStorageAccount and Invoice derive from
 * Entity and hold their fields as properties. InvoiceItem and CreditCard have no members yet still
 * serialize as empty elements, and PaymentMethodBase is an abstract root that registers CreditCard
 * through XmlInclude.
 */
namespace MigrationProxy.WebApi {
    using System;
    using System.Xml.Serialization;

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class ArchiveStorageAccount : Entity {
        /// <summary>
        /// Guid, DateTime and enum properties are value types, so they are always written and hold
        /// their default values when never set.
        /// </summary>
        public Guid Id { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime UpdateDate { get; set; }
        public Guid SourceMailboxId { get; set; }
        public Guid SourceConnectorId { get; set; }
        public ArchiveStorageAccountType AccountType { get; set; }
        public ArchiveStorageAccountUsage AccountUsage { get; set; }
        public string AccountName { get; set; }
        public string AccountKey { get; set; }
        public string PrimaryContainerName { get; set; }
        public string UrlSuffix { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class Invoice : Entity {
        public Guid Id { get; set; }
        public Guid MasterLicensePackId { get; set; }
        public Guid MasterInvoiceId { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime UpdateDate { get; set; }
        public DateTime PayDate { get; set; }
        public Guid UserId { get; set; }
        public PostalAddress BillingAddress { get; set; }
        public PostalAddress ShippingAddress { get; set; }
        public CreditCard CreditCard { get; set; }
        public string InvoiceXml { get; set; }
        public string Notes { get; set; }
        public string Tag { get; set; }
        public string IpAddress { get; set; }
        public string PONumber { get; set; }
        /// <summary>
        /// Written as a wrapper element with one InvoiceItem child per entry. A null array is
        /// omitted and reads back null, while an empty array is written as an empty wrapper.
        /// </summary>
        public InvoiceItem[] Items { get; set; }
        public bool IsApproved { get; set; }
        public bool IsCharged { get; set; }
        public bool IsAutoBilled { get; set; }
        public InvoiceType InvoiceType { get; set; }
        public CaptureError CaptureError { get; set; }
        /// <summary>
        /// This property's type is the PaymentMethod enum, not PaymentMethodBase. The card details
        /// travel separately in CreditCard, which is typed concretely and needs no XmlInclude.
        /// </summary>
        public PaymentMethod PaymentMethod { get; set; }
        public Guid ExchangeRateId { get; set; }
        public string TransactionId { get; set; }
        public Guid QuoteId { get; set; }
        public Guid WorkgroupOrganizationId { get; set; }
        public Guid LicenseLogId { get; set; }
        public string CouponCode { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class InvoiceItem {
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    [XmlInclude(typeof(CreditCard))]
    public abstract class PaymentMethodBase {
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class CreditCard : PaymentMethodBase {
    }
}
