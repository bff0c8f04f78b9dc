/*
 * Sets up the environment shared by the test classes in the "module" collection. It finds the
 * repository root and starts StandInServer.dll on a free loopback port. It points the Test
 * environment URL variables at that server, opens a runspace with the built module imported and
 * signs in once, leaving $mgmt, $migr, $cred, $badCred, $bt and $mw for test scripts. Run executes
 * a script in that runspace and wraps output and errors in a Result, whose Ok asserts that no
 * error was written. Dispose closes the runspace and kills the server.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace WelsaDex.Tests
{
    /// <summary>
    /// Starts the stand-in server on 127.0.0.1 and a runspace with the built module imported, as a user would.
    /// </summary>
    public sealed class ModuleSession : IDisposable
    {
        public const string UserName = "admin@standin.local";
        public const string Password = "StandIn#2026";

        private readonly Process server;
        private readonly Runspace runspace;

        public string Root { get; }
        public string ManagementUrl { get; }
        public string MigrationUrl { get; }

        public ModuleSession()
        {
            // Walks up from the test output folder to the first folder holding WelsaDex.slnx; Root
            // stays null if no such folder is found.
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "WelsaDex.slnx"))) dir = dir.Parent;
            Root = dir?.FullName; // none in an artifacts layout (--artifacts-path), where Output() does not need it

            // The same free-port lookup as in GoogleStandInFixture: the port is released so the
            // server can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var serverDll = Path.Combine(Output("StandInServer", "stubs/StandInServer"), "StandInServer.dll");
            server = Process.Start(new ProcessStartInfo("dotnet", $"\"{serverDll}\" --port {port}") { RedirectStandardOutput = true, UseShellExecute = false });
            string line;
            // Waits for the server's listening line. A null line means the output ended, and the
            // assertion fails.
            while ((line = server.StandardOutput.ReadLine()) != null && !line.Contains("listening on")) { }
            Assert.NotNull(line);
            server.StandardOutput.ReadToEndAsync();

            var baseUrl = $"http://127.0.0.1:{port}/api/1.0/";
            ManagementUrl = baseUrl + "managementservice.asmx";
            MigrationUrl = baseUrl + "migrationservice.asmx";
            // The setting that points the "Test" environment at this machine.
            Environment.SetEnvironmentVariable("ManagementServiceUrlTest", ManagementUrl);
            Environment.SetEnvironmentVariable("MigrationServiceUrlTest", MigrationUrl);

            var module = Path.Combine(Output("WelsaDexPowerShellCmdlets", "WelsaDexPowerShellCmdlets"), "WelsaDexPowerShellCmdlets.dll");
            // The runspace runs in this process, so it sees the environment variables set above.
            runspace = RunspaceFactory.CreateRunspace(InitialSessionState.CreateDefault2());
            runspace.Open();
            // Variables set here live in the runspace's global scope and are read by later
            // scripts. Ok() fails the fixture if the import or either sign-in writes an error.
            Run($"Import-Module '{module}'; " +
                $"$mgmt = '{ManagementUrl}'; $migr = '{MigrationUrl}'; " +
                $"$cred = [pscredential]::new('{UserName}', (ConvertTo-SecureString '{Password}' -AsPlainText -Force)); " +
                $"$badCred = [pscredential]::new('{UserName}', (ConvertTo-SecureString 'wrong' -AsPlainText -Force)); " +
                "$bt = Get-BT_Ticket -Credentials $cred -EndpointUrl $mgmt; $mw = Get-MW_Ticket -Credentials $cred -EndpointUrl $migr").Ok();
        }

        /// <summary>The output folder of a project built beside this test assembly (plain or artifacts layout).</summary>
        public string Output(string project, string folder)
        {
            // Trailing '/' is trimmed so GetFileName returns the last folder name, not an empty
            // string.
            var baseDirectory = AppContext.BaseDirectory.TrimEnd('/');
            var leaf = Path.GetFileName(baseDirectory);
            // Artifacts layout: from artifacts/bin/WelsaDex.Tests/debug, the leaf is debug, and
            // two levels up plus project gives artifacts/bin/StandInServer/debug.
            if (leaf != "net10.0") return Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(baseDirectory)), project, leaf);
            // Plain layout: from Root/tests/WelsaDex.Tests/bin/Debug/net10.0, folder
            // stubs/StandInServer gives Root/stubs/StandInServer/bin/Debug/net10.0.
            return Path.Combine(Root, folder, "bin", Path.GetFileName(Path.GetDirectoryName(baseDirectory)), leaf);
        }

        /// <summary>Runs a script in the module's runspace; errors are collected, not thrown.</summary>
        public Result Run(string script)
        {
            // Each call gets a new PowerShell object on the shared runspace, so variables persist
            // between calls but queued commands do not.
            using var ps = PowerShell.Create();
            ps.Runspace = runspace;
            ps.AddScript(script);
            Collection<PSObject> output;
            try
            {
                output = ps.Invoke();
            }
            catch (RuntimeException e)
            {
                // A terminating error ends Invoke with a RuntimeException. It is returned as the
                // only error with empty output, so callers see it through Error instead of an
                // exception.
                return new Result(new Collection<PSObject>(), new[] { e.ErrorRecord });
            }
            // Non-terminating errors are read from the error stream after the run, and the output
            // written alongside them is kept.
            return new Result(output, ps.Streams.Error.ToArray());
        }

        public void Dispose()
        {
            runspace.Dispose();
            if (!server.HasExited) server.Kill();
        }
    }

    public sealed class Result
    {
        public Result(Collection<PSObject> output, ErrorRecord[] errors)
        {
            Output = output;
            Errors = errors;
        }

        public Collection<PSObject> Output { get; }
        public ErrorRecord[] Errors { get; }

        /// <summary>
        /// Null when the object has no property of that name.
        /// </summary>
        public object this[int index, string property] => Output[index].Properties[property]?.Value;

        /// <summary>Asserts that the script wrote no error and returns the output.</summary>
        public Collection<PSObject> Ok()
        {
            // The failure message lists the text of each error, one per line.
            Assert.True(Errors.Length == 0, string.Join(Environment.NewLine, Errors.Select(e => e.ToString())));
            return Output;
        }

        /// <summary>
        /// An empty string when there were no errors; tests search it with Assert.Contains.
        /// </summary>
        public string Error => string.Join(Environment.NewLine, Errors.Select(e => e.ToString()));
    }

    /// <summary>
    /// Ties the collection name to one shared ModuleSession. xUnit runs the classes of one
    /// collection one after another, so they do not use the runspace at the same time.
    /// </summary>
    [CollectionDefinition("module")]
    public sealed class ModuleCollection : ICollectionFixture<ModuleSession> { }
}
