/*
 * Extension methods that let a cmdlet report exceptions according to its ErrorAction, edit the
 * session's $PSDefaultParameterValues table, keep keyed values in Hashtable session variables, and
 * re-run itself by name. HandleException builds one record for the exception and, when there is an
 * inner exception, a second record for the deepest one found by GetInnerMostException. The
 * ErrorAction value then decides whether the records are written or the main record ends the
 * command. InvokeSingleCmdlet relies on GetName, which reads the verb and noun from the cmdlet's
 * CmdletAttribute.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Language;

namespace WelsaDex.Powershell.Helper
{
    public static class CmdletUtils
    {
        private static readonly string ERROR_ACTION_KEY = "ErrorAction";
        private static readonly string DEFAULT_PARAMETER_VALUES_DICTIONARY_NAME = "PSDefaultParameterValues";

        public static void HandleException(this PSCmdlet cmdlet, Exception exception)
        {
            Errors.AssertNotNull(cmdlet);
            Errors.AssertNotNull(exception);

            // pass PipelineStoppedException as it's
            if (exception is PipelineStoppedException)
            {
                // Rethrown rather than written as an error, so a stopped pipeline keeps unwinding
                // instead of being reported as a failure.
                throw exception;
            }

            var cmdletArguments = cmdlet.MyInvocation.BoundParameters;
            // Only an -ErrorAction bound on this call is read; $ErrorActionPreference is not
            // consulted, so without the parameter the choice is Continue.
            ActionPreference actionPreference = cmdletArguments.ContainsKey(ERROR_ACTION_KEY)
                ? (ActionPreference)cmdletArguments[ERROR_ACTION_KEY]
                : ActionPreference.Continue;

            var mainErrorRecord = new ErrorRecord(exception, cmdlet.GetType().Name, ErrorCategory.InvalidOperation, cmdlet);
            ErrorRecord hiddenErrorRecord = null;
            if (!Utils.IsNull(exception.InnerException))
            {
                // Built from the innermost exception rather than the direct inner one: with a
                // chain outer → A → B, the hidden record wraps B.
                hiddenErrorRecord = new ErrorRecord(GetInnerMostException(exception), cmdlet.GetType().Name + ": InnerException", ErrorCategory.InvalidOperation, cmdlet);
            }

            switch (actionPreference)
            {
                // Continue, Ignore and SilentlyContinue all write both records as non-terminating
                // errors. What happens to them afterwards is left to PowerShell.
                case ActionPreference.Continue:
                case ActionPreference.Ignore:
                    // record all errors and continue
                    cmdlet.WriteError(mainErrorRecord);
                    if (!Utils.IsNull(hiddenErrorRecord))
                    {
                        cmdlet.WriteError(hiddenErrorRecord);
                    }

                    break;
                case ActionPreference.SilentlyContinue:
                    // record all errors Silently but continue
                    cmdlet.WriteError(mainErrorRecord);
                    if (!Utils.IsNull(hiddenErrorRecord))
                    {
                        cmdlet.WriteError(hiddenErrorRecord);
                    }

                    break;
                case ActionPreference.Stop:
                    // record inner error and Stop (throw terminating error)
                    if (!Utils.IsNull(hiddenErrorRecord))
                    {
                        cmdlet.WriteError(hiddenErrorRecord);
                    }

                    // The inner record is written first because ThrowTerminatingError does not
                    // return; the main record ends the command.
                    cmdlet.ThrowTerminatingError(mainErrorRecord);
                    break;
                case ActionPreference.Inquire:
                    // also record all errors and Stop (if user deny Continue) 
                    if (!cmdlet.ShouldProcess("Current process"))
                    {
                        if (!Utils.IsNull(hiddenErrorRecord))
                        {
                            cmdlet.WriteError(hiddenErrorRecord);
                        }

                        cmdlet.ThrowTerminatingError(mainErrorRecord);
                    }
                    else
                    {
                        cmdlet.WriteError(mainErrorRecord);
                        if (!Utils.IsNull(hiddenErrorRecord))
                        {
                            cmdlet.WriteError(hiddenErrorRecord);
                        }
                    }

                    break;
                default:
                    // Reached for any ActionPreference member without a case above, such as
                    // Suspend.
                    throw new InvalidEnumArgumentException(actionPreference.ToString() + " is not present in Enum ActionPreference");
            }
        }

        public static void AddOrModifyDefaultParameterValue(this PSCmdlet cmdlet, string parameterPattern, object defaultParameterValue)
        {
            Errors.AssertNotNull(cmdlet);
            Errors.AssertNotNullNorWhiteSpace(parameterPattern);
            Errors.AssertNotNull(defaultParameterValue);

            // Precondition: $PSDefaultParameterValues must hold a Hashtable, otherwise the as-cast
            // gives null and the next line throws NullReferenceException. Keys take PowerShell's
            // "CmdletName:ParameterName" form, and an existing key is overwritten.
            var defaultParameterValuesDictionary = cmdlet.SessionState.PSVariable.GetValue(DEFAULT_PARAMETER_VALUES_DICTIONARY_NAME) as Hashtable;
            defaultParameterValuesDictionary[parameterPattern] = defaultParameterValue;
            return;
        }

        public static void RemoveDefaultParameterValue(this PSCmdlet cmdlet, string parameterPattern)
        {
            Errors.AssertNotNull(cmdlet);
            Errors.AssertNotNullNorWhiteSpace(parameterPattern);

            var defaultParameterValuesDictionary = cmdlet.SessionState.PSVariable.GetValue(DEFAULT_PARAMETER_VALUES_DICTIONARY_NAME) as Hashtable;
            // Removing a key that is absent does nothing.
            defaultParameterValuesDictionary.Remove(parameterPattern);
            return;
        }

        /// <summary>
        /// Returns null when session state is unavailable, when the variable is missing or not a
        /// Hashtable, or when the key is absent. A stored null therefore cannot be told apart from
        /// these cases.
        /// </summary>
        public static object GetSessionVariable(this PSCmdlet cmdlet, string dictionaryVariableName, string dictionaryVariableKey)
        {
            Errors.AssertNotNull(cmdlet);
            Errors.AssertNotNullNorWhiteSpace(dictionaryVariableName, "dictionaryVariableName");
            Errors.AssertNotNullNorWhiteSpace(dictionaryVariableKey, "dictionaryVariableKey");

            if (cmdlet.SessionState?.PSVariable == null)
            {
                return null;
            }

            Hashtable dictionaryVariableValue = cmdlet.SessionState.PSVariable.GetValue(dictionaryVariableName) as Hashtable;
            if (dictionaryVariableValue == null)
            {
                return null;
            }

            if (!dictionaryVariableValue.ContainsKey(dictionaryVariableKey))
            {
                return null;
            }

            return dictionaryVariableValue[dictionaryVariableKey];
        }

        public static void AddOrModifySessionVariable(this PSCmdlet cmdlet, string dictionaryVariableName, string dictionaryVariableKey, object dictionaryVariableValue)
        {
            Errors.AssertNotNull(cmdlet);
            Errors.AssertNotNullNorWhiteSpace(dictionaryVariableName);
            Errors.AssertNotNullNorWhiteSpace(dictionaryVariableKey);
            Errors.AssertNotNull(dictionaryVariableValue);

            if (cmdlet.SessionState?.PSVariable == null)
            {
                return;
            }

            // A missing variable, or one holding something other than a Hashtable, is replaced by
            // a new Hashtable. That table uses default key equality, so its string keys are
            // case-sensitive, unlike a table written as @{} in a script.
            Hashtable dictionary = cmdlet.SessionState.PSVariable.GetValue(dictionaryVariableName) as Hashtable;
            if (dictionary == null)
            {
                dictionary = new Hashtable();
                cmdlet.SessionState.PSVariable.Set(dictionaryVariableName, dictionary);
            }

            dictionary[dictionaryVariableKey] = dictionaryVariableValue;
        }

        // Passed in exception must not be null
        // If innermost exception is null, null is returned;
        // Look for innermostException at most 10 level deep
        private static Exception GetInnerMostException(Exception exception)
        {
            Errors.AssertNotNull(exception);

            // innerException is already null
            if (Utils.IsNull(exception.InnerException))
            {
                return null;
            }

            Exception innerMostException = exception.InnerException;
            // Takes at most 10 further steps past the first inner exception: with 15 nested inner
            // exceptions, the 11th is returned.
            for (int i = 0; !Utils.IsNull(innerMostException.InnerException) && i < 10; i++)
            {
                innerMostException = innerMostException.InnerException;
            }

            return innerMostException;
        }


        /// <summary>
        /// Invokes a cmdlet inside PowerShell and returns its results
        /// </summary>
        /// <typeparam name="T">Type of cmdlet results</typeparam>
        /// <param name="cmdlet">PSCmdlet instance calling this method (normal usage would be to pass "this" as argument)</param>
        /// <param name="paramDictionary">Parameters to be used by cmdlet</param>
        /// <param name="errors">Returned cmdlet error(s), if any</param>
        /// <returns>Results produced by cmdlet</returns>
        public static T InvokeSingleCmdlet<T>(this PSCmdlet cmdlet, IDictionary paramDictionary, out PSDataCollection<ErrorRecord> errors)
        {
            Errors.AssertNotNull(cmdlet, "cmdlet");
            Errors.AssertNotNull(paramDictionary, "paramDictionary");

            // Runs in the caller's runspace under the calling cmdlet's own name, so the command
            // invokes itself with the given parameters and sees the same session variables.
            System.Management.Automation.PowerShell psInstance = System.Management.Automation.PowerShell.Create(RunspaceMode.CurrentRunspace)
                .AddCommand(cmdlet.GetName())
                .AddParameters(paramDictionary);

            // Only the first output object is kept, converted to T, and no output gives
            // default(T). Errors written by the nested call come back through the out parameter
            // instead of being thrown.
            var firstResult = psInstance.Invoke<T>().FirstOrDefault();
            errors = psInstance.Streams.Error;

            return firstResult;
        }

        /// <summary>
        /// Returns the cmdlet name as "verb-noun" on success; otherwise it returns null
        /// </summary>
        /// <param name="cmdlet">PSCmdlet instance calling this method (normal usage would be to pass "this" as argument)</param>
        /// <returns>Returns cmdlet name formatted as "verb-noun", throw on error</returns>
        public static string GetName(this PSCmdlet cmdlet)
        {
            Errors.AssertNotNull(cmdlet, "cmdlet");
            // A type without CmdletAttribute fails the assertion; [Cmdlet("Get", "BT_Ticket")]
            // yields "Get-BT_Ticket".
            var cmdletAttribute = cmdlet.GetType().GetFirstAttribute<CmdletAttribute>(false);
            Errors.AssertNotNull(cmdletAttribute, "cmdletAttribute");

            return string.Format(CultureInfo.InvariantCulture, "{0}-{1}", cmdletAttribute.VerbName, cmdletAttribute.NounName);
        }
    }
}
