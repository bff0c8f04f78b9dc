namespace MigrationProxy.WebApi {
    using System.Xml.Serialization;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceSoap", Namespace="http://welsadex.com/migrationwiz/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PaymentMethodBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceObject))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SearchFilter[]))]
    public class WebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private AccessControlHeader accessControlHeaderValueField;
        
        private EventHandlerConfigurationHeader eventHandlerConfigurationHeaderValueField;
        
        private RequestOptionsHeader requestOptionsHeaderValueField;

        private RequestOriginHeader requestOriginHeaderValueField;

        private SubmittingServerHeader submittingServerHeaderValueField;
        
        private System.Threading.SendOrPostCallback ExecuteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDescriptionsOperationCompleted;

        public string Token { get; set; }

        protected override System.Net.WebRequest GetWebRequest(Uri uri)
        {
            var webRequest = base.GetWebRequest(uri);

            if (!string.IsNullOrWhiteSpace(Token))
                webRequest.Headers.Add("Authorization", $"Bearer {Token}");

            return webRequest;
        }

        public WebService() {
            this.Url = "https://www.welsadex.com/api/1.0/managementservice.asmx";
        }
        
        public AccessControlHeader AccessControlHeaderValue {
            get {
                return accessControlHeaderValueField;
            }
            set {
                accessControlHeaderValueField = value;
            }
        }
        
        public EventHandlerConfigurationHeader EventHandlerConfigurationHeaderValue {
            get {
                return eventHandlerConfigurationHeaderValueField;
            }
            set {
                eventHandlerConfigurationHeaderValueField = value;
            }
        }
        
        public RequestOptionsHeader RequestOptionsHeaderValue {
            get {
                return requestOptionsHeaderValueField;
            }
            set {
                requestOptionsHeaderValueField = value;
            }
        }

        public RequestOriginHeader RequestOriginHeaderValue {
            get {
                return requestOriginHeaderValueField;
            }
            set {
                requestOriginHeaderValueField = value;
            }
        }
        
        public SubmittingServerHeader SubmittingServerHeaderValue {
            get {
                return submittingServerHeaderValueField;
            }
            set {
                submittingServerHeaderValueField = value;
            }
        }
        
        public event ExecuteCompletedEventHandler ExecuteCompleted;
        
        public event GetDescriptionsCompletedEventHandler GetDescriptionsCompleted;
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("EventHandlerConfigurationHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestOriginHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AccessControlHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestOptionsHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SubmittingServerHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://welsadex.com/migrationwiz/1/Execute", RequestNamespace="http://welsadex.com/migrationwiz/1", ResponseNamespace="http://welsadex.com/migrationwiz/1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response Execute(Request request) {
            object[] results = this.Invoke("Execute", new object[] {
                        request});
            return ((Response)(results[0]));
        }
        
        public System.IAsyncResult BeginExecute(Request request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Execute", new object[] {
                        request}, callback, asyncState);
        }
        
        public Response EndExecute(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Response)(results[0]));
        }
        
        public void ExecuteAsync(Request request) {
            this.ExecuteAsync(request, null);
        }
        
        public void ExecuteAsync(Request request, object userState) {
            if ((this.ExecuteOperationCompleted == null)) {
                this.ExecuteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExecuteOperationCompleted);
            }
            this.InvokeAsync("Execute", new object[] {
                        request}, this.ExecuteOperationCompleted, userState);
        }
        
        private void OnExecuteOperationCompleted(object arg) {
            if ((this.ExecuteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExecuteCompleted(this, new ExecuteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://welsadex.com/migrationwiz/1/GetDescriptions", RequestNamespace="http://welsadex.com/migrationwiz/1", ResponseNamespace="http://welsadex.com/migrationwiz/1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Descriptions GetDescriptions() {
            object[] results = this.Invoke("GetDescriptions", new object[0]);
            return ((Descriptions)(results[0]));
        }
        
        public System.IAsyncResult BeginGetDescriptions(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDescriptions", new object[0], callback, asyncState);
        }
        
        public Descriptions EndGetDescriptions(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Descriptions)(results[0]));
        }
        
        public void GetDescriptionsAsync() {
            this.GetDescriptionsAsync(null);
        }
        
        public void GetDescriptionsAsync(object userState) {
            if ((this.GetDescriptionsOperationCompleted == null)) {
                this.GetDescriptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDescriptionsOperationCompleted);
            }
            this.InvokeAsync("GetDescriptions", new object[0], this.GetDescriptionsOperationCompleted, userState);
        }
        
        private void OnGetDescriptionsOperationCompleted(object arg) {
            if ((this.GetDescriptionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDescriptionsCompleted(this, new GetDescriptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }

    public static class SafeExecution
    {
        private const int CALL_FAILURE_DELTA = 60000;

        static SafeExecution()
        {
            System.Net.ServicePointManager.ServerCertificateValidationCallback +=
                new System.Net.Security.RemoteCertificateValidationCallback(ValidateRemoteCertificate);
        }

        private static bool ValidateRemoteCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors policyErrors)
        {
            return policyErrors == System.Net.Security.SslPolicyErrors.None;
        }

        public static T ExecuteAndCheck<T>(this WebService webService, Request request, int? timeout = null) where T : Response
        {
            var originalTimeout = webService.Timeout;

            if (timeout.HasValue)
                webService.Timeout = timeout.Value;

            var response = webService.Execute(request);
            
            webService.Timeout = originalTimeout;

            return CheckResponse<T>(request, response);
        }

        public static T ExecuteAndCheck<T>(this WebService webService, Request request, int maxCallRetryCount) where T : Response
        {
            Response response = null;
            var exception = default(Exception);
            var waitTimeBeforeRetry = CALL_FAILURE_DELTA;

            for (var currentCallRetry = 0; currentCallRetry < maxCallRetryCount + 1; currentCallRetry++)
            {
                try
                {
                    response = webService.Execute(request);
                    break;
                }
                catch (Exception ex)
                {
                    exception = ex;
                }

                if (currentCallRetry < maxCallRetryCount)
                {
                    System.Threading.Thread.Sleep(waitTimeBeforeRetry);
                    waitTimeBeforeRetry *= 3;
                }
                else
                {
                    throw exception ?? new Exception("WebService call returned empty response and no error");
                }
            } 

            return CheckResponse<T>(request, response);
        }

        public static T CheckResponse<T>(Request request, Response response) where T : Response
        {
            var failureResponse = response as FailureResponse;
            if (failureResponse != null)
            {
                if (typeof(T) == typeof(FailureResponse))
                    return response as T;

                var errorMessages = new List<string>();
                errorMessages.Add(string.Format(CultureInfo.InvariantCulture, "{0} error.", typeof(T).Name));
                if (failureResponse.ProcessingError != null)
                    errorMessages.Add(GetProcessingErrorInfo(failureResponse.ProcessingError));
                throw new ApplicationException(AppendRequestInfo(string.Join("\r\n", errorMessages.ToArray()), request))
                    .SetErrorCode(failureResponse.ProcessingError != null ? failureResponse.ProcessingError.ErrorCode : ErrorCode.Unknown);
            }

            var responseT = response as T;
            if (responseT == null)
            {
                var errorMessages = new List<string>();
                errorMessages.Add(string.Format(CultureInfo.InvariantCulture, "{0} error.", typeof(T).Name));
                errorMessages.Add(string.Format(CultureInfo.InvariantCulture, "{0} unexpected.", response.GetType().Name));
                throw new ApplicationException(AppendRequestInfo(string.Join("\r\n", errorMessages.ToArray()), request)).SetErrorCode(ErrorCode.Unknown);
            }

            ProcessingError[] processingErrors = null;

            var createResponse = response as CreateResponse;
            if (createResponse != null)
                processingErrors = createResponse.ProcessingErrors;

            var updateResponse = response as UpdateResponse;
            if (updateResponse != null)
                processingErrors = updateResponse.ProcessingErrors;

            var deleteResponse = response as DeleteResponse;
            if (deleteResponse != null)
                processingErrors = deleteResponse.ProcessingErrors;

            var compoundUpdateResponse = response as CompoundUpdateResponse;
            if (compoundUpdateResponse != null)
                processingErrors = compoundUpdateResponse.ProcessingError != null ? new[] { compoundUpdateResponse.ProcessingError } : null;

            if (processingErrors != null && processingErrors.Length > 0)
            {
                var errorMessages = new List<string>();
                errorMessages.Add(string.Format(CultureInfo.InvariantCulture, "{0} error.", typeof(T).Name));
                foreach (var processingError in processingErrors)
                    errorMessages.Add(GetProcessingErrorInfo(processingError));
                throw new ApplicationException(AppendRequestInfo(string.Join("\r\n", errorMessages.ToArray()), request))
                    .SetErrorCode(processingErrors[0].ErrorCode);
            }

            return responseT;
        }

        private static string AppendRequestInfo(string message, Request request)
        {
            if (request is AuthenticateRequest)
                return message;

            try
            {
                var sb = new StringBuilder();

                using (var xmlWriter = System.Xml.XmlWriter.Create(sb))
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(request.GetType());
                    xmlSerializer.Serialize(xmlWriter, request);
                }

                return string.Format(CultureInfo.InvariantCulture, "{0}\r\nRequest:\r\n{1}.", message, sb);
            }
            catch
            {
                return message;
            }
        }

        private static string GetProcessingErrorInfo(ProcessingError processingError)
        {
            return processingError.Message;
        }

        private static Exception SetErrorCode(this Exception exception, ErrorCode code)
        {
            exception.Data.Add(typeof(ErrorCode).Name, code);
            return exception;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://welsadex.com/migrationwiz/1", IsNullable=false)]
    public class EventHandlerConfigurationHeader : System.Web.Services.Protocols.SoapHeader {
        
        private EventHandlerCategory[] disabledEventHandlerCategoriesField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        public EventHandlerCategory[] DisabledEventHandlerCategories {
            get {
                return this.disabledEventHandlerCategoriesField;
            }
            set {
                this.disabledEventHandlerCategoriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public class Descriptions {
        
        private CustomerSizeFocus customerSizeFocusField;
        
        private PreferredDistributor preferredDistributorField;
        
        private PartnerCompetency partnerCompetencyField;
        
        private IndustryFocus industryFocusField;
        
        public CustomerSizeFocus CustomerSizeFocus {
            get {
                return this.customerSizeFocusField;
            }
            set {
                this.customerSizeFocusField = value;
            }
        }
        
        public PreferredDistributor PreferredDistributor {
            get {
                return this.preferredDistributorField;
            }
            set {
                this.preferredDistributorField = value;
            }
        }
        
        public PartnerCompetency PartnerCompetency {
            get {
                return this.partnerCompetencyField;
            }
            set {
                this.partnerCompetencyField = value;
            }
        }
        
        public IndustryFocus IndustryFocus {
            get {
                return this.industryFocusField;
            }
            set {
                this.industryFocusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AuthenticateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RetrieveResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScalarRetrieveResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UpdateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxErrorLogResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PingResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeleteResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotifyResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(QuoteResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegisterResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SignResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SystemCheckResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExecuteSqlResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FailureResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MigrationStatusUpdateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConsumeLicenseResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UseLicensesResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UseOemLicensesResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RestoreLicensesResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RestoreOemLicensesResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateOemInvoiceResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CloudamizeConsumptionResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RedeemCouponResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SaveDeltaWatermarkContainerResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TransferLicensesResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CompoundUpdateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CommitWatermarksAndStatsResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RollbackUncommittedWatermarksResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorUpdateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TokenAuthenticateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateRecurringBillingInvoiceResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConsumePrepaidSubscriptionResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncExpiredSubscriptionsResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RetrieveLicenseBasePriceResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RevokeLicensesResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RevokeSubscriptionResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetRemainingLicensesByWorkgroupResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GrantLicenseResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetMailboxStatsResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetMigrationWizGoogleEmailForwardResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConsumeHybridLicensesResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetMostRecentLicenseLogsResponse))]
    public abstract class Response {
        
        private string diagnosticsField;
        
        public string Diagnostics {
            get {
                return this.diagnosticsField;
            }
            set {
                this.diagnosticsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public class AuthenticateResponse : Response {
        
        private Ticket ticketField;
        
        public Ticket Ticket {
            get {
                return this.ticketField;
            }
            set {
                this.ticketField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public class Ticket {
        
        private System.Guid userIdField;
        
        private System.DateTime expirationDateField;
        
        private bool isPrivilegedField;
        
        private int purposeField;
        
        private System.Nullable<System.Guid> impersonatingUserIdField;
        
        private string tokenField;
        
        private string hashField;
        
        public System.Guid UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        public System.DateTime ExpirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
            }
        }
        
        public bool IsPrivileged {
            get {
                return this.isPrivilegedField;
            }
            set {
                this.isPrivilegedField = value;
            }
        }
        
        public int Purpose {
            get {
                return this.purposeField;
            }
            set {
                this.purposeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> ImpersonatingUserId {
            get {
                return this.impersonatingUserIdField;
            }
            set {
                this.impersonatingUserIdField = value;
            }
        }
        
        public string Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
        
        public string Hash {
            get {
                return this.hashField;
            }
            set {
                this.hashField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public class RetrieveResponse : Response {
        
        private Entity[] entitiesField;
        
        public Entity[] Entities {
            get {
                return this.entitiesField;
            }
            set {
                this.entitiesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArchiveStorageAccount))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Account))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccountSetting))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BroadcastNotification))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Coupon))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConversationLineItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CsvIngestionJob))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CsvUploadJob))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiscoveryTask))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HybridEndpoint))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KeyValue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LicenseLog))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LicensePack))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Mailbox))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxSummary))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ADProjects))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnector))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorSummary))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorDetails))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxAsset))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxConnectorPurge))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxError))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxMigration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxStat))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MigrationServer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MigrationServersExtension))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MigrationSwarm))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MigrationZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MigrationZoneCloudType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MigrationZoneDataCenter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Portal))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProjectItemStats))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServerException))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Unsubscribe))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(User))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WatermarkContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WatermarksDataBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WatermarksData))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WatermarksDataUncommitted))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Batch))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HybridMailbox))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrganizationalUnit))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HybridSummary))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HybridDelegate))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HybridDelegateGroup))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HybridEventLog))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EntityToEventLogMapping))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SqlRegion))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegionIndexes))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TenantLocationToWorkerZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSBanner))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Invoice))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welsadex.com/migrationwiz/1")]
    public abstract class Entity : ServiceObject {
        
        private string accessLevelField;
        
        public string AccessLevel {
            get {
                return this.accessLevelField;
            }
            set {
                this.accessLevelField = value;
            }
        }
    }
}
