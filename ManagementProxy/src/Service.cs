/*
 * Wraps the SOAP client's Execute operation with bearer-token authentication and response
 * checking, and adds helpers that convert between property or value wrapper types and plain
 * objects. A caller sets Token, then calls ExecuteAndCheck or ExecuteAndCheckAsync with the
 * response type it expects. Both send the request through Execute and pass the reply to
 * CheckResponse, which either returns it typed or throws an ApplicationException carrying an
 * ErrorCode in its Data. The first use of SafeExecution registers a certificate validation
 * callback on the process-wide ServicePointManager.
 */
namespace ManagementProxy.ManagementService
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Threading.Tasks;
    using System.Web.Services.Protocols;
    using System.Net;
    using System.Net.Security;
    using System.Security.Cryptography.X509Certificates;

    public partial class ManagementService
    {
        /// <summary>
        /// Sent as a bearer credential on every outgoing request; a null or whitespace value means
        /// no Authorization header is added.
        /// </summary>
        public string Token
        {
            get; set;
        }
        
        /// <summary>
        /// SoapHttpClientProtocol calls this for each request it builds, so changing Token between
        /// calls takes effect on the next call. For example, Token "abc" produces the header
        /// "Authorization: Bearer abc".
        /// </summary>
        protected override WebRequest GetWebRequest(Uri uri)
        {
            WebRequest request = base.GetWebRequest(uri);
            if (!String.IsNullOrWhiteSpace(Token))
            {
                request.Headers.Add("Authorization", string.Format("Bearer {0}", this.Token));
            }
            
            return request;
        }
    }

    public static partial class PropertyBaseExtensions
    {
        /// <summary>
        /// Unwraps the Value of the five known property subclasses, tested in this order; null
        /// input or any other subclass returns null.
        /// </summary>
        public static object GetValue(this PropertyBase propertyBase)
        {
            if (propertyBase == null)
            {
                return null;
            }

            if (propertyBase is PropertyString)
            {
                return (propertyBase as PropertyString).Value;
            }
            if (propertyBase is PropertyBool)
            {
                return (propertyBase as PropertyBool).Value;
            }
            if (propertyBase is PropertyLong)
            {
                return (propertyBase as PropertyLong).Value;
            }
            if (propertyBase is PropertyDouble)
            {
                return (propertyBase as PropertyDouble).Value;
            }
            if (propertyBase is PropertyDateTime)
            {
                return (propertyBase as PropertyDateTime).Value;
            }

            return null;
        }
    }

    public static partial class SafeExecution
    {
        /// <summary>
        /// Combines with + so any callback already registered stays in the invocation list. Runs
        /// once, before the first use of any SafeExecution member.
        /// </summary>
        static SafeExecution()
        {
            ServicePointManager.ServerCertificateValidationCallback =
                ServicePointManager.ServerCertificateValidationCallback + ValidateRemoteCertificate;
        }

        private static bool ValidateRemoteCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors policyErrors)
        {
            // Accepts the server certificate only when the TLS handshake reported no policy
            // errors.
            return policyErrors == SslPolicyErrors.None;
        }

        public static TResponse ExecuteAndCheck<TResponse>(this ManagementService managementService, Request request) where TResponse : Response
        {
            Response response = managementService.Execute(request);
            return managementService.CheckResponse<TResponse>(request, response);
        }

        public static async Task<TResponse> ExecuteAndCheckAsync<TResponse>(this ManagementService managementService, Request request) where TResponse : Response
        {
            // Bridges the Begin/End pair to a Task, passing no async state, so the same checking
            // runs after the await as in the synchronous path.
            Response response = await Task<Response>.Factory.FromAsync(managementService.BeginExecute, managementService.EndExecute, request, null);

            return managementService.CheckResponse<TResponse>(request, response);
        }

        /// <summary>
        /// Checks run in order: failure replies first, then a type mismatch, then per-item
        /// processing errors on create, update and delete replies.
        /// </summary>
        public static TResponse CheckResponse<TResponse>(this ManagementService managementService, Request request, Response response) where TResponse : Response
        {
            FailureResponse failureResponse = response as FailureResponse;

            if (failureResponse != null)
            {
                // Asking for FailureResponse itself returns the failure instead of throwing.
                if (typeof(TResponse) == typeof(FailureResponse))
                {
                    return response as TResponse;
                }

                List<string> messageParts = new List<string>();
                messageParts.Add(string.Format(CultureInfo.InvariantCulture, "{0} error.", typeof(TResponse).Name));

                if (failureResponse.ProcessingError != null)
                {
                    messageParts.Add(GetProcessingErrorInfo(failureResponse.ProcessingError));
                }

                // Falls back to ErrorCode.Unknown when the failure carries no ProcessingError.
                Exception exception = new ApplicationException(string.Join(" ", messageParts.ToArray()))
                    .SetErrorCode(failureResponse.ProcessingError != null ? failureResponse.ProcessingError.ErrorCode : ErrorCode.Unknown);

                // AuthenticatedRequest instances are never attached to the exception; other
                // requests are stored under the "response" key.
                if (!(request is AuthenticatedRequest))
                {
                    exception.Data["response"] = request;
                }

                throw exception;
            }
            else
            {
                // The as-cast also accepts subclasses; for example, a BindOrganizationResponse
                // passes when TResponse is LoginResponse.
                TResponse correctResponse = response as TResponse;

                if (correctResponse == null)
                {
                    List<string> messageParts = new List<string>();
                    messageParts.Add(string.Format(CultureInfo.InvariantCulture, "{0} error.", typeof(TResponse).Name));
                    // Names the actual runtime type so the message shows what arrived instead of
                    // the expected type.
                    messageParts.Add(string.Format(CultureInfo.InvariantCulture, "{0} unexpected.", response.GetType().Name));

                    Exception exception = new ApplicationException(string.Join(" ", messageParts.ToArray()))
                        .SetErrorCode(ErrorCode.Unknown);

                    if (!(request is AuthenticatedRequest))
                    {
                        exception.Data["response"] = request;
                    }

                    throw exception;
                }
                
                ProcessingError[] processingErrors = null;
                
                CreateResponse createResponse = response as CreateResponse;
                if (createResponse != null)
                {
                    processingErrors = createResponse.ProcessingErrors;
                }

                UpdateResponse updateResponse = response as UpdateResponse;
                if (updateResponse != null)
                {
                    processingErrors = updateResponse.ProcessingErrors;
                }

                DeleteResponse deleteResponse = response as DeleteResponse;
                if (deleteResponse != null)
                {
                    processingErrors = deleteResponse.ProcessingErrors;
                }

                // For example, a CreateResponse with errors "A" and "B" throws "CreateResponse
                // error. A B", coded with the ErrorCode of "A". A null or empty array lets the
                // response through.
                if (processingErrors != null && processingErrors.Length > 0)
                {
                    List<string> messageParts = new List<string>();
                    messageParts.Add(string.Format(CultureInfo.InvariantCulture, "{0} error.", typeof(TResponse).Name));

                    foreach (ProcessingError processingError in processingErrors)
                    {
                        messageParts.Add(GetProcessingErrorInfo(processingError));
                    }

                    Exception exception = new ApplicationException(string.Join(" ", messageParts.ToArray()))
                        .SetErrorCode(processingErrors[0].ErrorCode);

                    if (!(request is AuthenticatedRequest))
                    {
                        exception.Data["response"] = request;
                    }

                    throw exception;
                }

                return correctResponse;
            }
        }

        private static string GetProcessingErrorInfo(ProcessingError processingError)
        {
            return processingError.Message;
        }

        /// <summary>
        /// Stores the code under the key "ErrorCode". Data.Add throws on a duplicate key, so call
        /// this only once per exception.
        /// </summary>
        private static Exception SetErrorCode(this Exception exception, ErrorCode code)
        {
            exception.Data.Add(typeof(ErrorCode).Name, code);
            return exception;
        }
    }

    public static partial class ValueBaseExtensions
    {
        public static ValueBase CreateValueBase(this object value)
        {
            if (value == null)
            {
                return null;
            }

            // Compares exact runtime types, so only a string becomes a ValueString; every other
            // type returns null.
            Type valueType = value.GetType();

            if (typeof(string) == valueType)
            {
                return new ValueString() { Value = (string)value };
            }

            return null;
        }
    }
}
