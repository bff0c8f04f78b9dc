/*
 * Declares the response classes returned through the XML serializer and the completion arguments
 * for asynchronous Execute and GetDescriptions calls. Most responses add no members and differ
 * from Response only in type name. CreateResponse, UpdateResponse and DeleteResponse carry
 * ProcessingError arrays, while three others carry a single ProcessingError. Each completion
 * argument class keeps the results array it was given and exposes the first element, cast to the
 * expected type, after checking for an error or cancellation.
 */
namespace MigrationProxy.WebApi {
    using System.Xml.Serialization;

    /// <summary>
    /// Responses without members serialize as their base's elements under their own type name, so a
    /// caller tells them apart only by runtime type.
    /// </summary>
    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class ScalarRetrieveResponse : Response { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class CreateResponse : Response {
        /// <summary>
        /// A null array is omitted and reads back null, while an empty array is written as an empty
        /// element and reads back empty. Entities and ProcessingErrors can both be set, since the
        /// type places no rule between them.
        /// </summary>
        public Entity[] Entities { get; set; }
        public ProcessingError[] ProcessingErrors { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class UpdateResponse : Response {
        public Entity[] Entities { get; set; }
        public ProcessingError[] ProcessingErrors { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class MailboxErrorLogResponse : Response { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class PingResponse : Response { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class DeleteResponse : Response {
        public ProcessingError[] ProcessingErrors { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class NotifyResponse : Response { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class QuoteResponse : Response { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class RegisterResponse : Response { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class SignResponse : Response {
        /// <summary>
        /// SignedData is the only payload; a null value is omitted, so an absent element reads back
        /// null.
        /// </summary>
        public string SignedData { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class SystemCheckResponse : Response { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class ExecuteSqlResponse : Response { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class FailureResponse : Response {
        public ProcessingError ProcessingError { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class MigrationStatusUpdateResponse : Response { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class ConsumeLicenseResponse : Response { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class UseLicensesResponse : Response { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class UseOemLicensesResponse : Response { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class RestoreLicensesResponse : Response { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class RestoreOemLicensesResponse : Response { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class CreateOemInvoiceResponse : Response { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class CloudamizeConsumptionResponse : Response { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class RedeemCouponResponse : Response { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class SaveDeltaWatermarkContainerResponse : Response { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class TransferLicensesResponse : Response { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class CompoundUpdateResponse : Response {
        public ProcessingError ProcessingError { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class CommitWatermarksAndStatsResponse : Response { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class RollbackUncommittedWatermarksResponse : Response { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class MailboxConnectorUpdateResponse : Response { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class TokenAuthenticateResponse : Response { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class CreateRecurringBillingInvoiceResponse : Response { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class ConsumePrepaidSubscriptionResponse : Response { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class SyncExpiredSubscriptionsResponse : Response { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class RetrieveLicenseBasePriceResponse : Response { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class RevokeLicensesResponse : Response { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class RevokeSubscriptionResponse : Response { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class GetRemainingLicensesByWorkgroupResponse : Response { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class GrantLicenseResponse : Response { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class GetMailboxStatsResponse : Response { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class SetMigrationWizGoogleEmailForwardResponse : Response {
        /// <summary>
        /// AutoForwarding and ProcessingError are both optional references here; either, both or
        /// neither may be present in the XML.
        /// </summary>
        public AutoForwarding AutoForwarding { get; set; }
        public ProcessingError ProcessingError { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class ConsumeHybridLicensesResponse : Response { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class GetMostRecentLicenseLogsResponse : Response { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class AutoForwarding {
        public string EmailAddress { get; set; }
    }

    /// <summary>
    /// Extends AsyncCompletedEventArgs, which keeps the exception, cancelled flag and user state
    /// passed to the constructor and exposes them as Error, Cancelled and UserState.
    /// </summary>
    public class ExecuteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Held by reference exactly as passed in; Result reads only index 0.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Internal, so only code in this assembly creates these arguments.
        /// </summary>
        internal ExecuteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public Response Result {
            get {
                // Throws a TargetInvocationException wrapping Error when the call failed, or an
                // InvalidOperationException when it was cancelled, so Result is only readable
                // after a successful completion.
                this.RaiseExceptionIfNecessary();
                // A null first element returns null; an element that is not a Response throws
                // InvalidCastException.
                return ((Response)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Same pattern as ExecuteCompletedEventArgs, with the first result cast to Descriptions.
    /// </summary>
    public class GetDescriptionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetDescriptionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public Descriptions Result {
            get {
                // Rethrows the failure or cancellation recorded in the base before any cast, as
                // the Execute arguments do.
                this.RaiseExceptionIfNecessary();
                return ((Descriptions)(this.results[0]));
            }
        }
    }
}
