/*
 * Defines the request messages for the management service, all written and read by XmlSerializer.
 * Request carries ApiVersion, and AuthenticatedRequest adds a Ticket. Every request shown derives
 * from AuthenticatedRequest except LoginRequest, which carries an email address and password
 * instead. The XmlInclude list on Request has to name each subclass, or the serializer rejects
 * that subclass where Request is declared. The file ends with empty partial Response subclasses.
 */
namespace ManagementProxy.ManagementService {
    using System.Xml.Serialization;

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    [XmlInclude(typeof(AuthenticatedRequest))]
    [XmlInclude(typeof(LoginRequest))]
    [XmlInclude(typeof(BindOrganizationRequest))]
    [XmlInclude(typeof(CreateRequest))]
    [XmlInclude(typeof(UpdateRequest))]
    [XmlInclude(typeof(DeleteRequest))]
    [XmlInclude(typeof(BaseRetrieveRequest))]
    [XmlInclude(typeof(RetrieveRequest))]
    [XmlInclude(typeof(ScalarRetrieveRequest))]
    [XmlInclude(typeof(ImportOfferingMetadataRequest))]
    [XmlInclude(typeof(ExportOfferingMetadataRequest))]
    [XmlInclude(typeof(ExecuteTaskActionRequest))]
    [XmlInclude(typeof(RetrieveReportRequest))]
    [XmlInclude(typeof(RetrieveProductSkuIdRequest))]
    [XmlInclude(typeof(ScheduleDeploymentProRequest))]
    [XmlInclude(typeof(SendDmaDeploymentEmailsRequest))]
    public abstract partial class Request {
        public string ApiVersion { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public abstract partial class AuthenticatedRequest : Request {
        /// <summary>
        /// Only subclasses of this type carry a Ticket, so a request that derives straight from
        /// Request, such as LoginRequest, is sent without one.
        /// </summary>
        public Ticket Ticket { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class LoginRequest : Request {
        public string EmailAddress { get; set; }
        public string Password { get; set; }
        public ServiceType ServiceType { get; set; }
        public System.Guid OrganizationId { get; set; }
        public System.Guid WorkgroupId { get; set; }
        /// <summary>
        /// IsNullable=true makes a null value go out as an element marked xsi:nil instead of being
        /// left out. OrganizationId and WorkgroupId above are plain Guids, so they are always
        /// written, even when left unset.
        /// </summary>
        [XmlElement(IsNullable=true)]
        public System.Guid? ImpersonateSystemUserId { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class BindOrganizationRequest : AuthenticatedRequest {
        public System.Guid OrganizationId { get; set; }
        public System.Guid WorkgroupId { get; set; }
        public bool BindToWorkgroup { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class CreateRequest : AuthenticatedRequest {
        public Entity[] Entities { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class UpdateRequest : AuthenticatedRequest {
        public Entity[] Entities { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class DeleteRequest : AuthenticatedRequest {
        /// <summary>
        /// Delete takes EntityTarget values, while Create and Update take full Entity objects.
        /// </summary>
        public EntityTarget[] EntityTargets { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public abstract partial class BaseRetrieveRequest : AuthenticatedRequest {
        public string EntityName { get; set; }
        public Condition Condition { get; set; }
        public Join[] Joins { get; set; }
        public Order[] Orders { get; set; }
        /// <summary>
        /// Offset and Count are plain ints, so both are always sent, and each is 0 if the caller
        /// leaves it unset.
        /// </summary>
        public int Offset { get; set; }
        public int Count { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class RetrieveRequest : BaseRetrieveRequest {
        /// <summary>
        /// RetrieveRequest selects Columns, and ScalarRetrieveRequest below uses Expressions
        /// instead. Both share the condition, join, order and paging fields of BaseRetrieveRequest.
        /// </summary>
        public string[] Columns { get; set; }
        public bool ApplyDistinct { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class ScalarRetrieveRequest : BaseRetrieveRequest {
        public string[] Expressions { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class ImportOfferingMetadataRequest : AuthenticatedRequest {
        /// <summary>
        /// DataType base64Binary makes the serializer write the bytes as a single base64 text
        /// element. A null array leaves the element out.
        /// </summary>
        [XmlElement(DataType="base64Binary")]
        public byte[] OfferingMetadataBytesToImport { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class ExportOfferingMetadataRequest : AuthenticatedRequest {
        public System.Guid OfferingMetadataId { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class ExecuteTaskActionRequest : AuthenticatedRequest {
        public System.Guid TaskInstanceId { get; set; }
        /// <summary>
        /// A subclass of BaseAction, such as PerformTaskAction in Entities.cs, can be sent here
        /// only if the serializer knows that subclass.
        /// </summary>
        public BaseAction Action { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class RetrieveReportRequest : AuthenticatedRequest {
        public System.Guid InstanceId { get; set; }
        /// <summary>
        /// StartAfter and EndBefore are not nullable, so an unset time window is still sent, as
        /// DateTime.MinValue.
        /// </summary>
        public System.DateTime StartAfter { get; set; }
        public System.DateTime EndBefore { get; set; }
        public System.Guid CustomerId { get; set; }
        public int Count { get; set; }
        public int Offset { get; set; }
        public Condition Condition { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class RetrieveProductSkuIdRequest : AuthenticatedRequest {
        public string ProductName { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class ScheduleDeploymentProRequest : AuthenticatedRequest {
        public string[] UserPrimaryEmails { get; set; }
        public System.Guid CustomerId { get; set; }
        public System.DateTime StartTime { get; set; }
        public System.Guid ProductSkuId { get; set; }
        public string[] DestinationEmailAddresses { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class SendDmaDeploymentEmailsRequest : AuthenticatedRequest {
        public System.Guid CustomerId { get; set; }
        public string EmailSubject { get; set; }
        public string SenderEmailAddress { get; set; }
        public string[] DestinationEmailAddresses { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class RetrieveWorkflowResponse : Response {
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class ScheduleDeploymentProResponse : Response {
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class SendDmaDeploymentEmailsResponse : Response {
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class TrackAutomationExecutionResponse : Response {
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class UploadResponse : Response {
    }

    [XmlType(Namespace="http://welsadex.com/jalvazo/1")]
    public partial class HandleDeviceManagementReportsResponse : Response {
    }
}
