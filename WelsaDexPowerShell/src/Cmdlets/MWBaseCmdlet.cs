/*
 * Runs web API calls for cmdlets and turns cmdlet filter text into SearchFilter objects.
 * ExecuteRequest builds a WebService for the endpoint chosen by Url, attaches origin, option and
 * access-control headers, and runs the call under a RetryManager. Per-ticket project sharing and
 * workgroup settings are kept between commands in a session variable. SaveTicketSettings writes
 * them as "bool:guid", and RetrieveTicketSettings reads them back inside ExecuteRequest. During
 * each attempt, ThrowBackOffException turns a throttled failure into an exception; afterwards,
 * CheckForErrors turns any remaining failure into an InvalidOperationException. The filter helpers
 * split input such as "lt 1/1/2013" into an operator and a value, then parse the value by property
 * type.
 */
using WelsaDex.Api;
using MigrationProxy.WebApi;
using System;
using System.Globalization;
using System.Linq;
using System.Management.Automation;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using WelsaDex.Powershell.Core;
using WelsaDex.Powershell.Helper;
using ObteNix;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Abstract: subclasses are the concrete cmdlets, and most helpers here are virtual so they can
    /// override request execution, error mapping and filter parsing.
    /// </summary>
    public abstract class MWBaseCmdLet : BaseCmdLet
    {
        /// <summary>
        /// Name of the session variable that holds one entry per ticket hash, each a string such as
        /// "True:&lt;guid&gt;"; ExecuteRequest reads it on every call made with a Ticket.
        /// </summary>
        const string PROJECT_SHARING_SESSION_VARIABLE = "ProjectSharingSessionVariable"; // stores the project sharing setting for every ticket. The setting activates/deactivates shared project item results

        /// <summary>
        /// A static constructor runs once, before the first instance or static member of this type
        /// is used, so AssemblyRedirector.Initialize is called before any derived cmdlet executes.
        /// </summary>
        static MWBaseCmdLet()  // static constructor
        {
            // required fix, in order to have a working SDK in PowerShell ISE
            WelsaDex.Powershell.Core.AssemblyRedirector.Initialize();
        }

        /// <summary>
        /// The ticket that represents the authenticated user
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "WelsaDex ticket.")]
        public virtual Ticket Ticket { get; set; }

        /// <summary>
        /// Resolution order: a blank Environment uses EndpointUrl when it is set, otherwise the
        /// "BT" entry. A non-blank Environment uses its own dictionary entry and ignores
        /// EndpointUrl. For example, Environment "XYZ" with no entry falls through to the "BT" URL
        /// instead of failing.
        /// </summary>
        public override string Url
        {
            get
            {
                if (string.IsNullOrWhiteSpace(Environment))
                {
                    if (!string.IsNullOrWhiteSpace(EndpointUrl))
                    {
                        return EndpointUrl;
                    }
                    else
                    {
                        return EnvironmentConstants.MWEndpointsDictionary["BT"];
                    }
                }
                else
                {
                    string url;
                    if (EnvironmentConstants.MWEndpointsDictionary.TryGetValue(Environment, out url))
                    {
                        return url;
                    }
                }
                // Reached only when a non-blank Environment names no dictionary entry.
                return EnvironmentConstants.MWEndpointsDictionary["BT"];
            }
        }

        /// <summary>
        /// Executes a request to the Migration Wizard API.
        /// </summary>
        /// <param name="request">The request to execute.</param>
        /// <param name="shouldUnmaskProperties">If this is null, do not send the header at all.</param>
        protected virtual Response ExecuteRequest(Request request, bool? shouldUnmaskProperties = null)
        {
            Errors.AssertNotNull(request);

            // This is a static HttpWebRequest setting, so it applies to every request in the
            // process, not just this one, and it is assigned again on each call.
            HttpWebRequest.DefaultMaximumErrorResponseLength = 1048576; // 1 MB

            // A new WebService is created per call, so headers set below never carry over to
            // another request.
            WebService service = new WebService { Url = this.Url };

            if (shouldUnmaskProperties.HasValue)
            {
                // setting (or not setting) the RequestOptionsHeader with the ShouldUnmaskProperties on false
                service.RequestOptionsHeaderValue = new MigrationProxy.WebApi.RequestOptionsHeader { ShouldUnmaskProperties = shouldUnmaskProperties.Value };
            }

            service.RequestOriginHeaderValue = new RequestOriginHeader { Origin = "PowerShellSDK" };

            // Overwrites any ApiVersion the caller had put on the request.
            request.ApiVersion = ApiVersion;

            if (null != this.Ticket)
            {
                // With nothing saved for this hash, RetrieveTicketSettings yields false and
                // Guid.Empty, and those values are still sent below.
                bool includeSharedProjects;
                Guid workgroupId;
                this.RetrieveTicketSettings(Ticket.Hash, out includeSharedProjects, out workgroupId); // they are set by SaveTicketSettings
                // Reuses the header already created for ShouldUnmaskProperties, if there is one;
                // replacing it would drop that flag.
                if (null == service.RequestOptionsHeaderValue)
                {
                    service.RequestOptionsHeaderValue = new MigrationProxy.WebApi.RequestOptionsHeader();
                }
                service.RequestOptionsHeaderValue.ShouldIncludeSharedProjects = includeSharedProjects;  // this activates the shared project item results based on the filter
                service.AccessControlHeaderValue = new AccessControlHeader { WorkgroupId = workgroupId }; // without this, we get the workgroup generally (no project could be shared in this workgroup)
            }

            // Assigned inside the lambda, so after Execute it holds the response of the last
            // attempt that ran.
            Response response = null;
            // The Action may run more than once, and each run reuses the same service and request
            // objects with their headers.
            RetryManager retryManager = new RetryManager
            {
                Action = (ExecutionContext context) =>
                {
                    // we have to use this, since many MW EXE files are using MigrationProxy.WebApi.
                    using (new WelsaDex.Network.SecurityProtocolSession(SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12))
                    {
                        // The protocol session wraps only this call and is disposed as soon as
                        // Execute returns, before the throttling check.
                        response = service.Execute(request);
                    }

                    // Only a throttled failure throws here; any other failure returns normally
                    // from the Action and is handled by CheckForErrors once retryManager.Execute
                    // returns.
                    this.ThrowBackOffException(response);
                }
            };
            retryManager.RetryStrategy = RetryStrategies.PowerShellRetryStrategy(MAX_RETRY_COUNT, RetryStrategies.CMDLET_SHORT_RETRY_INTERVAL, false);
            retryManager.Execute();

            // Runs once on the final response, not per attempt.
            this.CheckForErrors(response);

            return response;
        }

        /// <summary>
        /// Out values start as false and Guid.Empty and stay that way when no string was saved for
        /// this ticket hash.
        /// </summary>
        protected void RetrieveTicketSettings(string ticketHash, out bool includeSharedProjects, out Guid workgroupId)
        {
            Errors.AssertNotNullNorWhiteSpace(ticketHash, "ticketHash");

            workgroupId = Guid.Empty;
            includeSharedProjects = false;

            string ticketSettings = Utils.SafeToStringNeutral(CmdletUtils.GetSessionVariable(this, PROJECT_SHARING_SESSION_VARIABLE, ticketHash));
            if (string.IsNullOrWhiteSpace(ticketSettings))
            {
                return;
            }

            // "includeSharedProjects:wordgroupId"
            string[] splitedSettings = ticketSettings.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);

            // Exactly two parts are required. A Guid in default format has hyphens but no colon,
            // so "True:<guid>" splits into "True" and "<guid>"; any other shape fails the
            // assertion.
            Errors.Assert((null != splitedSettings && 2 == splitedSettings.Length), "Cannot parse ticket settings.");
            // Boolean.TryParse ignores case and surrounding white space, so "True" and "true" both
            // parse.
            Errors.Assert(Boolean.TryParse(splitedSettings[0], out includeSharedProjects), "Cannot parse project sharing option from ticket settings.");
            Errors.Assert(Guid.TryParse(splitedSettings[1], out workgroupId), "Cannot parse workgroup ID from the ticket settings.");
        }

        /// <summary>
        /// Stores or replaces the entry for this hash. A bool formats as "True" or "False" and the
        /// Guid in hyphenated form, which is the exact shape RetrieveTicketSettings parses; later
        /// ExecuteRequest calls with a Ticket of the same hash then send these values.
        /// </summary>
        protected void SaveTicketSettings(string ticketHash, bool includeSharedProjects, Guid workgroupId)
        {
            Errors.AssertNotNullNorWhiteSpace(ticketHash, "ticketHash");

            CmdletUtils.AddOrModifySessionVariable(this, PROJECT_SHARING_SESSION_VARIABLE, ticketHash, string.Format("{0}:{1}", includeSharedProjects, workgroupId));
        }

        /// <summary>
        /// Detects a throttled request and throws with the suggested backoff time, so the request can be retried
        /// </summary>
        private void ThrowBackOffException(Response response)
        {
            FailureResponse failureResponse = response as FailureResponse;
            // Any response that is not a failure passes through untouched.
            if (failureResponse == null)
            {
                return;
            }

            // Only Throttled errors are handled here; other failures are left to CheckForErrors.
            if (MigrationProxy.WebApi.ErrorCode.Throttled != failureResponse.ProcessingError.ErrorCode)
            {
                return;
            }

            Match backoffMatch = backoffTimeRegex.Match(failureResponse.ProcessingError.Message);
            // The regex must match with exactly one capture group holding the retry time;
            // Groups.Count includes group 0, hence 2. A throttled message without a recognisable
            // time is still thrown, with the server text unchanged.
            if (!backoffMatch.Success || 2 != backoffMatch.Groups.Count)
            {
                WriteWarning(failureResponse.ProcessingError.Message);
                throw new InvalidOperationException(failureResponse.ProcessingError.Message);
            }

            DateTime retryAfter;
            long backoffTime;
            // Time text that cannot be parsed falls back to DefaultBackoffTime instead of failing.
            if (!DateTime.TryParse(backoffMatch.Groups[1].Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out retryAfter))
            {
                backoffTime = DefaultBackoffTime;
            }
            else
            {
                // Milliseconds from now until the retry time, measured against DateTime.UtcNow.
                // For example, a time 3 s ahead gives 3000 plus BACKOFF_TIME_MARGIN, while a time
                // already passed gives 0 with no margin added.
                backoffTime = Convert.ToInt64((retryAfter - DateTime.UtcNow).TotalMilliseconds);
                backoffTime = backoffTime < 0 ? 0 : backoffTime + BACKOFF_TIME_MARGIN;
            }

            // Replaces the whole matched text (group 0), not just the time, with the computed
            // suggestion, and keeps the rest of the server message.
            string message = failureResponse.ProcessingError.Message.Replace(backoffMatch.Groups[0].Value, string.Format("Suggested backoff time {0} ms", backoffTime));
            WriteWarning(string.Format("Your request has been throttled. {0}", message));
            // Thrown even when parsing succeeds, because the exception is what marks the attempt
            // as throttled; backoffTime travels only inside the message text.
            throw new InvalidOperationException(message);
        }

        /// <summary>
        /// Checks the response and tries to detect any error and map it to a PowerShell error
        /// </summary>
        protected virtual void CheckForErrors(Response response)
        {
            // Error (Guid.Empty)
            FailureResponse failureResponse = response as FailureResponse;
            // Checks run in this order: failure, create, update, delete. A null response, or any
            // other response type, passes without error.
            if (failureResponse != null)
            {
                WriteVerbose("Received failure response");

                // A failure response whose ProcessingError is null is not treated as an error.
                if (failureResponse.ProcessingError != null)
                {
                    WriteVerbose("Received failure response error");
                    WriteVerbose(failureResponse.ProcessingError.Message);
                    // Raw text goes to the verbose stream, while the exception carries the message
                    // mapped by PowerShellErrorMessages.
                    throw new InvalidOperationException(PowerShellErrorMessages.GetErrorMessage(failureResponse.ProcessingError));
                }
            }

            // Check if create succeeded
            CreateResponse createResponse = response as CreateResponse;
            if (createResponse != null)
            {
                WriteVerbose("Received create response");
                if (createResponse.ProcessingErrors != null && createResponse.ProcessingErrors.Length > 0)
                {
                    WriteVerbose("Received create response error");
                    // Every processing error is written to verbose output, but only the first one
                    // is mapped into the exception.
                    foreach (var processingError in createResponse.ProcessingErrors)
                    {
                        WriteVerbose(processingError.Message);
                    }

                    throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Create failed with '{0}'", PowerShellErrorMessages.GetErrorMessage(createResponse.ProcessingErrors[0])));
                }
            }

            // Check if update succeeded
            UpdateResponse updateResponse = response as UpdateResponse;
            if (updateResponse != null)
            {
                WriteVerbose("Received update response");
                // Same handling as create, differing only in the message prefix.
                if (updateResponse.ProcessingErrors != null && updateResponse.ProcessingErrors.Length > 0)
                {
                    WriteVerbose("Received update response error");
                    foreach (var processingError in updateResponse.ProcessingErrors)
                    {
                        WriteVerbose(processingError.Message);
                    }

                    throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Update failed with '{0}'", PowerShellErrorMessages.GetErrorMessage(updateResponse.ProcessingErrors[0])));
                }
            }

            // Check if delete succeeded
            DeleteResponse deleteResponse = response as DeleteResponse;
            if (deleteResponse != null)
            {
                WriteVerbose("Received delete response");
                // Same handling as create and update, with a "Delete failed" prefix.
                if (deleteResponse.ProcessingErrors != null && deleteResponse.ProcessingErrors.Length > 0)
                {
                    WriteVerbose("Received delete response error");
                    foreach (var processingError in deleteResponse.ProcessingErrors)
                    {
                        WriteVerbose(processingError.Message);
                    }

                    throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Delete failed with '{0}'", PowerShellErrorMessages.GetErrorMessage(deleteResponse.ProcessingErrors[0])));
                }
            }
        }

        /// <summary>
        /// Dispatches on how the parameter's values are shaped (GetFilterValueType), whatever kind
        /// the caller names.
        /// </summary>
        protected virtual SearchFilter[] RetrieveFiltersForParameter(GetCmdletFilterParameterValueType parameterValueType, string propertyName, string propertyType, string parameterName, params object[] parameterValues)
        {
            SearchFilter[] searchFilters = null;
            // The parameterValueType argument is never read; only the result of GetFilterValueType
            // selects the case.
            switch (GetFilterValueType(propertyType, parameterValues))
            {
                case GetCmdletFilterParameterValueType.Single:
                    // SingleOrDefault throws if more than one value arrives, and the as cast turns
                    // a non-string value into null.
                    string stringParameterValue = parameterValues.SingleOrDefault() as string; // we only expect one
                    searchFilters = new SearchFilter[] { this.ProcessFilterParameter(propertyName, propertyType, parameterName, stringParameterValue) };
                    break;
                case GetCmdletFilterParameterValueType.Enum:
                    // All values go to the enum parser, which builds an In filter when there are
                    // several.
                    searchFilters = new SearchFilter[] { this.ProcessEnumFilterParameter(propertyName, propertyType, parameterName, parameterValues) };
                    break;
                case GetCmdletFilterParameterValueType.ObjectArray:
                    // Each value is parsed to propertyType, and all of them are combined into one
                    // In filter.
                    searchFilters = new SearchFilter[] { this.ProcessFilterInParameter(propertyName, propertyType, parameterName, parameterValues) };
                    break;
                case GetCmdletFilterParameterValueType.StringArray:
                    // Cast<string> throws if any value is not a string; each string then becomes
                    // its own filter with its own operator.
                    searchFilters = this.ProcessFilterParameterArray(propertyName, propertyType, parameterName, parameterValues.Cast<string>().ToArray());
                    break;
            }

            // Any result without a case above, None included, leaves searchFilters null and is
            // rejected here.
            Errors.AssertNotNull(searchFilters);
            return searchFilters;
        }

        // A single string value takes the Single branch.
        protected virtual SearchFilter[] RetrieveFiltersForParameter(GetCmdletFilterParameterValueType parameterValueType, string propertyName, string propertyType, string parameterName, string parameterValue)
        {
            // Bypasses GetFilterValueType and the null assertion, always producing a one-element
            // array or throwing.
            return new SearchFilter[] { this.ProcessFilterParameter(propertyName, propertyType, parameterName, parameterValue) };
        }

        // given a single string value from filter and convert it to a search filter
        // expected values should be parameterValueName, or <operator> parameterValueName
        protected virtual SearchFilter ProcessFilterParameter(string propertyName, string propertyType, string parameterName, string parameterValue)
        {
            Errors.AssertNotNullNorEmpty(parameterName);
            Errors.AssertNotNullNorEmpty(propertyType);
            Errors.AssertNotNullNorEmpty(propertyName);

            // Check for null / not null first since those packets will not use any label / math operator
            SearchFilter searchFilter = new SearchFilter { PropertyName = propertyName };
            // Both null keywords produce a null Value; only the operator differs.
            if (ParseIsNullOperator(parameterValue))
            {
                searchFilter.ComparisonOperator = ComparisonOperator.Equals;
                searchFilter.Value = null;
                return searchFilter;
            }
            if (ParseIsNotNullOperator(parameterValue))
            {
                searchFilter.ComparisonOperator = ComparisonOperator.NotEquals;
                searchFilter.Value = null;
                return searchFilter;
            }

            // Split the value into operation and value ('lt 1/1/2013' => 'lt', '1/1/2013')
            string[] operationSplit = parameterValue.Split(new char[] { ' ' }, 2);
            // The split happens at the first space only, so the value part may contain spaces: "ne
            // Foo Bar" gives operator "ne" and value "Foo Bar". A single token serves as both
            // operationSplit[0] and the value.
            string stringValue = operationSplit[operationSplit.Length - 1];

            // Expecting 'value' or 'operator value'
            Boolean matched = true;
            switch (propertyType)
            {
                case "String":
                    ComparisonOperator stringOp;
                    // String operators are matched without lowercasing, and a first token that is
                    // not an operator makes the whole input a literal. So "John Smith" gives
                    // Equals "John Smith", "NE x" gives Equals "NE x", and "ne Jo%" gives
                    // NotWildcard "Jo%".
                    if (operationSplit.Length != 1 && ParseStringOperator(operationSplit[0], parameterName, stringValue.Contains("%"), out stringOp))
                    {
                        searchFilter.Value = stringValue;
                        searchFilter.ComparisonOperator = stringOp;
                    }
                    else
                    {
                        searchFilter.Value = parameterValue;
                        // This wildcard test covers the whole input, so a bare "Jo%" becomes
                        // Wildcard.
                        searchFilter.ComparisonOperator = parameterValue.Contains("%") ? ComparisonOperator.Wildcard : ComparisonOperator.Equals;
                    }
                    break;
                case "Guid":
                    // Guid and Boolean accept only equality operators, lowercased first; for
                    // example, "NOT true" on a Boolean gives NotEquals true, while "lt x" throws.
                    if (1 == operationSplit.Length)
                    {
                        searchFilter.ComparisonOperator = ComparisonOperator.Equals;
                    }
                    else
                    {
                        searchFilter.ComparisonOperator = ParseBinaryOperator(operationSplit[0].ToLower(), parameterName);
                    }
                    searchFilter.Value = ParseFilterValue(stringValue, parameterName, propertyType);
                    break;
                case "Boolean":
                    if (1 == operationSplit.Length)
                    {
                        searchFilter.ComparisonOperator = ComparisonOperator.Equals;
                    }
                    else
                    {
                        searchFilter.ComparisonOperator = ParseBinaryOperator(operationSplit[0].ToLower(), parameterName);
                    }
                    // Booleans also accept integers through ParseFilterValue, so "ne 0" gives
                    // NotEquals false.
                    searchFilter.Value = ParseFilterValue(stringValue, parameterName, propertyType);
                    break;
                default:
                    // Other types, such as DateTime and the numeric types, fall through to the
                    // full operator set below; unsupported types are rejected by ParseFilterValue.
                    matched = false;
                    break;
            }

            // all cases handled
            if (matched)
            {
                return searchFilter;
            }

            // if there is only value, ignore operator and parse value
            if (1 == operationSplit.Length)
            {
                searchFilter.ComparisonOperator = ComparisonOperator.Equals;
            }
            else
            {
                // Here any first token must be an operator, so a value containing a space needs
                // one in front: "1/1/2013 10:00" throws, while "eq 1/1/2013 10:00" works.
                // Lowercasing lets "LT" match.
                searchFilter.ComparisonOperator = ParseOperator(operationSplit[0].ToLower(), parameterName);
            }
            // For example, "ge 5" with Int32 yields GreaterThanOrEqual and 5.
            searchFilter.Value = ParseFilterValue(stringValue, parameterName, propertyType);

            return searchFilter;
        }

        // parse filter value based on property
        protected virtual object ParseFilterValue(string filterValue, string parameterName, string propertyType)
        {
            Errors.AssertNotNullNorEmpty(parameterName);
            Errors.AssertNotNullNorEmpty(propertyType);

            // Each case returns a boxed value of that type or throws an ArgumentException naming
            // the parameter.
            switch (propertyType)
            {
                case "String":
                    // Strings are returned unchanged, null included.
                    return filterValue;
                case "Guid":
                    Guid guidValue;
                    if (!Guid.TryParse(filterValue, out guidValue))
                    {
                        throw new ArgumentException("Unable to parse Guid from \"" + parameterName + "\"");
                    }
                    return guidValue;
                case "Boolean":
                    Boolean booleanValue;
                    if (!Boolean.TryParse(filterValue, out booleanValue))
                    {
                        // Boolean not parsed, so try number
                        int numberValue;
                        // A Boolean may also be given as an integer: "0" is false, "5" or "-1" is
                        // true, and "yes" throws.
                        if (!Int32.TryParse(filterValue, out numberValue))
                        {
                            throw new ArgumentException("Unable to parse Boolean from \"" + parameterName + "\"");
                        }

                        return numberValue != 0;
                    }

                    return booleanValue;
                case "DateTime":
                    DateTime dateValue;
                    // Parsed with the invariant culture, so "1/1/2013" is read month first; extra
                    // white space is allowed.
                    if (!DateTime.TryParse(filterValue, CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AllowWhiteSpaces, out dateValue))
                    {
                        throw new ArgumentException("Unable to parse DateTime from \"" + parameterName + "\"");
                    }
                    return dateValue;
                case "Int16":
                    Int16 int16Value;
                    // NumberStyles.Any permits signs, thousands separators, parentheses and
                    // currency symbols, so "1,000" gives 1000. An out-of-range value, such as
                    // "40000" for Int16, fails and throws.
                    if (!Int16.TryParse(filterValue, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out int16Value))
                    {
                        throw new ArgumentException("Unable to parse Int16 from \"" + parameterName + "\"");
                    }
                    return int16Value;
                case "Int32":
                    Int32 int32Value;
                    if (!Int32.TryParse(filterValue, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out int32Value))
                    {
                        throw new ArgumentException("Unable to parse Int32 from \"" + parameterName + "\"");
                    }
                    return int32Value;
                case "Int64":
                    Int64 int64Value;
                    if (!Int64.TryParse(filterValue, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out int64Value))
                    {
                        throw new ArgumentException("Unable to parse Int64 from \"" + parameterName + "\"");
                    }
                    return int64Value;
                case "Double":
                    Double doubleValue;
                    // The same rules apply to Double, which also takes a decimal point and an
                    // exponent, so "1.5e3" gives 1500.
                    if (!Double.TryParse(filterValue, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out doubleValue))
                    {
                        throw new ArgumentException("Unable to parse Double from \"" + parameterName + "\"");
                    }
                    return doubleValue;
                default:
                    // Any other type name is rejected here; enum values are parsed in
                    // ProcessEnumFilterParameter instead.
                    throw new ArgumentException("Parameter type \"" + propertyType + "\" not supported");
            }
        }

        // given a single string value from filter and convert it to a search filter
        // expected values should be parameterValueName, or <operator> parameterValueName where operator is "==", "=", "eq", "exactly", "!=", "!", "ne", "not"
        protected virtual SearchFilter ProcessEnumFilterParameter(string propertyName, string variableType, string parameterName, params object[] parameterValues)
        {
            Errors.AssertNotNullNorEmpty(parameterName);
            Errors.AssertNotNullNorEmpty(variableType);
            Errors.AssertNotNullNorEmpty(propertyName);
            Errors.AssertNotNull(parameterValues);

            // expect only one string (the SearchFilter, not a list)
            SearchFilter searchFilter = new SearchFilter { PropertyName = propertyName };

            // if count is greater than 1, it must be a filter in list, where it does not support operators, only return results where field is equal to anything in the list
            if (1 < parameterValues.Length)
            {
                // Several values skip operator and null handling and are passed on as given,
                // without conversion to the enum type.
                searchFilter.ComparisonOperator = ComparisonOperator.In;
                searchFilter.Values = parameterValues;
                return searchFilter;
            }

            // Check for null / not null first since those packets will not use any label / math operator
            string stringValue = parameterValues[0] as string;
            // A single value that is not a string becomes null before the null-keyword checks.
            if (ParseIsNullOperator(stringValue))
            {
                searchFilter.ComparisonOperator = ComparisonOperator.Equals;
                searchFilter.Value = null;
                return searchFilter;
            }
            if (ParseIsNotNullOperator(stringValue))
            {
                searchFilter.ComparisonOperator = ComparisonOperator.NotEquals;
                searchFilter.Value = null;
                return searchFilter;
            }

            // Split the value into operation and value ('lt 1/1/2013' => 'lt', '1/1/2013')
            string[] operationSplit = stringValue.Split(' ');
            // Unlike ProcessFilterParameter, this splits on every space, so "ne Foo Bar" has three
            // parts and is rejected.
            if (operationSplit.Length > 2)
            {
                throw new ArgumentException("Unable to parse " + variableType + " from \"" + parameterName + "\"");
            }

            // 1 split means no operator was found
            if (operationSplit.Length == 1)
            {
                searchFilter.ComparisonOperator = ComparisonOperator.Equals;
            }
            else
            {
                // Only equality operators apply to enums.
                searchFilter.ComparisonOperator = ParseBinaryOperator(operationSplit[0].ToLower(), parameterName);
            }

            // Type.GetType must be able to resolve the name, which means it must be
            // namespace-qualified and, for types outside the calling assembly and mscorlib,
            // assembly-qualified.
            Type type = Type.GetType(variableType);
            try
            {
                // Parsing ignores case and also accepts numeric text and comma-separated names, so
                // "not user" matches a member named User and gives NotEquals.
                searchFilter.Value = Enum.Parse(type, operationSplit[operationSplit.Length - 1], true);
            }
            catch
            {
                // Any parse failure becomes an ArgumentException naming the token and the enum.
                throw new ArgumentException("Unable to find \"" + operationSplit[operationSplit.Length - 1] + "\" in \"" + type.Name + "\"");
            }

            return searchFilter;
        }

        // handle cases where there is a filter that need "properties IN (value1, value2)" logic
        protected virtual SearchFilter ProcessFilterInParameter(string propertyName, string propertyType, string parameterName, object[] parameterValues)
        {
            Errors.AssertHasData(parameterValues);
            Errors.AssertNotNullNorEmpty(parameterName);
            Errors.AssertNotNullNorEmpty(propertyType);
            Errors.AssertNotNullNorEmpty(propertyName);

            // Each value goes through Utils.SafeToStringNeutral and then ParseFilterValue, so
            // every element must parse as propertyType; a single failure throws for the whole set.
            object[] filterValues = parameterValues.Select(v => this.ParseFilterValue(Utils.SafeToStringNeutral(v), parameterName, propertyType)).ToArray();

            SearchFilter searchFilter = new SearchFilter { PropertyName = propertyName, ComparisonOperator = ComparisonOperator.In, Values = filterValues };

            return searchFilter;
        }

        // handle cases where every value of the parameter is processed as a separate filter
        protected virtual SearchFilter[] ProcessFilterParameterArray(string propertyName, string propertyType, string parameterName, string[] parameterValues)
        {
            Errors.AssertHasData(parameterValues);
            Errors.AssertNotNullNorEmpty(parameterName);
            Errors.AssertNotNullNorEmpty(propertyType);
            Errors.AssertNotNullNorEmpty(propertyName);

            // Each string is parsed independently, operator included, so "ge 5" and "lt 10" on
            // Int32 yield two filters: GreaterThanOrEqual 5 and LessThan 10.
            SearchFilter[] searchFilters = parameterValues.Select(p => this.ProcessFilterParameter(propertyName, propertyType, parameterName, p)).ToArray();

            return searchFilters;
        }

        // accepted operator params
        protected virtual ComparisonOperator ParseOperator(string op, string paramName)
        {
            ComparisonOperator co = ComparisonOperator.Equals;
            // Callers lowercase op first, so only lowercase aliases are listed; an unknown token
            // throws instead of keeping the initial Equals.
            switch (op)
            {
                case "<=":
                case "le":
                    co = ComparisonOperator.LessThanOrEqual;
                    break;
                case ">=":
                case "ge":
                    co = ComparisonOperator.GreaterThanOrEqual;
                    break;
                case "<":
                case "lt":
                // "before" and "after" are plain aliases and apply to any property type routed
                // here, not only dates.
                case "before":
                    co = ComparisonOperator.LessThan;
                    break;
                case ">":
                case "gt":
                case "after":
                    co = ComparisonOperator.GreaterThan;
                    break;
                case "==":
                case "=":
                case "eq":
                case "exactly":
                    co = ComparisonOperator.Equals;
                    break;
                case "!=":
                case "!":
                case "ne":
                case "not":
                    co = ComparisonOperator.NotEquals;
                    break;
                default:
                    throw new ArgumentException("Unable to parse operator from \"" + paramName + "\"");
            }

            return co;
        }

        /// <summary>
        /// This is the equality-only subset of ParseOperator, used for Guid, Boolean and enum
        /// filters, where ordering operators throw.
        /// </summary>
        protected virtual ComparisonOperator ParseBinaryOperator(string op, string paramName)
        {
            ComparisonOperator compOp = ComparisonOperator.Equals;

            switch (op)
            {
                case "==":
                case "=":
                case "eq":
                case "exactly":
                    compOp = ComparisonOperator.Equals;
                    break;
                case "!=":
                case "!":
                case "ne":
                case "not":
                    compOp = ComparisonOperator.NotEquals;
                    break;
                default:
                    throw new ArgumentException("Unable to parse operator from \"" + paramName + "\"");
            }

            return compOp;
        }

        /// <summary>
        /// Unlike the other operator parsers, this one reports an unknown token by returning false,
        /// so ProcessFilterParameter can treat the whole input as a literal string. Its caller does
        /// not lowercase op.
        /// </summary>
        protected virtual Boolean ParseStringOperator(string op, string paramName, Boolean isWildCard, out ComparisonOperator compOp)
        {
            compOp = ComparisonOperator.Equals;

            switch (op)
            {
                case "==":
                case "=":
                case "eq":
                case "exactly":
                    // When the value contains "%", equality becomes Wildcard and negation becomes
                    // NotWildcard; otherwise equality leaves compOp at Equals.
                    if (isWildCard)
                    {
                        compOp = ComparisonOperator.Wildcard;
                    }
                    break;
                case "!=":
                case "!":
                case "ne":
                case "not":
                    if (isWildCard)
                    {
                        compOp = ComparisonOperator.NotWildcard;
                    }
                    else
                    {
                        compOp = ComparisonOperator.NotEquals;
                    }
                    break;
                default:
                    return false;
            }

            return true;
        }
    }
}
