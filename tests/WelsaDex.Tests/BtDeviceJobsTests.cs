/*
 * Drives the BT customer-device cmdlets through PowerShell scripts run in the ModuleSession shared
 * by the "module" collection, then checks what the scripts write. Each test sends one script: the
 * Setup prelude with the test's own prefix put in, followed by the test's steps. The output,
 * unwrapped to plain values, is compared position by position with an expected array. Steps whose
 * result is not checked are assigned to $null, so they add no output and the positions stay fixed.
 * After each cycle a separate script passes two SortBy_ switches and must fail with the shared
 * message. The DeploymentPro test instead inspects the requests the service recorded.
 */
using Xunit;

namespace WelsaDex.Tests
{
    /// <summary>Customer devices, their users, modules and readiness issues, management reports, DeploymentPro.</summary>
    [Collection("module")]
    public class BtDeviceJobsTests
    {
        // A customer ($c, its organization in $o), a device and two end users, all under the given prefix.
        private const string Setup = "$a = @{ Ticket = $bt; EndpointUrl = $mgmt }; $p = '{0}'; " +
            "$c = Add-BT_Customer @a -CompanyName \"$p-cust\" -PrimaryDomain \"$p.example\"; $o = $c.OrganizationId; " +
            "$d = Add-BT_CustomerDevice @a -OrganizationId $o -DeviceName \"$p-dev\"; " +
            "$e1 = Add-BT_CustomerEndUser @a -OrganizationId $o -PrimaryEmailAddress \"u1@$p.example\" -FirstName \"$p-first1\"; " +
            "$e2 = Add-BT_CustomerEndUser @a -OrganizationId $o -PrimaryEmailAddress \"u2@$p.example\"; ";

        private readonly ModuleSession session;

        /// <summary>
        /// xUnit gives every test class of the "module" collection the same ModuleSession, so each
        /// test's prefix keeps its entity names apart from those of other tests.
        /// </summary>
        public BtDeviceJobsTests(ModuleSession session) => this.session = session;

        private object[] Run(string prefix, string script)
        {
            var output = session.Run(Setup.Replace("{0}", prefix) + script).Ok();
            var values = new object[output.Count];
            // BaseObject unwraps each PSObject, so Assert.Equal compares the raw bool, string or
            // int the script wrote, such as the int from @(...).Count. A null item stays null.
            for (int i = 0; i < values.Length; i++) values[i] = output[i]?.BaseObject;
            return values;
        }

        // Every Get of these jobs refuses two SortBy_ switches with its own message.
        private void SortTwiceIsRefused(string noun)
        {
            // This script runs without the Setup prelude and without Ok(), so it passes the
            // connection parameters itself and the refusal is read from wrong.Error.
            var wrong = session.Run($"Get-BT_{noun} -Ticket $bt -EndpointUrl $mgmt -SortBy_Created_Ascending -SortBy_Updated_Ascending");
            Assert.Contains("Only one SortBy_ switch should be specified.", wrong.Error);
        }

        [Fact]
        public void CustomerDeviceAddGetSetRemoveWithJoinFiltersAndExtendedProperties()
        {
            // Expected outputs, in order: the Id comparison for the name filter; the renamed
            // DeviceName and the stored 'j9key' value, both read back by Id; the
            // ExtendedPropertyName filter, which finds only the renamed first device; the end-user
            // first-name filter, which finds only j9dv-dev2 because only that device was linked to
            // $e1; and the count 0 after removal.
            var r = Run("j9dv", "$d2 = Add-BT_CustomerDevice @a -OrganizationId $o -DeviceName 'j9dv-dev2'; " +
                "$null = Add-BT_CustomerDeviceUser @a -OrganizationId $o -DeviceId $d2.Id -EndUserId $e1.Id; " +
                "(Get-BT_CustomerDevice @a -DeviceName 'j9dv-dev2').Id -eq $d2.Id; " +
                "$d.ExtendedProperties['j9key'] = 'one'; $null = Set-BT_CustomerDevice @a -customerdevice $d -DeviceName 'j9dv-dev1b'; " +
                "$back = Get-BT_CustomerDevice @a -Id $d.Id; $back.DeviceName; $back.ExtendedProperties['j9key']; " +
                "(Get-BT_CustomerDevice @a -ExtendedPropertyName 'j9key').DeviceName -join ','; " +
                "(Get-BT_CustomerDevice @a -CustomerEndUserFirstName 'j9dv-first1').DeviceName -join ','; " +
                "Remove-BT_CustomerDevice @a -Id $d.Id -Force; @(Get-BT_CustomerDevice @a -Id $d.Id).Count");
            // The -join ',' results are compared as single strings, so an extra device matched by
            // either filter would appear as a comma-separated name and fail this assert.
            Assert.Equal(new object[] { true, "j9dv-dev1b", "one", "j9dv-dev1b", "j9dv-dev2", 0 }, r);
            SortTwiceIsRefused("CustomerDevice");
        }

        [Fact]
        public void CustomerDeviceUserAddGetSetRemove()
        {
            // Both device users sit on the same device $d and differ by end user and TimeZone, so
            // the TimeZone filter must single out $u2. Set then changes $u1's TimeZone, and the
            // read by Id must give the new value.
            var r = Run("j9du", "$u1 = Add-BT_CustomerDeviceUser @a -OrganizationId $o -DeviceId $d.Id -EndUserId $e1.Id -TimeZone 'j9du-tz1'; " +
                "$u2 = Add-BT_CustomerDeviceUser @a -OrganizationId $o -DeviceId $d.Id -EndUserId $e2.Id -TimeZone 'j9du-tz2'; " +
                "(Get-BT_CustomerDeviceUser @a -TimeZone 'j9du-tz2').Id -eq $u2.Id; " +
                "$null = Set-BT_CustomerDeviceUser @a -customerdeviceuser $u1 -TimeZone 'j9du-tz1b'; (Get-BT_CustomerDeviceUser @a -Id $u1.Id).TimeZone; " +
                "Remove-BT_CustomerDeviceUser @a -Id $u1.Id -Force; @(Get-BT_CustomerDeviceUser @a -Id $u1.Id).Count");
            Assert.Equal(new object[] { true, "j9du-tz1b", 0 }, r);
            SortTwiceIsRefused("CustomerDeviceUser");
        }

        [Fact]
        public void CustomerDeviceUserModuleAddGetSetRemove()
        {
            // Same add-two, filter, set, remove order: the filter on 'j9dm-mod2' must return $m2,
            // and Set writes ModuleVersion '9.1' onto $m1 before it is removed.
            var r = Run("j9dm", "$m1 = Add-BT_CustomerDeviceUserModule @a -OrganizationId $o -DeviceId $d.Id -EndUserId $e1.Id -ModuleName 'j9dm-mod1'; " +
                "$m2 = Add-BT_CustomerDeviceUserModule @a -OrganizationId $o -DeviceId $d.Id -EndUserId $e2.Id -ModuleName 'j9dm-mod2'; " +
                "(Get-BT_CustomerDeviceUserModule @a -ModuleName 'j9dm-mod2').Id -eq $m2.Id; " +
                "$null = Set-BT_CustomerDeviceUserModule @a -customerdeviceusermodule $m1 -ModuleVersion '9.1'; (Get-BT_CustomerDeviceUserModule @a -Id $m1.Id).ModuleVersion; " +
                "Remove-BT_CustomerDeviceUserModule @a -Id $m1.Id -Force; @(Get-BT_CustomerDeviceUserModule @a -Id $m1.Id).Count");
            Assert.Equal(new object[] { true, "9.1", 0 }, r);
            SortTwiceIsRefused("CustomerDeviceUserModule");
        }

        [Fact]
        public void CustomerDeviceUserReadinessIssueAddGetSetRemove()
        {
            // Both issues start on $d. The EndUserId filter singles out $r2, and Set moves $r1 to
            // the second device $d2, which the second true confirms by comparing DeviceId.
            var r = Run("j9ri", "$d2 = Add-BT_CustomerDevice @a -OrganizationId $o -DeviceName 'j9ri-dev2'; " +
                "$r1 = Add-BT_CustomerDeviceUserReadinessIssue @a -IssueCode None -OrganizationId $o -DeviceId $d.Id -EndUserId $e1.Id; " +
                "$r2 = Add-BT_CustomerDeviceUserReadinessIssue @a -IssueCode None -OrganizationId $o -DeviceId $d.Id -EndUserId $e2.Id; " +
                "(Get-BT_CustomerDeviceUserReadinessIssue @a -EndUserId $e2.Id).Id -eq $r2.Id; " +
                "$null = Set-BT_CustomerDeviceUserReadinessIssue @a -customerdeviceuserreadinessissue $r1 -DeviceId $d2.Id; (Get-BT_CustomerDeviceUserReadinessIssue @a -Id $r1.Id).DeviceId -eq $d2.Id; " +
                "Remove-BT_CustomerDeviceUserReadinessIssue @a -Id $r1.Id -Force; @(Get-BT_CustomerDeviceUserReadinessIssue @a -Id $r1.Id).Count");
            Assert.Equal(new object[] { true, true, 0 }, r);
            SortTwiceIsRefused("CustomerDeviceUserReadinessIssue");
        }

        [Fact]
        public void CustomerDeviceManagementReportAddGet()
        {
            // Management reports get no Set or Remove step. The first report is assigned to $null
            // so it adds no output, and the final count of 2 covers both reports on $d.
            var r = Run("j9mr", "$null = Add-BT_CustomerDeviceManagementReport @a -OrganizationId $o -DeviceId $d.Id -ErrorMessage 'j9mr-1'; " +
                "$r2 = Add-BT_CustomerDeviceManagementReport @a -OrganizationId $o -DeviceId $d.Id -ErrorMessage 'j9mr-2'; " +
                "(Get-BT_CustomerDeviceManagementReport @a -ErrorMessage 'j9mr-2').Id -eq $r2.Id; @(Get-BT_CustomerDeviceManagementReport @a -DeviceId $d.Id).Count");
            Assert.Equal(new object[] { true, 2 }, r);
            SortTwiceIsRefused("CustomerDeviceManagementReport");
        }

        [Fact]
        public void ReadinessIssueTypeAddGetSetRemove()
        {
            // Issue types are not tied to the Setup customer. The two differ only by
            // KbArticleNumber, which is both the filter and the field that Set changes.
            var r = Run("j9rt", "$t1 = Add-BT_ReadinessIssueType @a -Code None -KbArticleNumber 'j9rt-kb1'; $t2 = Add-BT_ReadinessIssueType @a -Code None -KbArticleNumber 'j9rt-kb2'; " +
                "(Get-BT_ReadinessIssueType @a -KbArticleNumber 'j9rt-kb2').Id -eq $t2.Id; " +
                "$null = Set-BT_ReadinessIssueType @a -readinessissuetype $t1 -KbArticleNumber 'j9rt-kb1b'; (Get-BT_ReadinessIssueType @a -Id $t1.Id).KbArticleNumber; " +
                "Remove-BT_ReadinessIssueType @a -Id $t1.Id -Force; @(Get-BT_ReadinessIssueType @a -Id $t1.Id).Count");
            Assert.Equal(new object[] { true, "j9rt-kb1b", 0 }, r);
            SortTwiceIsRefused("ReadinessIssueType");
        }

        [Fact]
        public void DeploymentProScheduleAndDmaEmailsReachTheServiceAsGiven()
        {
            // The stand-in keeps the last request of each kind at /last-request.
            var r = Run("j9dp", "$base = ([uri]$mgmt).GetLeftPart('Authority'); " +
                "Start-BT_DpUser @a -CustomerId $c.Id -UserPrimaryEmails \"u1@$p.example\",\"u2@$p.example\" -DestinationEmailAddresses 'u1@j9dp-dest.example','u2@j9dp-dest.example' -StartTime ([datetime]'2030-01-02T03:04:05Z'); " +
                "$s = (Invoke-RestMethod \"$base/last-request?kind=ScheduleDeploymentProRequest\").Execute.request; " +
                "$s.UserPrimaryEmails.string -join ','; $s.DestinationEmailAddresses.string -join ','; $s.StartTime; $s.CustomerId -eq $c.Id; " +
                "Send-BT_DmaDeploymentEmails @a -CustomerId $c.Id -EmailSubject 'j9dp-subject' -SenderEmailAddress \"it@$p.example\" -DestinationEmailAddresses \"u1@$p.example\",\"u2@$p.example\"; " +
                "$m = (Invoke-RestMethod \"$base/last-request?kind=SendDmaDeploymentEmailsRequest\").Execute.request; " +
                "$m.EmailSubject; $m.SenderEmailAddress; $m.DestinationEmailAddresses.string -join ','; $m.CustomerId -eq $c.Id");
            // Eight values are expected and none comes from Start-BT_DpUser or
            // Send-BT_DmaDeploymentEmails, so both cmdlets must write no output. $base keeps only
            // the scheme, host and port of $mgmt. .Execute.request walks the recorded request XML,
            // where each array item is a 'string' element that -join puts back together with
            // commas. StartTime is read as XML text, so the UTC [datetime] must come back as
            // '2030-01-02T03:04:05Z'.
            Assert.Equal(new object[] { "u1@j9dp.example,u2@j9dp.example", "u1@j9dp-dest.example,u2@j9dp-dest.example", "2030-01-02T03:04:05Z", true,
                "j9dp-subject", "it@j9dp.example", "u1@j9dp.example,u2@j9dp.example", true }, r);

            // Two user emails against a single destination address must be refused with the count
            // message.
            var wrong = session.Run("Start-BT_DpUser -Ticket $bt -EndpointUrl $mgmt -CustomerId ([guid]::NewGuid()) -UserPrimaryEmails 'a@j9dp.example','b@j9dp.example' -DestinationEmailAddresses 'a@j9dp-dest.example'");
            Assert.Contains("The number of user primary emails and destination emails should be identical.", wrong.Error);
            // [guid]::Empty as CustomerId must be refused with the customer id message.
            wrong = session.Run("Send-BT_DmaDeploymentEmails -Ticket $bt -EndpointUrl $mgmt -CustomerId ([guid]::Empty) -DestinationEmailAddresses 'a@j9dp.example'");
            Assert.Contains("A valid customer id is needed.", wrong.Error);
        }
    }
}
