/*
 * Extends the base cmdlet with Active Directory lookups and remote PowerShell execution against
 * the endpoint at Office365Url. Directory queries build a DirectoryEntry from optional credentials
 * and run a paged DirectorySearcher; PathToSearchResult reads a single object through a base-scope
 * search. ExecuteOffice365RemotePowerShell traces the call, then opens or reuses the single remote
 * runspace held in powerShellRunspace. It runs one command through a fresh pipeline and retries
 * after exceptions up to RetryTime times. The runspace stays open across calls, and only Dispose
 * closes it, so releasing the remote session depends on disposing this object.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.DirectoryServices;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Reflection;
using System.Security.AccessControl;
using System.Threading;
using System.Web.Security;
using WelsaDex;
using WelsaDex.Powershell.Helper;

namespace ActiveDirectoryCmdlets.CommandLets
{
    /// <summary>
    /// Has a finalizer as well as Dispose; only an explicit Dispose closes the cached runspace,
    /// while the finalizer path just drops the reference.
    /// </summary>
    public abstract class BaseDirectorySyncCmdLet : BaseCmdLet, IDisposable
    {
        protected bool disposed = false;
        /// <summary>
        /// Opened lazily by GetRemoteRunspace and shared by every remote call on this instance;
        /// Dispose closes and clears it.
        /// </summary>
        protected Runspace powerShellRunspace;

        internal static readonly string Office365Url = "https://ps.outlook.com/PowerShell-LiveID?PSVersion=2.0";
        internal static readonly string Office365Namespace = "http://schemas.microsoft.com/powershell/Microsoft.Exchange";

        /// <summary>
        /// Number of retries after an exception in ExecuteOffice365RemotePowerShell. Left unbound
        /// it is 0, so the first exception is rethrown.
        /// </summary>
        [Parameter(Mandatory = false)]
        public int RetryTime { get; set; }

        ~BaseDirectorySyncCmdLet()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs once; the disposed flag turns later calls into no-ops. Close is called only on
        /// explicit disposal, because a finalizer must not use other managed objects. Any error
        /// from Close is swallowed so that disposal still completes.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    if (powerShellRunspace != null)
                    {
                        try
                        {
                            powerShellRunspace.Close();
                        }
                        catch
                        {
                        }
                    }
                }

                powerShellRunspace = null;
                disposed = true;
            }
        }

        /// <summary>
        /// With null credentials, the entry binds using the current security context. Otherwise it
        /// uses the given user name and password with ServerBind.
        /// </summary>
        protected DirectoryEntry GetDirectoryEntry(PSCredential credentials, string path)
        {
            if (credentials == null)
            {
                return new DirectoryEntry(path);
            }

            var username = credentials.UserName;
            var password = credentials.GetNetworkCredential().Password;

            WriteVerbose(Utils.Format("Active Directory UserName = {0}", username));
            return new DirectoryEntry(path, username, password, AuthenticationTypes.ServerBind);
        }

        /// <summary>
        /// A base-scope search with the match-all filter returns the object at path itself, loading
        /// only the listed properties. Returns null when nothing is found.
        /// </summary>
        protected SearchResult PathToSearchResult(PSCredential credentials, string path, string[] properties)
        {
            var results = SearchActiveDirectory(credentials, path, "(objectClass=*)", properties, SearchScope.Base);
            if (results != null && results.Count > 0)
            {
                return results[0];
            }
            return null;
        }

        /// <summary>
        /// Defaults to a subtree search, which covers searchRoot and everything below it.
        /// </summary>
        protected SearchResultCollection SearchActiveDirectory(PSCredential credentials, string searchRoot, string searchFilter, string[] properties)
        {
            return SearchActiveDirectory(credentials, searchRoot, searchFilter, properties, SearchScope.Subtree);
        }

        protected SearchResultCollection SearchActiveDirectory(PSCredential credentials, string searchRoot, string searchFilter, string[] properties, SearchScope scope)
        {
            Errors.AssertNotNullNorEmpty(searchRoot);
            Errors.AssertNotNullNorEmpty(searchFilter);
            Errors.AssertHasData(properties);

            var master = GetDirectoryEntry(credentials, searchRoot);

            // A non-zero PageSize makes the searcher fetch results in pages of 100, so a large
            // result set is not cut off at the server's size limit. With CacheResults off, results
            // are not kept in a client-side cache.
            var ds = new DirectorySearcher(master)
            {
                PageSize = 100,
                CacheResults = false,
                Filter = searchFilter,
                SearchScope = scope
            };

            ds.PropertiesToLoad.AddRange(properties);
            // The returned SearchResultCollection is IDisposable, so the caller owns it.
            return ds.FindAll();
        }

        /// <summary>
        /// Execute a remote Powershell to Office 365. If any exception occurs, re-throw it.
        /// </summary>
        /// <returns>Return empty, null, or response.</returns>
        /// <exception cref="Exception">Just re-throw any caught exception.</exception>
        protected Collection<PSObject> ExecuteOffice365RemotePowerShell(PSCredential credentials, string command, Dictionary<string, object> parameters)
        {
            // Holds the pipeline output once the loop exits normally, which may be an empty
            // collection; it is never returned if the loop ends by throwing.
            Collection<PSObject> response = null;
            int retryCount = 0;

            // trace this remote execution for debugging purposes
            TraceRemotePowerShellExecution(command, parameters);

            // The runspace is obtained before the loop, so a connection failure here is thrown
            // directly and never retried.
            var runSpace = GetRemoteRunspace(Office365Url, Office365Namespace, credentials);

            WriteVerbose("Getting Remote Runspace...".AddTabsBefore(2));
            WriteVerbose(Utils.Format("Office365Url: {0}", Office365Url).AddTabsBefore(2));
            WriteVerbose(Utils.Format("Office365Namespace: {0}", Office365Namespace).AddTabsBefore(2));
            WriteVerbose(string.Empty);

            while (true)    // execute the Remote Powershell call, retry only if needed
            {
                WriteVerbose(Utils.Format("Retry Count = {0} for command {1}", retryCount, command).AddTabsBefore(2));

                try
                {
                    // A fresh Command and pipeline are built on each attempt, because a pipeline
                    // can be invoked only once.
                    var psCommand = new Command(command);

                    // populate command parameters if any
                    if (parameters != null)
                    {
                        foreach (var key in parameters.Keys)
                        {
                            WriteDebug(Utils.Format("{0} = {1}", key, parameters[key].ToString()).AddTabsBefore(1));
                            psCommand.Parameters.Add(key, parameters[key]);
                        }
                    }

                    var pipeline = runSpace.CreatePipeline();
                    pipeline.Commands.Add(psCommand);

                    response = pipeline.Invoke();

                    // response received, output to Verbose/Debug Stream for debugging purpose
                    if (response != null && response.Count > 0)
                    {
                        // Only non-empty output counts as success; the properties of each returned
                        // object are dumped to the debug stream before the loop exits.
                        WriteVerbose(Utils.Format("Success: Received response for command {0}", command).AddTabsBefore(1));
                        foreach (var psObject in response)
                        {
                            WriteDebug(Utils.Format("Received PS object of type {0} in response", psObject.GetType().Name));
                            foreach (var psProperty in psObject.Properties)
                            {
                                string propertyName = psProperty.Name;
                                string propertyValue = psProperty.Value != null ? psProperty.Value.ToString() : string.Empty;
                                WriteDebug(Utils.Format("{0} = {1}", propertyName, propertyValue).AddTabsBefore(1));
                            }
                        }

                        break;  // break out gracefully if command receive response
                    }

                    // otherwise read error that occurred during command execution if any
                    if (pipeline.Error.Count > 0)
                    {
                        // Drains the error reader until it reports end of pipeline, writing each
                        // ErrorRecord as warnings and also to the error stream.
                        while (!pipeline.Error.EndOfPipeline)
                        {
                            var error = pipeline.Error.Read() as ErrorRecord;
                            if (!Utils.IsNull(error))
                            {
                                WriteWarning(System.Environment.NewLine);
                                WriteWarning(Utils.Format("Error executing command: {0}", command));
                                WriteWarning(Utils.Format("Error Message: {0}", error.Exception.Message));
                                WriteWarning(Utils.Format("+ CategoryInfo: {0}", error.CategoryInfo));
                                WriteWarning(Utils.Format("+ FullyQualifiedErrorId: {0}", error.FullyQualifiedErrorId));
                                WriteError(error);
                            }
                        }
                    }
                    else
                    {
                        WriteWarning(Utils.Format("Uncaught error execution command {0}", command));
                    }

                    // Empty output ends the loop without a retry, whether or not errors were read;
                    // only an exception leads to another attempt.
                    break;
                }
                catch (Exception ex)
                {
                    // if any exception is encountered
                    WriteWarning(Utils.Format("ERROR:{0}", ex.Message));

                    // retry the request in case of temporary errors
                    if (retryCount >= RetryTime)
                    {
                        WriteVerbose(Utils.Format("Retrying for command: {0}", command).AddTabsBefore(2));
                        // Example with RetryTime 2: failures at retryCount 0 and 1 wait a fixed
                        // minute and retry, and the third failure finds retryCount 2 and rethrows,
                        // for three attempts in all.
                        throw;
                    }

                    retryCount++;
                    Thread.Sleep(60 * 1000);
                    continue;
                }
            }

            return response;
        }

        /// <summary>
        /// Creates and opens the runspace only on the first call; later calls return the cached one
        /// and ignore their url, schema and credentials. It uses Basic authentication, keeps every
        /// certificate check on, and follows up to 10 redirections.
        /// </summary>
        private Runspace GetRemoteRunspace(string url, string schema, PSCredential psCredentials)
        {
            Errors.AssertNotNullNorEmpty(url);
            Errors.AssertNotNullNorEmpty(schema);
            Errors.AssertNotNull(psCredentials);

            if (powerShellRunspace == null)
            {
                var powerShellRemoteConnection = new WSManConnectionInfo(new Uri(url), schema, psCredentials)
                {
                    AuthenticationMechanism = AuthenticationMechanism.Basic,
                    SkipCACheck = false,
                    SkipCNCheck = false,
                    SkipRevocationCheck = false,
                    MaximumConnectionRedirectionCount = 10
                };

                powerShellRunspace = RunspaceFactory.CreateRunspace(powerShellRemoteConnection);
                powerShellRunspace.Open();
            }

            return powerShellRunspace;
        }

        protected string GenerateRandomPassword()
        {
            // Ten characters, at least three of them non-alphanumeric.
            return Membership.GeneratePassword(10, 3);
        }

        protected string ParseAliasFromEmailAddress(string emailAddress)
        {
            Errors.AssertNotNullNorEmpty(emailAddress);

            // Returns the text before the first '@'; for example, "a.b@c" gives "a.b". A value
            // without '@' comes back whole.
            return emailAddress.Split(new char[] {'@'}).FirstOrDefault() ?? string.Empty;
        }

        private void TraceRemotePowerShellExecution(string command, Dictionary<string, object> parameters)
        {
            WriteVerbose("Remote PowerShell Execution...".AddTabsBefore(1));
            WriteVerbose(Utils.Format("PowerShell Command: {0}", command).AddTabsBefore(1));
            if (parameters != null)
            {
                // Each parameter value is written through its ToString.
                parameters.Keys.ForEach((k) => WriteVerbose(Utils.Format("Parameter: {0} = {1}", k, parameters[k].ToString()).AddTabsBefore(2)));
            }

            // Skipping two frames passes over this method and ExecuteOffice365RemotePowerShell, so
            // frame 0 is the method that asked for the remote command.
            var stackTrace = new StackTrace(2, false);
            MethodBase caller = stackTrace.GetFrame(0).GetMethod();
            WriteVerbose(Utils.Format("Caller: {0}.{1}", caller.DeclaringType.Name, caller.Name).AddTabsBefore(2));
            WriteVerbose(string.Empty);
        }
    }
}
