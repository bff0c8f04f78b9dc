/*
 * Serves as the base for the module's cmdlets. ProcessRecord runs the subclass's InternalProcess
 * and hands any exception to the HandleException extension, which applies the caller's
 * ErrorAction. Subclasses call ExecuteRequest to send one Request to the management service: it
 * stamps the API version and origin header and runs the call under a RetryManager. There, an
 * ApiAccessDisabled reply that names a retry time becomes a throttling exception carrying a
 * suggested wait in milliseconds. Afterwards CheckForErrors raises InvalidOperationException for
 * failure responses and for create, update or delete responses that carry processing errors.
 * EndpointUrl and Environment sit in separate parameter sets, so a call binds one of them.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Management.Automation;
using System.Net;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using WelsaDex.Configuration;
using WelsaDex.Network;
using WelsaDex.Powershell.Core;
using WelsaDex.Powershell.Helper;
using ManagementProxy.ManagementService;
using ObteNix;

namespace WelsaDex.Powershell.Cmdlets
{
    public abstract class BaseCmdLet : PSCmdlet
    {
        /// <summary>
        /// Group 1 captures the two-digit month and day, four-digit year and time that follow the
        /// literal "Retry at (UTC): ". Group 0, the whole phrase, is what ThrowBackOffException
        /// replaces in the message.
        /// </summary>
        protected const string BACKOFF_TIME_REGEX_PATTERN = @"Retry at \(UTC\): (\d{2}/\d{2}/\d{4} \d{2}:\d{2}:\d{2})";

        protected const int MAX_RETRY_COUNT = 2;
        /// <summary>
        /// Milliseconds added to a future retry time before it is reported, so the suggested wait
        /// ends after the time the service stated.
        /// </summary>
        protected const int BACKOFF_TIME_MARGIN = 5 * 1000;
        protected static readonly int DefaultBatchSize = 100;
        /// <summary>
        /// Static and compiled, so the pattern is built once and shared by every cmdlet instance.
        /// </summary>
        protected static readonly Regex backoffTimeRegex = new Regex(BACKOFF_TIME_REGEX_PATTERN, RegexOptions.Compiled | RegexOptions.CultureInvariant);

        /// <summary>
        /// Read from configuration each time a cmdlet instance is created. ThrowBackOffException
        /// uses it as the wait in milliseconds when the retry time in the message cannot be parsed.
        /// </summary>
        protected readonly int DefaultBackoffTime = ConfigurationManager.Read<int>("ApiAccessDisabledDuration").Value;

        /// <summary>
        /// Built from the file version of this assembly. A version that cannot be parsed, or one
        /// whose major part is 0, gives null, and ExecuteRequest still assigns that null to
        /// Request.ApiVersion.
        /// </summary>
        protected static string ApiVersion
        {
            get
            {
                FileVersion fileVersion;
                if (FileVersion.TryParse(FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion, out fileVersion))
                {
                    if (0 < fileVersion.MajorVersion)
                    {
                        return fileVersion.ToString();
                    }
                }

                return null;
            }
        }

        public virtual string Url
        {
            get;
            set;
        }

        /// <summary>
        /// Mandatory only when the caller's arguments select the "Url" parameter set; PowerShell
        /// chooses between this and Environment by which of the two is bound.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "Specifies the endpoint to use.", ParameterSetName = "Url")]
        public virtual string EndpointUrl
        {
            get;
            set;
        }

        /// <summary>
        /// ValidateSet makes PowerShell reject any value outside the listed names before the cmdlet
        /// runs, comparing without regard to case by default.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Specifies the endpoint to use.", ParameterSetName = "Environment")]
        [ValidateSet("BT", "Beta", "Develop", "Release", "Test", "China", "Germany", "Alpha", "Today", "Sandbox-02", "Sandbox-03")]
        public virtual string Environment
        {
            get;
            set;
        }

        /// <summary>
        /// Every exception from InternalProcess, including those raised by ExecuteRequest and
        /// CheckForErrors, goes to HandleException. Depending on ErrorAction, that method writes it
        /// as a non-terminating error or ends the command.
        /// </summary>
        protected override void ProcessRecord()
        {
            try
            {
                this.InternalProcess();
            }
            catch (Exception ex)
            {
                this.HandleException(ex);
            }
        }

        /// <summary>
        /// The branch of RetrieveFiltersForParameter that fits the values: an assembly-qualified enum
        /// type name takes Enum, a string array StringArray, one non-bool value of a Boolean property
        /// Single, and every other value (object arrays, typed values) ObjectArray.
        /// </summary>
        protected static GetCmdletFilterParameterValueType GetFilterValueType(string propertyType, object[] parameterValues)
        {
            // Order matters here. A string[] for a "Boolean" property returns StringArray before
            // the Single test is reached, so Single applies only to a one-item array of another
            // type holding a non-bool, such as new object[] { "true" }.
            return propertyType.Contains(",") ? GetCmdletFilterParameterValueType.Enum
                : parameterValues is string[] ? GetCmdletFilterParameterValueType.StringArray
                : "Boolean" == propertyType && 1 == parameterValues.Length && !(parameterValues[0] is bool) ? GetCmdletFilterParameterValueType.Single
                : GetCmdletFilterParameterValueType.ObjectArray;
        }

        /// <summary>
        /// The name is compared using CompareOptions.OrdinalIgnoreCase. Subclasses may override
        /// these two methods to recognise other operator names.
        /// </summary>
        protected virtual bool ParseIsNullOperator(string paramName)
        {
            return Utils.EqualsNeutral("IsNull", paramName, CompareOptions.OrdinalIgnoreCase);
        }

        protected virtual bool ParseIsNotNullOperator(string paramName)
        {
            return Utils.EqualsNeutral("IsNotNull", paramName, CompareOptions.OrdinalIgnoreCase);
        }

        protected Response ExecuteRequest(string managementServiceUrl, Request request, bool? shouldUnmaskProperties = null)
        {
            Errors.AssertNotNullNorWhiteSpace(managementServiceUrl);
            Errors.AssertNotNull(request);

            // Process-wide static setting: it raises how much of an error response body can be
            // read, and it affects every HttpWebRequest created afterwards, not only this call.
            HttpWebRequest.DefaultMaximumErrorResponseLength = 1024 * 1024;

            ManagementService managementService = new ManagementService()
            {
                Url = managementServiceUrl
            };
            if (shouldUnmaskProperties != null)
            {
                // Check nullable before init shouldn't unmask headers
                managementService.RequestOptionsHeaderValue = new RequestOptionsHeader() { ShouldUnmaskProperties = shouldUnmaskProperties.Value };
            }

            // Always init request origin header
            managementService.RequestOriginHeaderValue = new RequestOriginHeader() { Origin = "PowerShellSDK" };

            // Set on every request so the service receives the module's version; when ApiVersion
            // is null, null is sent.
            request.ApiVersion = ApiVersion;

            // Assigned inside the retry action, so after Execute it holds the response from the
            // last attempt that reached the service.
            Response response = null;

            RetryManager manager = new RetryManager()
            {
                Action = ctx =>
                {
                    // A new protocol session wraps each attempt and is disposed as soon as Execute
                    // returns or throws.
                    using (var securityProtocolSession = new SecurityProtocolSession(SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12))
                    {
                        response = managementService.Execute(request);
                    }

                    // Runs inside the action, so a throttled reply surfaces as an exception within
                    // the retry loop instead of being returned as a normal response.
                    this.ThrowBackOffException(response);
                }
            };

            // Up to MAX_RETRY_COUNT retries, with CMDLET_SHORT_RETRY_INTERVAL passed as the delay setting.
            manager.RetryStrategy = RetryStrategies.PowerShellRetryStrategy(MAX_RETRY_COUNT, RetryStrategies.CMDLET_SHORT_RETRY_INTERVAL, false);
            manager.Execute();

            // Reached only once the retry manager returns. Failures other than throttling arrive
            // here as ordinary responses and are turned into exceptions.
            CheckForErrors(response);
            return response;
        }

        /// <summary>
        /// Acts only on a FailureResponse whose error code is ApiAccessDisabled. Any other response
        /// returns without effect and is left for CheckForErrors.
        /// </summary>
        private void ThrowBackOffException(Response response)
        {
            FailureResponse failureResponse = response as FailureResponse;
            if (failureResponse == null)
            {
                return;
            }

            if (ErrorCode.ApiAccessDisabled != failureResponse.ProcessingError.ErrorCode)
            {
                return;
            }

            Match match = backoffTimeRegex.Match(failureResponse.ProcessingError.Message);
            // With one capture group, a successful match always has two groups. A message without
            // a retry time is written as a warning and thrown unchanged.
            if (!match.Success || 2 != match.Groups.Count)
            {
                this.WriteWarning(failureResponse.ProcessingError.Message);
                throw new InvalidOperationException(failureResponse.ProcessingError.Message);
            }

            DateTime accessBackOffTime;
            long backOffTimeLeft;
            // The service writes the time month first whatever the user's culture, so it is
            // parsed with the invariant culture; an unparseable time gives the default backoff.
            if (!DateTime.TryParse(match.Groups[1].Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out accessBackOffTime))
            {
                backOffTimeLeft = this.DefaultBackoffTime;
            }
            else
            {
                // Calculate backoff time left and add it with margin which is 5 seconds
                backOffTimeLeft = Convert.ToInt64((accessBackOffTime - DateTime.UtcNow).TotalMilliseconds);
                // A time already passed gives 0 with no margin; 30 s ahead gives 35000 ms, shown
                // as "35000 ms", the unit BackoffTimeParser reads.
                backOffTimeLeft = 0 > backOffTimeLeft ? 0 : backOffTimeLeft + BACKOFF_TIME_MARGIN;
            }

            // Follow the rule of error message like "$message Suggested backoff time $time", message ends with a dot.
            string errorMessage = failureResponse.ProcessingError.Message.Replace(
                match.Groups[0].Value,
                string.Format(
                    "Suggested backoff time {0} ms.",
                    backOffTimeLeft));
            // The user sees the throttling notice as a warning. The caller gets the rewritten
            // message, in which only the matched "Retry at (UTC): ..." phrase has been replaced by
            // the suggested wait.
            this.WriteWarning(string.Format("Your request has been throttled. {0}", errorMessage));
            throw new InvalidOperationException(errorMessage);
        }

        /// <summary>
        /// Failure responses are checked first, and one with a null ProcessingError passes without
        /// throwing. Create, update and delete responses write every processing error to the
        /// verbose stream but build the exception from the first error only. A response of any
        /// other type, or null, returns silently.
        /// </summary>
        protected virtual void CheckForErrors(Response response)
        {
            FailureResponse failureResponse = response as FailureResponse;
            if (failureResponse != null)
            {
                this.WriteVerbose("Received failure response");
                if (failureResponse.ProcessingError != null)
                {
                    this.WriteVerbose("Received failure response error");
                    this.WriteVerbose(failureResponse.ProcessingError.Message);
                    throw new InvalidOperationException(PowerShellErrorMessages.GetErrorMessage(failureResponse.ProcessingError));
                }
            }

            CreateResponse createResponse = response as CreateResponse;
            if (createResponse != null)
            {
                this.WriteVerbose("Received create response");
                if (createResponse.ProcessingErrors != null && createResponse.ProcessingErrors.Length > 0)
                {
                    this.WriteVerbose("Received create response error");
                    foreach (ManagementProxy.ManagementService.ProcessingError error in createResponse.ProcessingErrors)
                    {
                        this.WriteVerbose(error.Message);
                    }

                    throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Create failed with '{0}'", PowerShellErrorMessages.GetErrorMessage(createResponse.ProcessingErrors[0])));
                }
            }

            UpdateResponse updateResponse = response as UpdateResponse;
            if (updateResponse != null)
            {
                this.WriteVerbose("Received update response");
                if (updateResponse.ProcessingErrors != null && updateResponse.ProcessingErrors.Length > 0)
                {
                    this.WriteVerbose("Received update response error");
                    foreach (ManagementProxy.ManagementService.ProcessingError error in updateResponse.ProcessingErrors)
                    {
                        this.WriteVerbose(error.Message);
                    }

                    throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Update failed with '{0}'", PowerShellErrorMessages.GetErrorMessage(updateResponse.ProcessingErrors[0])));
                }
            }

            DeleteResponse deleteResponse = response as DeleteResponse;
            if (deleteResponse != null)
            {
                this.WriteVerbose("Received delete response");
                if (deleteResponse.ProcessingErrors != null && deleteResponse.ProcessingErrors.Length > 0)
                {
                    this.WriteVerbose("Received delete response error");
                    foreach (ManagementProxy.ManagementService.ProcessingError error in deleteResponse.ProcessingErrors)
                    {
                        this.WriteVerbose(error.Message);
                    }

                    throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Delete failed with '{0}'", PowerShellErrorMessages.GetErrorMessage(deleteResponse.ProcessingErrors[0])));
                }
            }
        }

        protected abstract void InternalProcess();
    }
}
