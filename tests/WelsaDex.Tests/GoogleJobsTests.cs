/*
 * Runs the module's Google cmdlets against a local HTTP server started from GoogleStandIn.dll, and
 * Set-MigrationWizGoogleEmailForward against the migration endpoint of the shared ModuleSession.
 * The fixture starts that server when the first test is constructed and sets the GoogleApiBaseUrl
 * environment variable to it. It also creates three directory users through the server's token and
 * users routes. Every test then runs scripts in the shared runspace and checks their output or the
 * joined error text.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using Xunit;

namespace WelsaDex.Tests
{
    /// <summary>The Google stand-in as its own process, with a stored sign-in token for each given ticket user and a few users of its own.</summary>
    public sealed class GoogleStandInFixture : IDisposable
    {
        /// <summary>A second ticket user, whose stored token the Remove test deletes.</summary>
        public static readonly Guid OtherUserId = Guid.NewGuid();

        /// <summary>
        /// Null until Start runs; Dispose kills it only when it was started and is still running.
        /// </summary>
        private Process process;

        public void Start(ModuleSession session)
        {
            // xUnit builds a new test class instance for each test, so Start is called once per
            // test; this check launches the server only the first time.
            if (process != null) return;
            // Binding port 0 lets the system pick a free loopback port. The listener is stopped at
            // once so the child process can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var dll = Path.Combine(session.Output("GoogleStandIn", "stubs/GoogleStandIn"), "GoogleStandIn.dll");
            // The ticket user of $mw gets a stored token at startup, as OtherUserId does, so both
            // tickets can sign in.
            var userId = session.Run("$mw.UserId").Ok()[0].BaseObject;
            process = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" --port {port} --store-token {userId} --store-token {OtherUserId}") { RedirectStandardOutput = true, UseShellExecute = false });
            string line;
            // Blocks until the server prints its listening line. If the output closes first, line
            // is null and the next assertion fails.
            while ((line = process.StandardOutput.ReadLine()) != null && !line.Contains("listening on")) { }
            Assert.NotNull(line);
            // Keeps reading the rest of the output in the background so the child does not block
            // on a full pipe.
            process.StandardOutput.ReadToEndAsync();
            var baseUrl = $"http://127.0.0.1:{port}/";
            // Set on this process, whose environment the runspace shares.
            Environment.SetEnvironmentVariable("GoogleApiBaseUrl", baseUrl);

            // The cmdlets create no users: they are put in through the stand-in's own API.
            using var http = new HttpClient();
            // Posts a client_credentials form to the token route and takes access_token from the
            // JSON reply. The next line sends it as a Bearer header on every later request of this
            // client.
            var token = JsonNode.Parse(http.PostAsync(baseUrl + "token", new StringContent("grant_type=client_credentials", Encoding.UTF8, "application/x-www-form-urlencoded")).Result.Content.ReadAsStringAsync().Result)["access_token"];
            http.DefaultRequestHeaders.Add("Authorization", "Bearer " + token);
            // Two users share the jsp.example domain and one does not; the domain filter test
            // counts on this.
            foreach (var email in new[] { "ann@jsp.example", "bob@jsp.example", "cy@other.example" })
                Assert.True(http.PostAsync(baseUrl + "admin/directory/v1/users", new StringContent($"{{\"primaryEmail\":\"{email}\"}}", Encoding.UTF8, "application/json")).Result.IsSuccessStatusCode);
        }

        public void Dispose()
        {
            if (process != null && !process.HasExited) process.Kill();
        }
    }

    /// <summary>The Google jobs against the Google stand-in (users, password) and the migration stand-in (e-mail forwarding).</summary>
    [Collection("module")]
    public class GoogleJobsTests : IClassFixture<GoogleStandInFixture>
    {
        private readonly ModuleSession session;

        public GoogleJobsTests(ModuleSession session, GoogleStandInFixture google)
        {
            this.session = session;
            google.Start(session);
        }

        [Fact]
        public void GetMigrationWizGoogleUserAccountsListsTheUsersOfOneDomain()
        {
            var users = session.Run("Get-MigrationWizGoogleUserAccounts -Ticket $mw -DomainName jsp.example | % PrimaryEmail").Ok();
            Assert.Equal(new[] { "ann@jsp.example", "bob@jsp.example" }, users.Select(o => (string)o.BaseObject));

            // An empty domain name is refused with an error.
            Assert.Contains("empty string", session.Run("Get-MigrationWizGoogleUserAccounts -Ticket $mw -DomainName ''").Error);
        }

        [Fact]
        public void SetMigrationWizGoogleUserPasswordForcesAChangeForThatUserOnly()
        {
            // The $true given is expected back on the returned user as ChangePasswordAtNextLogin.
            var set = session.Run("Set-MigrationWizGoogleUserPassword -Ticket $mw -EmailAddress bob@jsp.example -NewPassword 'N3w#jsp' -ForceChangePassword $true").Ok();
            Assert.Equal(true, set[0].Properties["ChangePasswordAtNextLogin"].Value);
            var users = session.Run("Get-MigrationWizGoogleUserAccounts -Ticket $mw -DomainName jsp.example | % { $_.PrimaryEmail + '=' + $_.ChangePasswordAtNextLogin }").Ok();
            // ann's value becomes an empty string after '=', which shows the forced change was set
            // for bob alone.
            Assert.Equal(new[] { "ann@jsp.example=", "bob@jsp.example=True" }, users.Select(o => (string)o.BaseObject));

            Assert.Contains("Email address specified is invalid", session.Run("Set-MigrationWizGoogleUserPassword -Ticket $mw -EmailAddress bob -NewPassword x").Error);
        }

        [Fact]
        public void RemoveMigrationWizGoogleOAuth2AccessTokenDeletesTheStoredTokenOfTheTicketUser()
        {
            // The client library keeps a FileDataStore under LocalApplicationData/google-filedatastore off Windows.
            var store = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "google-filedatastore", $"WelsaDex\\GoogleOAuth_DataStore_{GoogleStandInFixture.OtherUserId}");
            // A second ticket carrying OtherUserId, so removing its token must leave the token of
            // $mw in place.
            session.Run($"$other = [MigrationProxy.WebApi.Ticket]::new(); $other.UserId = '{GoogleStandInFixture.OtherUserId}'").Ok();
            // Listing with $other proves its stored token works, and the store folder must hold
            // files before the removal.
            Assert.Equal(2, session.Run("Get-MigrationWizGoogleUserAccounts -Ticket $other -DomainName jsp.example").Ok().Count);
            Assert.NotEmpty(Directory.GetFiles(store));

            session.Run("Remove-MigrationWizGoogleOAuth2AccessToken -Ticket $other").Ok();
            // Either the folder is gone or it is empty. An empty folder is deleted next so the
            // store does not keep it.
            Assert.False(Directory.Exists(store) && Directory.GetFiles(store).Any());
            if (Directory.Exists(store)) Directory.Delete(store);
            // $mw still signs in, so only the token of the given ticket user was removed.
            Assert.NotEmpty(session.Run("Get-MigrationWizGoogleUserAccounts -Ticket $mw -DomainName jsp.example").Ok());

            // A null ticket is refused when the parameter is bound.
            Assert.Contains("because it is null", session.Run("Remove-MigrationWizGoogleOAuth2AccessToken -Ticket $null").Error);
        }

        [Fact]
        public void GetMigrationWizGoogleEmailForwardChecksTheAddressBeforeSigningIn()
        {
            // Its service-account sign-in always asks Google's own token address, so only its checks run here.
            foreach (var address in new[] { "ann", "ann@jsp@example" })
                Assert.Contains("Email address specified is invalid", session.Run($"Get-MigrationWizGoogleEmailForward -Ticket $mw -EmailAddress '{address}'").Error);
        }

        [Fact]
        public void SetMigrationWizGoogleEmailForwardAsksTheMigrationService()
        {
            // Enabling returns the forwarding setting, whose AutoForwarding.EmailAddress must be
            // the -ForwardTo address.
            var enabled = session.Run("Set-MigrationWizGoogleEmailForward -Ticket $mw -EmailAddress ann@jsp.example -Enable $true -ForwardTo fw@jsp.example -Action LeaveInInbox -EndpointUrl $migr | % { $_.AutoForwarding.EmailAddress }").Ok();
            Assert.Equal("fw@jsp.example", enabled.Single().BaseObject);
            // Disabling writes no object at all.
            Assert.Empty(session.Run("Set-MigrationWizGoogleEmailForward -Ticket $mw -EmailAddress bob@jsp.example -Enable $false -Action Archive -EndpointUrl $migr").Ok());

            Assert.Contains("Email address specified is invalid", session.Run("Set-MigrationWizGoogleEmailForward -Ticket $mw -EmailAddress ann -Enable $true -Action Trash -EndpointUrl $migr").Error);
        }
    }
}
