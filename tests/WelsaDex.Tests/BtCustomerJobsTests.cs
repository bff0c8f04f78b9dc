/*
 * Runs the BT cmdlets of the loaded module end to end as PowerShell scripts in a shared
 * ModuleSession, with one fact per entity and one for filters that cross entities. Each per-entity
 * fact goes through Job, which builds a single script: add two records, filter, update, read back
 * and remove. That script emits one object whose properties are compared as text through S. Every
 * script is wrapped by Bt, which supplies endpoint and ticket defaults and two fresh GUIDs. A
 * second script per entity checks that two SortBy_ switches are refused.
 */
using System;
using System.Collections.ObjectModel;
using System.Management.Automation;
using Xunit;

namespace WelsaDex.Tests
{
    /// <summary>Customers, organizations, workgroups and teams of the management service: add, filter, set, remove, one mistake each.</summary>
    [Collection("module")]
    public class BtCustomerJobsTests
    {
        /// <summary>
        /// Every mistake in this class must end with this text, and each Job only checks that the
        /// error contains it.
        /// </summary>
        private const string OneSort = "Only one SortBy_ switch should be specified.";

        // Seeds a customer group through the module's own proxy: the first commit has no Add-BT_CustomerGroup.
        private const string AddGroup = @"function Add-Group($name, $organizationId) {
            $group = [ManagementProxy.ManagementService.CustomerGroup]@{ Name = $name; OrganizationId = $organizationId }
            $null = ([ManagementProxy.ManagementService.ManagementService]@{ Url = $mgmt }).Execute([ManagementProxy.ManagementService.CreateRequest]@{ Ticket = $bt; Entities = @($group) })
            Get-BT_CustomerGroup -Name $name }";

        /// <summary>
        /// The scripts use $mgmt and $bt without defining them, so both must already exist in this
        /// session.
        /// </summary>
        private readonly ModuleSession session;

        /// <summary>
        /// xUnit passes in the "module" collection's shared session, so no test creates its own.
        /// </summary>
        public BtCustomerJobsTests(ModuleSession session) => this.session = session;

        /// <summary>Runs a script in its own scope with the BT cmdlets pointed at the stand-in with the session's ticket.</summary>
        private Result Bt(string script) =>
            session.Run("& { $PSDefaultParameterValues = @{ '*-BT_*:EndpointUrl' = $mgmt; '*-BT_*:Ticket' = $bt }\n$g1 = [guid]::NewGuid(); $g2 = [guid]::NewGuid()\n" + script + "\n}");

        /// <summary>
        /// Reads one property of the first output object as text: a missing property gives null,
        /// which Convert.ToString turns into an empty string, and empty output throws on the index.
        /// Comparing text lets GUIDs, numbers and enums all be checked the same way.
        /// </summary>
        private static string S(Collection<PSObject> output, string property) => Convert.ToString(output[0].Properties[property]?.Value);

        /// <summary>
        /// The job as a user runs it: adds $a and $b (or takes them from <paramref name="add"/>), gets with a filter that
        /// picks $b, sets a field of $b and gets it back, removes $b; then the mistake ends in the cmdlet's own message.
        /// </summary>
        private void Job(string entity, string add, string filter, string set, string property, string expected, string mistake, string message)
        {
            // @() keeps $picked an array even for one hit, and Picked joins the ids with commas. A
            // filter that matched both records would give "idA,idB" and fail the first assertion
            // below. Expected sits in PowerShell double quotes, so variables in it expand before
            // Back is compared.
            var r = Bt($@"{add}
                $picked = @(Get-BT_{entity} {filter})
                $null = Set-BT_{entity} -{entity} $b {set}
                $back = (Get-BT_{entity} -Id $b.Id).{property}
                Remove-BT_{entity} -Id $b.Id -Force
                [pscustomobject]@{{ Picked = $picked.Id -join ','; B = $b.Id; A = $a.Id; Back = $back; Expected = ""{expected}""; Left = @(Get-BT_{entity} -Id $a.Id, $b.Id).Id -join ',' }}").Ok();
            // Picked must be exactly $b's id: the filter has to leave $a out, not just include $b.
            Assert.Equal(S(r, "B"), S(r, "Picked"));
            // Back comes from a fresh Get by id, so this shows that Set stored the field, not only
            // that the local object changed.
            Assert.Equal(S(r, "Expected"), S(r, "Back"));
            // Left is fetched after Remove, so it must hold only $a's id: $b is gone and $a was
            // not touched.
            Assert.Equal(S(r, "A"), S(r, "Left"));
            // The mistake runs as its own script, so its failure cannot cut the job above short.
            Assert.Contains(message, Bt(mistake).Error);
        }

        /// <summary>
        /// Builds the add text from two Add-BT_ calls, e.g. addA "-Name j8org-a" gives "$a =
        /// Add-BT_Organization -Name j8org-a".
        /// </summary>
        private void Job(string entity, string addA, string addB, string filter, string set, string property, string expected, string mistake, string message) =>
            Job(entity, $"$a = Add-BT_{entity} {addA}; $b = Add-BT_{entity} {addB}", filter, set, property, expected, mistake, message);

        [Fact]
        public void Customer()
        {
            // Both names are in -CompanyName and only the domain singles out b, so Picked equal to
            // b shows that a record must match every filter parameter given.
            Job("Customer", "-CompanyName j8cust-a -PrimaryDomain j8cust-a.com", "-CompanyName j8cust-b -PrimaryDomain j8cust-b.com",
                "-CompanyName j8cust-a, j8cust-b -PrimaryDomain j8cust-b.com", "-CityName Paris", "CityName", "Paris",
                "Get-BT_Customer -SortBy_Created_Ascending -SortBy_CityName_Descending", OneSort);
        }

        [Fact]
        public void CustomerGroup()
        {
            // The AddGroup function is prepended and the nine-argument overload is bypassed. Both
            // groups share organization $g1, so only the name tells them apart.
            Job("CustomerGroup", AddGroup + "; $a = Add-Group j8grp-a $g1; $b = Add-Group j8grp-b $g1", "-Name j8grp-b -OrganizationId $g1",
                "-Name j8grp-c", "Name", "j8grp-c", "Get-BT_CustomerGroup -SortBy_Name_Ascending -SortBy_Created_Ascending", OneSort);
        }

        [Fact]
        public void CustomerEndUser()
        {
            // The mistake names one field in both directions; two SortBy_ switches are refused
            // even then.
            Job("CustomerEndUser", "-PrimaryEmailAddress j8eu-a@x.com -OrganizationId $g1", "-PrimaryEmailAddress j8eu-b@x.com -OrganizationId $g1",
                "-PrimaryEmailAddress j8eu-b@x.com", "-FirstName Bob", "FirstName", "Bob",
                "Get-BT_CustomerEndUser -SortBy_Created_Ascending -SortBy_Created_Descending", OneSort);
        }

        [Fact]
        public void CustomerAsset()
        {
            Job("CustomerAsset", "-Data j8asset-a -OrganizationId $g1", "-Data j8asset-b -OrganizationId $g1", "-Data j8asset-b",
                "-Data j8asset-c", "Data", "j8asset-c", "Get-BT_CustomerAsset -SortBy_Created_Ascending -SortBy_Updated_Ascending", OneSort);
        }

        [Fact]
        public void CustomerGateway()
        {
            Job("CustomerGateway", "-Name j8gw-a", "-Name j8gw-b", "-Name j8gw-b", "-Name j8gw-c", "Name", "j8gw-c",
                "Get-BT_CustomerGateway -SortBy_Created_Ascending -SortBy_Created_Descending", OneSort);
        }

        [Fact]
        public void CustomerModuleSettings()
        {
            Job("CustomerModuleSettings", "-ModuleName j8mod-a", "-ModuleName j8mod-b", "-ModuleName j8mod-b", "-HeartbeatIntervalInMinutes 7",
                "HeartbeatIntervalInMinutes", "7", "Get-BT_CustomerModuleSettings -SortBy_Created_Ascending -SortBy_Created_Descending", OneSort);
        }

        [Fact]
        public void Organization()
        {
            Job("Organization", "-Name j8org-a", "-Name j8org-b", "-Name j8org-b", "-Location Paris", "Location", "Paris",
                "Get-BT_Organization -SortBy_Created_Ascending -SortBy_Created_Descending", OneSort);
        }

        [Fact]
        public void OrganizationMember()
        {
            // The members differ only in organization, $g1 against $g2, so filtering on $g2 must
            // drop $a.
            Job("OrganizationMember", "-OrganizationId $g1 -SystemUserId $g1", "-OrganizationId $g2 -SystemUserId $g1", "-OrganizationId $g2",
                "-UserRoles OrganizationAdmin", "UserRoles", "OrganizationAdmin", "Get-BT_OrganizationMember -SortBy_Created_Ascending -SortBy_Created_Descending", OneSort);
        }

        [Fact]
        public void OrganizationalUnit()
        {
            Job("OrganizationalUnit", "-ConnectorId $g1 -Name j8ou-a", "-ConnectorId $g1 -Name j8ou-b", "-ConnectorId $g1 -Name j8ou-b", "-Name j8ou-c", "Name", "j8ou-c",
                "Get-BT_OrganizationalUnit -SortBy_Name_Ascending -SortBy_CreateDate_Ascending", OneSort);
        }

        [Fact]
        public void Workgroup()
        {
            Job("Workgroup", "-Name j8wg-a", "-Name j8wg-b", "-Name j8wg-b", "-Name j8wg-c", "Name", "j8wg-c",
                "Get-BT_Workgroup -SortBy_Created_Ascending -SortBy_Created_Descending", OneSort);
        }

        [Fact]
        public void WorkgroupMemberProperty()
        {
            // Expected "$g1" expands inside the script, so Back is compared with this run's GUID.
            Job("WorkgroupMemberProperty", "-SystemUserId $g1 -WorkgroupOrganizationId $g1", "-SystemUserId $g2 -WorkgroupOrganizationId $g1", "-SystemUserId $g2",
                "-OrganizationMemberId $g1", "OrganizationMemberId", "$g1", "Get-BT_WorkgroupMemberProperty -SortBy_Created_Ascending -SortBy_Created_Descending", OneSort);
        }

        [Fact]
        public void WorkgroupDeploymentProLicenseNumber()
        {
            Job("WorkgroupDeploymentProLicenseNumber", "-WorkgroupOrganizationId $g1 -LicenseQuantity 1", "-WorkgroupOrganizationId $g2 -LicenseQuantity 2",
                "-WorkgroupOrganizationId $g2", "-LicenseQuantity 5", "LicenseQuantity", "5",
                "Get-BT_WorkgroupDeploymentProLicenseNumber -SortBy_LicenseQuantity_Ascending -SortBy_LicenseQuantity_Descending", OneSort);
        }

        [Fact]
        public void Team()
        {
            Job("Team", "-Name j8team-a", "-Name j8team-b", "-Name j8team-b", "-Name j8team-c", "Name", "j8team-c",
                "Get-BT_Team -SortBy_Created_Ascending -SortBy_Created_Descending", OneSort);
        }

        [Fact]
        public void TeamMembership()
        {
            // Both memberships share team $g1, so only SystemUserId $g2 separates b from a.
            Job("TeamMembership", "-SystemUserId $g1 -TeamId $g1", "-SystemUserId $g2 -TeamId $g1", "-SystemUserId $g2 -TeamId $g1",
                "-Roles OrganizationAdmin", "Roles", "OrganizationAdmin", "Get-BT_TeamMembership -SortBy_Created_Ascending -SortBy_Created_Descending", OneSort);
        }

        [Fact]
        public void GroupMembership()
        {
            Job("GroupMembership", "-GroupId $g1 -EndUserId $g1", "-GroupId $g1 -EndUserId $g2", "-GroupId $g1 -EndUserId $g2",
                "-IdentityInGroup j8gm-c", "IdentityInGroup", "j8gm-c", "Get-BT_GroupMembership -SortBy_Created_Ascending -SortBy_Created_Descending", OneSort);
        }

        [Fact]
        public void Element()
        {
            // Both elements share ElementType T, so the key alone must pick b.
            Job("Element", "-ElementType T -ElementKey j8el-a", "-ElementType T -ElementKey j8el-b", "-ElementKey j8el-b", "-ElementValue j8el-c", "ElementValue", "j8el-c",
                "Get-BT_Element -SortBy_Created_Ascending -SortBy_Created_Descending", OneSort);
        }

        [Fact]
        public void JoinFiltersReturnWhatTheJoinedEntitiesSay()
        {
            // Links the records so each filter has one right answer. The extended property sits on
            // e1 and on c2, group g1 holds e1 and g2 holds e2, device j8join-d belongs to e2 in
            // c2's organization, and only c1 joins workgroup w. Each value joins its names with
            // commas, so a second match would fail its single-name assertion.
            var r = Bt(AddGroup + @"
                $c1 = Add-BT_Customer -CompanyName j8join-c1 -PrimaryDomain j8join-c1.com
                $c2 = Add-BT_Customer -CompanyName j8join-c2 -PrimaryDomain j8join-c2.com
                $e1 = Add-BT_CustomerEndUser -OrganizationId $c1.OrganizationId -PrimaryIdentity j8join-e1
                $e2 = Add-BT_CustomerEndUser -OrganizationId $c2.OrganizationId -PrimaryIdentity j8join-e2
                $e1.ExtendedProperties['j8join-key'] = 'v'; $null = Set-BT_CustomerEndUser -CustomerEndUser $e1
                $c2.ExtendedProperties['j8join-key'] = 'v'; $null = Set-BT_Customer -Customer $c2
                $null = Add-BT_GroupMembership -GroupId (Add-Group j8join-g1 $g1).Id -EndUserId $e1.Id
                $null = Add-BT_GroupMembership -GroupId (Add-Group j8join-g2 $g1).Id -EndUserId $e2.Id
                $device = Add-BT_CustomerDevice -OrganizationId $c2.OrganizationId -DeviceName j8join-d
                $null = Add-BT_CustomerDeviceUser -OrganizationId $c2.OrganizationId -EndUserId $e2.Id -DeviceId $device.Id
                $w = Add-BT_Workgroup -Name j8join-w; $null = Set-BT_Customer -Customer $c1 -WorkgroupId $w.Id
                $member = Add-BT_OrganizationMember -OrganizationId $w.WorkgroupOrganizationId -SystemUserId $g1
                [pscustomobject]@{
                    CustomerByProperty = (Get-BT_Customer -ExtendedPropertyName j8join-key).CompanyName -join ','
                    EndUserByCustomer = (Get-BT_CustomerEndUser -CustomerCompanyName j8join-c2).PrimaryIdentity -join ','
                    EndUserByGroup = (Get-BT_CustomerEndUser -CustomerGroupName j8join-g1).PrimaryIdentity -join ','
                    EndUserByProperty = (Get-BT_CustomerEndUser -ExtendedPropertyName j8join-key).PrimaryIdentity -join ','
                    EndUserByCustomerEnum = (Get-BT_CustomerEndUser -CustomerCompanySizeBucket None -PrimaryIdentity j8join-e1).PrimaryIdentity -join ','
                    GroupByEndUser = (Get-BT_CustomerGroup -CustomerEndUserPrimaryIdentity j8join-e2).Name -join ','
                    GroupByEndUserDevice = (Get-BT_CustomerGroup -CustomerEndUserCustomerDeviceDeviceName j8join-d).Name -join ','
                    WorkgroupByCustomer = (Get-BT_Workgroup -CustomerCompanyName j8join-c1).Name -join ','
                    MemberByWorkgroup = (Get-BT_OrganizationMember -WorkgroupName j8join-w).Id -eq $member.Id }").Ok();
            // The property is on customer c2 and on end user e1, and only c2 may come back; e1's
            // property is not counted for c1.
            Assert.Equal("j8join-c2", S(r, "CustomerByProperty"));
            Assert.Equal("j8join-e2", S(r, "EndUserByCustomer"));
            Assert.Equal("j8join-e1", S(r, "EndUserByGroup"));
            // e1 carries the property itself, while e2 only belongs to c2, which carries it; e1
            // alone shows that the end user's own properties are read.
            Assert.Equal("j8join-e1", S(r, "EndUserByProperty"));
            // Relies on c1 having CompanySizeBucket None, as none is given when it is added;
            // PrimaryIdentity narrows the result to e1.
            Assert.Equal("j8join-e1", S(r, "EndUserByCustomerEnum"));
            Assert.Equal("j8join-g2", S(r, "GroupByEndUser"));
            // Two hops: the device name leads to e2 through the device user, then e2 leads to
            // group g2.
            Assert.Equal("j8join-g2", S(r, "GroupByEndUserDevice"));
            Assert.Equal("j8join-w", S(r, "WorkgroupByCustomer"));
            // -eq returns True only when one member comes back with $member's id. Several results
            // would turn -eq into a filter over an array, and zero results give False.
            Assert.Equal("True", S(r, "MemberByWorkgroup"));
        }
    }
}
