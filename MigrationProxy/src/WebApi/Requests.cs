/*
 * Declares the request hierarchy and query shapes exchanged through the XML serializer. Request is
 * the abstract root holding ApiVersion, and BaseAuthenticatedRequest adds a Ticket. Each root
 * lists its subtypes with XmlInclude, so a value typed as the base is written and read back as the
 * right subclass by its xsi:type. RetrieveRequest builds a query from SearchCondition,
 * SearchFilter and SearchOrder, DeleteRequest names its targets with EntityTarget, and
 * ProcessingError is the error record that several response types carry.
 */
namespace MigrationProxy.WebApi {
    using System.Xml.Serialization;

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    [XmlInclude(typeof(BaseAuthenticatedRequest))]
    [XmlInclude(typeof(AuthenticateRequest))]
    [XmlInclude(typeof(TokenAuthenticateRequest))]
    [XmlInclude(typeof(SystemCheckRequest))]
    public abstract class Request {
        public string ApiVersion { get; set; }
    }

    /// <summary>
    /// A new authenticated request class must be added to this list, or the serializer has no
    /// mapping for it when it is sent as a Request.
    /// </summary>
    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    [XmlInclude(typeof(CreateRequest))]
    [XmlInclude(typeof(RetrieveRequest))]
    [XmlInclude(typeof(UpdateRequest))]
    [XmlInclude(typeof(DeleteRequest))]
    [XmlInclude(typeof(SignRequest))]
    [XmlInclude(typeof(SetMigrationWizGoogleEmailForwardRequest))]
    [XmlInclude(typeof(ConsumeHybridLicensesRequest))]
    [XmlInclude(typeof(GetMostRecentLicenseLogsRequest))]
    public abstract class BaseAuthenticatedRequest : Request {
        public Ticket Ticket { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class AuthenticateRequest : Request {
        public string EmailAddress { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// With IsNullable set, a null ImpersonateUserId is written as an element marked xsi:nil
        /// rather than left out; a value is written as an ordinary Guid element.
        /// </summary>
        [XmlElement(IsNullable=true)]
        public System.Guid? ImpersonateUserId { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class CreateRequest : BaseAuthenticatedRequest {
        /// <summary>
        /// Each entry is written under its concrete type name via xsi:type, so that type must be
        /// known to the serializer for Entity. UpdateRequest and CreateResponse use the same shape.
        /// </summary>
        public Entity[] Entities { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class UpdateRequest : BaseAuthenticatedRequest {
        public Entity[] Entities { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class DeleteRequest : BaseAuthenticatedRequest {
        public EntityTarget[] EntityTargets { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class RetrieveRequest : BaseAuthenticatedRequest {
        public string EntityName { get; set; }
        public SearchCondition SearchCondition { get; set; }
        public SearchOrder[] SearchOrders { get; set; }
        /// <summary>
        /// Offset and Count are ints, so both are always written, as 0 when unset.
        /// </summary>
        public int Offset { get; set; }
        public int Count { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class SignRequest : BaseAuthenticatedRequest {
        public string Data { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class EntityTarget {
        public string EntityName { get; set; }
        public System.Guid Id { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class SearchCondition {
        /// <summary>
        /// Always written, as false when unset. SearchFilters may be null, in which case its
        /// element is omitted.
        /// </summary>
        public bool IsOrCondition { get; set; }
        public SearchFilter[] SearchFilters { get; set; }
    }

    // Enum filter values travel in Value/Values (object): the serializer must know their types.
    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    [XmlInclude(typeof(ArchiveStorageAccountType))]
    [XmlInclude(typeof(ArchiveStorageAccountUsage))]
    [XmlInclude(typeof(AuditLogType))]
    [XmlInclude(typeof(CaptureError))]
    [XmlInclude(typeof(ConversationItemMigrationStatus))]
    [XmlInclude(typeof(ErrorSeverityLevel))]
    [XmlInclude(typeof(HybridCsvImportUpdateMailboxesOption))]
    [XmlInclude(typeof(HybridDelegateLockType))]
    [XmlInclude(typeof(HybridEventResolution))]
    [XmlInclude(typeof(HybridEventSeverity))]
    [XmlInclude(typeof(HybridEventSource))]
    [XmlInclude(typeof(HybridEventStatus))]
    [XmlInclude(typeof(HybridEventType))]
    [XmlInclude(typeof(HybridLicenseStatus))]
    [XmlInclude(typeof(HybridLogType))]
    [XmlInclude(typeof(HybridMigrationStatus))]
    [XmlInclude(typeof(HybridStatus))]
    [XmlInclude(typeof(InvoiceType))]
    [XmlInclude(typeof(LicenseType))]
    [XmlInclude(typeof(MailboxAssetStatus))]
    [XmlInclude(typeof(MailboxAssetType))]
    [XmlInclude(typeof(MailboxConnectorTypes))]
    [XmlInclude(typeof(MailboxErrorType))]
    [XmlInclude(typeof(MailboxQueueStatus))]
    [XmlInclude(typeof(MailboxQueueTypes))]
    [XmlInclude(typeof(PaymentMethod))]
    [XmlInclude(typeof(ProcessingRequirements))]
    [XmlInclude(typeof(ProjectTypes))]
    [XmlInclude(typeof(SubscriptionStatus))]
    [XmlInclude(typeof(UserStatus))]
    [XmlInclude(typeof(ZoneRequirements))]
    public class SearchFilter {
        public string PropertyName { get; set; }
        public ComparisonOperator ComparisonOperator { get; set; }
        /// <summary>
        /// Value and Values are independent: the type lets either, both or neither be set. Each
        /// non-null entry of Values is written with its own xsi:type, so one array can mix value
        /// types.
        /// </summary>
        public object Value { get; set; }
        public object[] Values { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class SearchOrder {
        public string PropertyName { get; set; }
        public bool IsAscending { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class ProcessingError {
        public ErrorCode ErrorCode { get; set; }
        public string Message { get; set; }
        public string Property { get; set; }
        /// <summary>
        /// Value is typed object, so it is written with an xsi:type naming the runtime type of
        /// whatever it holds.
        /// </summary>
        public object Value { get; set; }
        public string[] AdditionalProperties { get; set; }
        public object[] AdditionalValues { get; set; }
    }
}
