/*
 * Runs PowerShell scripts through the shared module session to check that tickets are scoped, that
 * shared-project settings reach request headers, and how the context is filled and cleared.
 * Scripted cases go through Run, which first adds Setup under a test-specific prefix so that each
 * test makes its own workgroup and customer. Run flattens the output into plain values, so each
 * case can compare a whole ordered list of booleans at once. Failing cases call session.Run
 * directly and check the Error text. Session state such as $PSDefaultParameterValues and
 * $global:mspc lasts between scripts, so the scripts remove or clear whatever they set.
 */
using Xunit;

namespace WelsaDex.Tests
{
    /// <summary>Scoped BT tickets, MW tickets that include shared projects, the MSPC context.</summary>
    [Collection("module")]
    public class SessionJobsTests
    {
        // A workgroup and a customer of it, under the given prefix.
        private const string Setup = "$w = Add-BT_Workgroup -Ticket $bt -EndpointUrl $mgmt -Name '{0}-wg'; " +
            "$c = Add-BT_Customer -Ticket $bt -EndpointUrl $mgmt -CompanyName '{0}-cust' -PrimaryDomain '{0}.example' -WorkgroupId $w.Id; ";

        /// <summary>
        /// All tests in the "module" collection share this one session, so variables set by one
        /// script are still there for the next.
        /// </summary>
        private readonly ModuleSession session;

        public SessionJobsTests(ModuleSession session) => this.session = session;

        private object[] Run(string prefix, string script)
        {
            // Replace swaps every "{0}" for the prefix, so "j9bt" gives workgroup "j9bt-wg",
            // customer "j9bt-cust" and domain "j9bt.example".
            var output = session.Run(Setup.Replace("{0}", prefix) + script).Ok();
            var values = new object[output.Count];
            // BaseObject unwraps each PSObject so Assert.Equal compares raw booleans and strings,
            // and a null item stays null instead of throwing.
            for (int i = 0; i < values.Length; i++) values[i] = output[i]?.BaseObject;
            return values;
        }

        [Fact]
        public void BtTicketIsBoundToTheAskedOrganizationOrWorkgroup()
        {
            // Emits six booleans in order: the org-scoped ticket, the same ticket stored as the
            // default, the workgroup ticket's two ids, and the two privilege checks. The default
            // entry is removed at once so it does not leak into later scripts.
            var r = Run("j9bt", "$t = Get-BT_Ticket -Ticket $bt -EndpointUrl $mgmt -OrganizationId $c.OrganizationId -SetDefault; $t.OrganizationId -eq $c.OrganizationId; " +
                "$PSDefaultParameterValues['*-BT_*:Ticket'].OrganizationId -eq $c.OrganizationId; $PSDefaultParameterValues.Remove('*-BT_*:Ticket'); " +
                "$g = Get-BT_Ticket -Ticket $bt -EndpointUrl $mgmt -OrganizationId $w.WorkgroupOrganizationId -WorkgroupId $w.Id; $g.WorkgroupId -eq $w.Id; $g.OrganizationId -eq $w.WorkgroupOrganizationId; " +
                // A privileged ticket stays privileged only with -ElevatePrivilege.
                "$p = Get-BT_Ticket -Credentials $cred -EndpointUrl $mgmt; $p.IsPrivileged = $true; (Get-BT_Ticket -Ticket $p -EndpointUrl $mgmt -ElevatePrivilege).IsPrivileged; " +
                "(Get-BT_Ticket -Ticket $p -EndpointUrl $mgmt).IsPrivileged");
            // Only the last value is false, because that ticket was taken from a privileged one
            // without -ElevatePrivilege.
            Assert.Equal(new object[] { true, true, true, true, true, false }, r);

            // A new random GUID matches no workgroup, so the call must give no output and an error
            // naming the missing id.
            var wrong = session.Run("Get-BT_Ticket -Ticket $bt -EndpointUrl $mgmt -WorkgroupId ([guid]::NewGuid())");
            Assert.Empty(wrong.Output);
            Assert.Contains("No Workgroup with Id", wrong.Error);
        }

        [Fact]
        public void MwTicketWithSharedProjectsSendsTheSharingSettingsInLaterHeaders()
        {
            // -Environment Test: the workgroup is checked at the management service of that environment.
            var r = Run("j9mw", "$m = Get-MW_Ticket -Credentials $cred -WorkgroupId $w.Id -IncludeSharedProjects -Environment Test; " +
                "$null = Get-MW_MailboxConnector -Ticket $m -Environment Test; $w.Id.ToString(); " +
                "Invoke-RestMethod \"$(([uri]$migr).GetLeftPart('Authority'))/last-headers?service=migration\"");
            // r[0] is the workgroup id as text and r[1] is the header dump that the connector call
            // left behind.
            Assert.Contains("<ShouldIncludeSharedProjects>true</ShouldIncludeSharedProjects>", (string)r[1]);
            Assert.Contains($"<AccessControlHeader xmlns=\"http://welsadex.com/migrationwiz/1\"><WorkgroupId>{r[0]}</WorkgroupId>", (string)r[1]);

            // A plain ticket taken right before a shared one keeps sending an empty workgroup and no shared projects.
            r = Run("j9mw3", "$a = Get-MW_Ticket -Credentials $cred -Environment Test; $s = Get-MW_Ticket -Credentials $cred -WorkgroupId $w.Id -IncludeSharedProjects -Environment Test; " +
                "$null = Get-MW_MailboxConnector -Ticket $a -Environment Test; $a.Hash -eq $s.Hash; " +
                "Invoke-RestMethod \"$(([uri]$migr).GetLeftPart('Authority'))/last-headers?service=migration\"");
            // The plain ticket and the shared ticket must have different Hash values, even though
            // they were taken one right after the other.
            Assert.Equal(false, r[0]);
            Assert.Contains("<ShouldIncludeSharedProjects>false</ShouldIncludeSharedProjects>", (string)r[1]);
            Assert.Contains($"<WorkgroupId>{System.Guid.Empty}</WorkgroupId>", (string)r[1]);

            // Setup is needed here so that the workgroup exists; the call fails only because
            // -IncludeSharedProjects is left out.
            var wrong = session.Run(Setup.Replace("{0}", "j9mw2") + "Get-MW_Ticket -Credentials $cred -WorkgroupId $w.Id -Environment Test");
            Assert.Contains("IncludeSharedProjects must be specified when WorkgroupId is used.", wrong.Error);
            // This fixed id is one that no setup creates, so the lookup fails even though
            // -IncludeSharedProjects is given.
            wrong = session.Run("Get-MW_Ticket -Credentials $cred -WorkgroupId 00000000-0000-0000-0000-0000000000aa -IncludeSharedProjects -Environment Test");
            Assert.Contains("Workgroup 00000000-0000-0000-0000-0000000000aa not found.", wrong.Error);
        }

        [Fact]
        public void MspcContextIsFilledClearedAndFilledAgain()
        {
            // Starts with -Clear so that an earlier context cannot satisfy the checks. The script
            // emits eight booleans: four identity matches, both tickets set, the cleared context
            // being null, and the workgroup-only context without a customer. The final -Clear
            // emits nothing and leaves no context behind.
            var r = Run("j9mc", "Initialize-MSPC_Context -Clear; $null = Initialize-MSPC_Context -Credentials $cred -CustomerId $c.Id -Environment Test; $x = $global:mspc; " +
                "$x.Customer.Id -eq $c.Id; $x.Workgroup.Id -eq $w.Id; $x.CustomerTicket.OrganizationId -eq $c.OrganizationId; $x.WorkgroupTicket.WorkgroupId -eq $w.Id; " +
                "$null -ne $x.Ticket -and $null -ne $x.MigrationWizTicket; " +
                "Initialize-MSPC_Context -Clear; $null -eq $global:mspc; " +
                "$null = Initialize-MSPC_Context -Credentials $cred -WorkgroupId $w.Id -Environment Test; $global:mspc.Workgroup.Id -eq $w.Id; $null -eq $global:mspc.Customer; " +
                "Initialize-MSPC_Context -Clear");
            Assert.Equal(new object[] { true, true, true, true, true, true, true, true }, r);

            var wrong = session.Run("Initialize-MSPC_Context -Credentials $cred -CustomerId ([guid]::NewGuid()) -Environment Test; $null -eq $global:mspc");
            Assert.Contains("Cannot find the customer with ID", wrong.Error);
            // A failed initialization still leaves $global:mspc null; this relies on the previous
            // test ending with -Clear.
            Assert.Equal(true, wrong.Output[0].BaseObject);
        }
    }
}
