/*
 * Checks sign-in for both ticket kinds, the default environment setting, and the module version,
 * each through scripts run in the shared module session. Each test pairs a success case with its
 * failure.
 */
using System;
using Xunit;

namespace WelsaDex.Tests
{
    /// <summary>The start: tickets of both services from the stand-in, default environments, module version.</summary>
    [Collection("module")]
    public class StartTests
    {
        private readonly ModuleSession session;

        public StartTests(ModuleSession session) => this.session = session;

        [Fact]
        public void BtTicketComesFromLoginAndWrongPasswordIsAnError()
        {
            var ticket = session.Run("Get-BT_Ticket -Credentials $cred -EndpointUrl $mgmt").Ok();
            Assert.Single(ticket);
            // The cast requires SystemUserId to hold a real Guid, and the value must not be empty.
            Assert.NotEqual(Guid.Empty, (Guid)ticket[0].Properties["SystemUserId"].Value);

            var wrong = session.Run("Get-BT_Ticket -Credentials $badCred -EndpointUrl $mgmt");
            Assert.Empty(wrong.Output);
            // Bad credentials must give no ticket at all, only an AccessDenied error.
            Assert.Contains("AccessDenied", wrong.Error);
        }

        [Fact]
        public void MwTicketComesFromAuthenticateAndWrongPasswordIsAnError()
        {
            var ticket = session.Run("Get-MW_Ticket -Credentials $cred -EndpointUrl $migr").Ok();
            Assert.Single(ticket);

            var wrong = session.Run("Get-MW_Ticket -Credentials $badCred -EndpointUrl $migr");
            Assert.Empty(wrong.Output);
            Assert.Contains("AccessDenied", wrong.Error);
        }

        [Fact]
        public void DefaultEnvironmentIsSetUsedAndCleared()
        {
            // The "Test" environment's URLs point at the stand-in through their settings.
            var bt = session.Run("Set-BT_Environment -Environment Test; $PSDefaultParameterValues['*-BT_*:Environment']; Get-BT_Ticket -Credentials $cred").Ok();
            // Output 0 is the stored default and output 1 is the ticket, so a count of 2 shows
            // that the ticket was obtained with no -EndpointUrl.
            Assert.Equal("Test", bt[0].BaseObject);
            Assert.Equal(2, bt.Count);
            var mw = session.Run("Set-MW_Environment -Environment Test; Get-MW_Ticket -Credentials $cred").Ok();
            Assert.Single(mw);

            var cleared = session.Run("Set-BT_Environment -Clear; Set-MW_Environment -Clear; $PSDefaultParameterValues.Keys -join ','").Ok();
            // After both clears, no key in $PSDefaultParameterValues still mentions Environment,
            // so later scripts are not affected.
            Assert.DoesNotContain("Environment", (string)cleared[0].BaseObject);
        }

        [Fact]
        public void ModuleVersionIsTheFileVersion()
        {
            Assert.Equal("1.0.0.0", session.Run("Get-ModuleVersion").Ok()[0].BaseObject);
        }
    }
}
