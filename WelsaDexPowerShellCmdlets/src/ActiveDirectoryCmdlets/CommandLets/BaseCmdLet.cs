/*
 * Shared base for cmdlets that call the web service. It resolves the endpoint from an explicit Url
 * or an Environment name, gets an authentication ticket from credentials, and sends requests.
 * Every request, including the authentication request made by GetTicket, goes through
 * ExecuteRequest. ExecuteRequest builds a WebService for the resolved Url, retries lock-contention
 * failures, and passes each response to CheckForErrors. CheckForErrors turns failure, create,
 * update and delete errors into an InvalidOperationException.
 */
using System;
using System.Globalization;
using System.Management.Automation;
using System.Net;
using System.Threading;
using WelsaDex;
using WelsaDex.Api;
using MigrationProxy.WebApi;
using WelsaDexRequest = MigrationProxy.WebApi.Request;
using WelsaDexResponse = MigrationProxy.WebApi.Response;
using WebService = MigrationProxy.WebApi.WebService;

namespace ActiveDirectoryCmdlets.CommandLets
{
    /// <summary>
    /// Derived cmdlets inherit the parameters below. Url belongs only to the "Url" parameter set;
    /// the parameters with no ParameterSetName belong to every set.
    /// </summary>
    public abstract class BaseCmdLet : PSCmdlet
    {
        [Parameter(Mandatory = false)] public PSCredential Credentials;
        /// <summary>
        /// When bound, GetTicket() returns this ticket as is, and Credentials and UserId are not
        /// used to authenticate.
        /// </summary>
        [Parameter(Mandatory = false)] public Ticket Ticket;
        /// <summary>
        /// ExecuteRequest makes at most this many attempts when a deadlock or busy error occurs,
        /// and sleeps RetrySleep milliseconds between attempts.
        /// </summary>
        internal readonly int MaximumRetries = 3;
        internal readonly int RetrySleep = 1000;
        /// <summary>
        /// Guid.Empty means no impersonation; any other value is sent as ImpersonateUserId when
        /// authenticating.
        /// </summary>
        [Parameter(Mandatory = false)] public Guid UserId = Guid.Empty;

        [Parameter(Mandatory = false)]
        [ValidateSet("BT", "Beta", "Develop", "Release", "Test", "China", "Germany", "Alpha", "Today", "Sandbox-02", "Sandbox-03")]
        public string Environment;

        /// <summary>
        /// Holds the explicitly bound Url; when it is null or whitespace, the getter falls back to
        /// Environment.
        /// </summary>
        private string boundUrl;

        [Parameter(Mandatory = false, ParameterSetName = "Url")]
        public string Url
        {
            set { boundUrl = value; }
            // Resolves in order: the explicit Url, then the endpoint for Environment, then the
            // "BT" endpoint. For example, with Url unset and Environment "Beta", it returns the
            // "Beta" entry if the dictionary has one, otherwise the "BT" entry.
            get
            {
                if (!string.IsNullOrWhiteSpace(boundUrl))
                {
                    return boundUrl;
                }
                if (string.IsNullOrWhiteSpace(Environment))
                {
                    return EnvironmentConstants.MWEndpointsDictionary["BT"];
                }
                string url;
                if (EnvironmentConstants.MWEndpointsDictionary.TryGetValue(Environment, out url))
                {
                    return url;
                }
                return EnvironmentConstants.MWEndpointsDictionary["BT"];
            }
        }

        /// <summary>
        /// Authenticates with the given credentials and returns the resulting ticket, impersonating
        /// userId unless it is Guid.Empty. If the user name or password is missing, it writes a
        /// warning and throws NullReferenceException.
        /// </summary>
        protected Ticket GetTicket(PSCredential credentials, Guid userId)
        {
            Errors.AssertNotNull(credentials);
            Errors.AssertNotNull(userId);

            if (credentials == null)
            {
                WriteWarning("ERROR: MigrationWiz credentials not specified");
                throw new NullReferenceException("MigrationWiz credentials not specified");
            }

            var username = credentials.UserName;
            string password = credentials.GetNetworkCredential().Password;

            if (string.IsNullOrEmpty(username))
            {
                WriteWarning("ERROR: User name not specified");
                throw new NullReferenceException("Specify a user name");
            }

            if (string.IsNullOrEmpty(password))
            {
                WriteWarning("ERROR: Password not specified");
                throw new NullReferenceException("Specify a password");
            }

            var authRequest = new AuthenticateRequest();
            authRequest.EmailAddress = username;
            authRequest.Password = password;
            if (userId != Guid.Empty)
            {
                authRequest.ImpersonateUserId = userId;
            }
            // Goes through the same retry and error checks as any other request.
            var authResponse = (AuthenticateResponse)ExecuteRequest(authRequest);

            // A privileged ticket obtained without impersonation is swapped for one that
            // impersonates the ticket's own UserId. The recursive call passes that id as userId,
            // so it only recurses again if the id is Guid.Empty.
            if (authResponse.Ticket.IsPrivileged && userId == Guid.Empty)
            {
                WriteDebug("Priviledged and impersonating self");
                return GetTicket(credentials, authResponse.Ticket.UserId);
            }

            return authResponse.Ticket;
        }

        /// <summary>
        /// Prefers a bound Ticket. Otherwise it authenticates again on every call, so repeated
        /// calls send repeated authentication requests.
        /// </summary>
        protected Ticket GetTicket()
        {
            if (Ticket != null)
            {
                return Ticket;
            }
            return GetTicket(Credentials, UserId);
        }

        /// <summary>
        /// Only exceptions whose message contains "deadlocked" or "busy" are retried. Any other
        /// exception, including those thrown by CheckForErrors, propagates at once.
        /// </summary>
        protected WelsaDexResponse ExecuteRequest(WelsaDexRequest request)
        {
            Errors.AssertNotNull(request);

            int retryCount = 0;

            while (true)
            {
                try
                {
                    // This is a static setting, so it changes the error-response length limit for
                    // every HttpWebRequest in the process, not only this one.
                    HttpWebRequest.DefaultMaximumErrorResponseLength = 0x100000;
                    // A new WebService is built on each attempt, so Url is read again every time.
                    var webSvc = new WebService { Url = Url };
                    var response = webSvc.Execute(request);

                    CheckForErrors(response);
                    return response;
                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("deadlocked") || ex.Message.Contains("busy"))
                    {
                        retryCount++;
                        // With MaximumRetries 3, the first two busy failures raise retryCount to 1
                        // and 2 and sleep. The third raises it to 3 and rethrows: at most three
                        // attempts and two one-second waits.
                        if (retryCount >= MaximumRetries)
                        {
                            throw;
                        }
                        Thread.Sleep(RetrySleep);
                    }
                    else
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Each check is a separate type test, so a response runs every branch whose type it
        /// matches. If no branch throws, the method returns quietly.
        /// </summary>
        protected void CheckForErrors(WelsaDexResponse response)
        {
            Errors.AssertNotNull(response);

            // general errors
            var failureResponse = response as FailureResponse;
            if (failureResponse != null)
            {
                WriteVerbose("Received failure response");
                // A failure response without a ProcessingError is not treated as an error here.
                if (failureResponse.ProcessingError != null)
                {
                    WriteWarning(string.Format(CultureInfo.InvariantCulture, "ERROR: Received failure response error: {0}", failureResponse.ProcessingError.Message));
                    throw new InvalidOperationException(failureResponse.ProcessingError.Message);
                }
            }

            // create errors
            var createResponse = response as CreateResponse;
            if (createResponse != null)
            {
                WriteVerbose("Received create response");
                // Every error message is written out, but only the first one goes into the
                // exception message.
                if (createResponse.ProcessingErrors != null && createResponse.ProcessingErrors.Length > 0)
                {
                    WriteWarning("ERROR: Received create response error:");
                    foreach (var entity in createResponse.ProcessingErrors)
                    {
                        WriteWarning(entity.Message);
                    }
                    throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Create failed with '{0}'", createResponse.ProcessingErrors[0].Message));
                }
            }

            // update errors
            var updateResponse = response as UpdateResponse;
            if (updateResponse != null)
            {
                WriteVerbose("Received update response");

                if (updateResponse.ProcessingErrors != null && updateResponse.ProcessingErrors.Length > 0)
                {
                    WriteWarning("ERROR: Received update response error:");
                    foreach (var entity in updateResponse.ProcessingErrors)
                    {
                        // These per-error messages go to the verbose stream, so they appear only
                        // with -Verbose; the warning above is always written.
                        WriteVerbose(entity.Message);
                    }
                    throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Update failed with '{0}'", updateResponse.ProcessingErrors[0].Message));
                }
            }

            // delete errors
            var deleteResponse = response as DeleteResponse;
            if (deleteResponse != null)
            {
                WriteVerbose("Received delete response");

                if (deleteResponse.ProcessingErrors != null && deleteResponse.ProcessingErrors.Length > 0)
                {
                    WriteWarning("ERROR: Received delete response error:");
                    foreach (var entity in deleteResponse.ProcessingErrors)
                    {
                        // As with updates, individual delete errors are written to the verbose
                        // stream.
                        WriteVerbose(entity.Message);
                    }
                    throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Delete failed with '{0}'", deleteResponse.ProcessingErrors[0].Message));
                }
            }
        }
    }
}
