namespace ManagementProxy.ManagementService {
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ManagementServiceSoap", Namespace="http://welsadex.com/jalvazo/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PartnerMarketingData))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PrefixableClause))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ValueBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceObject))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomerDeviceManagementReport[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyBase[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskInstance[]))]
    public partial class ManagementService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private EventHandlerConfigurationHeader eventHandlerConfigurationHeaderValueField;
        
        private GeneratedByInformationHeader generatedByInformationHeaderValueField;
        
        private RequestOptionsHeader requestOptionsHeaderValueField;
        
        private RequestOriginHeader requestOriginHeaderValueField;
        
        private System.Threading.SendOrPostCallback ExecuteOperationCompleted;
        
        public ManagementService() {
            this.Url = "https://www.welsadex.com/api/1.0/managementservice.asmx";
        }
        
        public EventHandlerConfigurationHeader EventHandlerConfigurationHeaderValue {
            get {
                return this.eventHandlerConfigurationHeaderValueField;
            }
            set {
                this.eventHandlerConfigurationHeaderValueField = value;
            }
        }
        
        public GeneratedByInformationHeader GeneratedByInformationHeaderValue {
            get {
                return this.generatedByInformationHeaderValueField;
            }
            set {
                this.generatedByInformationHeaderValueField = value;
            }
        }
        
        public RequestOptionsHeader RequestOptionsHeaderValue {
            get {
                return this.requestOptionsHeaderValueField;
            }
            set {
                this.requestOptionsHeaderValueField = value;
            }
        }
        
        public RequestOriginHeader RequestOriginHeaderValue {
            get {
                return this.requestOriginHeaderValueField;
            }
            set {
                this.requestOriginHeaderValueField = value;
            }
        }
        
        public event ExecuteCompletedEventHandler ExecuteCompleted;

        [System.Web.Services.Protocols.SoapHeaderAttribute("EventHandlerConfigurationHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestOriginHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestOptionsHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("GeneratedByInformationHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://welsadex.com/jalvazo/1/Execute", RequestNamespace="http://welsadex.com/jalvazo/1", ResponseNamespace="http://welsadex.com/jalvazo/1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ExecuteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ExecuteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Response Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Response)(this.results[0]));
            }
        }
    }
}
