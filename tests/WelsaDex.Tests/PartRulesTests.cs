/*
 * Checks filter parsing, paging, error text, extended-property sync and environment URLs of the BT
 * and MW cmdlets by running scripts in the shared runspace. Most tests build a unique prefix and
 * create data named with it, so filters see only that data. They pass a script to the Run helper,
 * which fills in Ticket and EndpointUrl defaults and defines E to collect error text. The script
 * writes one line per check, and the test compares the whole array with expected lines in which $p
 * is replaced by the prefix. The last test uses session.Run directly to read output and errors
 * separately.
 */
using System;
using System.Linq;
using Xunit;

namespace WelsaDex.Tests
{
    /// <summary>
    /// The rules the jobs rest on, through the cmdlets: the filter kinds and operator words of both service bases,
    /// paging, the mapping of service failures to the cmdlet error, extended-property sync, the environment settings.
    /// </summary>
    [Collection("module")]
    public class PartRulesTests
    {
        private readonly ModuleSession session;

        public PartRulesTests(ModuleSession session) => this.session = session;

        /// <summary>
        /// "jp-" plus eight hex digits of a new Guid, e.g. jp-3f2a9c1b, so names from other tests
        /// or earlier runs do not match.
        /// </summary>
        private static string Prefix() => "jp-" + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// Runs a script in its own scope with both services' cmdlets pointed at the stand-in, the prefix in $p and
        /// E { ... } giving the messages of the errors a block writes (one line, '|' for line breaks).
        /// </summary>
        private string[] Run(string p, string script) => session.Run(
            "& { $PSDefaultParameterValues = @{ '*-BT_*:EndpointUrl' = $mgmt; '*-BT_*:Ticket' = $bt; '*-MW_*:EndpointUrl' = $migr; '*-MW_*:Ticket' = $mw }\n" +
            $"$p = '{p}'\n" +
            "function E($block) { (@(& $block 2>&1 | ? { $_ -is [Management.Automation.ErrorRecord] } | % { \"$_\" }) -join '|') -replace '\\r?\\n', '|' }\n" +
            script + "\n}").Ok().Select(o => Convert.ToString(o?.BaseObject)).ToArray();

        [Fact]
        public void DateFiltersTakeEveryOperatorWordOfARangeAndRefuseUnknownOnes()
        {
            var p = Prefix();
            // The 20 ms pauses give the three customers distinct Created times. The 'o' format
            // writes them in round-trip form so the filters parse them back exactly.
            var r = Run(p, @"$c = 1..3 | % { Add-BT_Customer -CompanyName ""$p-$_"" -PrimaryDomain ""$p-$_.example""; Start-Sleep -Milliseconds 20 }
                $t = $c | % { $_.Created.ToString('o') }; $n = $c.CompanyName
                (Get-BT_Customer -CompanyName $n -Created ""gt $($t[0])"", ""lt $($t[2])"").CompanyName -join ','
                (Get-BT_Customer -CompanyName $n -Created ""after $($t[0])"", ""before $($t[2])"").CompanyName -join ','
                (Get-BT_Customer -CompanyName $n -Created "">= $($t[1])"", ""<= $($t[2])"" -SortBy_CompanyName_Ascending).CompanyName -join ','
                (Get-BT_Customer -CompanyName $n -Created $t[1]).CompanyName -join ','
                (Get-BT_Customer -CompanyName $n -Created ""NE $($t[1])"" -SortBy_CompanyName_Ascending).CompanyName -join ','
                E { Get-BT_Customer -Created 'around 2020-01-01' }; E { Get-BT_Customer -Created 'gt yesterday' }
                $ic = New-MW_ExchangeConfiguration -Url https://mail.jp.test/ews
                $m = 1..2 | % { Add-MW_MailboxConnector -Name ""$p-m$_"" -ImportConfiguration $ic -ExportConfiguration $ic -UserId $mw.UserId; Start-Sleep -Milliseconds 20 }
                (Get-MW_MailboxConnector -Name $m.Name -CreateDate ""gt $($m[0].CreateDate.ToString('o'))"").Name -join ','
                (Get-MW_MailboxConnector -Name $m.Name -CreateDate ""le $($m[0].CreateDate.ToString('o'))"").Name -join ','
                E { Get-MW_MailboxConnector -CreateDate 'soon 2020-01-01' }; E { Get-MW_MailboxConnector -CreateDate 'lt never' }");
            // Traced: gt t0 and lt t2 together leave only customer 2, so several strings combine
            // as conditions on one field. after and before act as gt and lt, >= t1 with <= t2
            // gives 2 and 3, and a bare time is equality. NE in capitals means not equal and gives
            // 1 and 3. An unknown word fails on the operator and a bad time fails on the value,
            // both naming the parameter. The MW lines show the same rules on CreateDate, with le
            // accepted.
            Assert.Equal(new[]
            {
                "$p-2", "$p-2", "$p-2,$p-3", "$p-2", "$p-1,$p-3",
                "Unable to parse operator from \"Created\"", "Unable to parse DateTime from \"Created\"",
                "$p-m2", "$p-m1", "Unable to parse operator from \"CreateDate\"", "Unable to parse DateTime from \"CreateDate\"",
            }.Select(s => s.Replace("$p", p)), r);
        }

        [Fact]
        public void BooleanAndEnumFiltersParseOneValueWithEqualityWordsAndListSeveral()
        {
            var p = Prefix();
            // Workgroup a sets HasHadPaymentProfile, while b and c leave it out.
            var r = Run(p, @"$null = Add-BT_Workgroup -Name ""$p-a"" -PlanType GetOrganized -HasHadPaymentProfile $true
                $null = Add-BT_Workgroup -Name ""$p-b"" -PlanType GetOptimized; $null = Add-BT_Workgroup -Name ""$p-c"" -PlanType GetAutomated
                $n = ""$p-a"", ""$p-b"", ""$p-c""
                (Get-BT_Workgroup -Name $n -PlanType getoptimized).Name -join ','
                (Get-BT_Workgroup -Name $n -PlanType 'ne GetOptimized' -SortBy_Name_Ascending).Name -join ','
                (Get-BT_Workgroup -Name $n -PlanType GetOrganized, GetAutomated -SortBy_Name_Ascending).Name -join ','
                (Get-BT_Workgroup -Name $n -HasHadPaymentProfile true).Name -join ','
                (Get-BT_Workgroup -Name $n -HasHadPaymentProfile 'not true' -SortBy_Name_Ascending).Name -join ','
                E { Get-BT_Workgroup -PlanType Bogus }; E { Get-BT_Workgroup -PlanType 'gt GetOrganized' }
                E { Get-BT_Workgroup -HasHadPaymentProfile maybe }; E { Get-BT_Workgroup -HasHadPaymentProfile 'gt true' }
                $ic = New-MW_ExchangeConfiguration -Url https://mail.jp.test/ews
                $m = 'NorthAmerica', 'Japan' | % { Add-MW_MailboxConnector -Name ""$p-$_"" -ZoneRequirement $_ -ImportConfiguration $ic -ExportConfiguration $ic -UserId $mw.UserId }
                (Get-MW_MailboxConnector -Name $m.Name -ZoneRequirement japan).Name -join ','
                (Get-MW_MailboxConnector -Name $m.Name -ZoneRequirement 'ne Japan').Name -join ','
                (Get-MW_MailboxConnector -Name $m.Name -ZoneRequirement Japan, NorthAmerica).Name.Count
                E { Get-MW_MailboxConnector -ZoneRequirement Mars }
                $s = $true, $false | % { Add-MW_SqlRegion -Name ""$p-$_"" -SqlDateSource d -WorkerURL http://w.jp.test -IsActive $_ }
                (Get-MW_SqlRegion -Name $s.Name -IsActive 1).Name -join ','
                (Get-MW_SqlRegion -Name $s.Name -IsActive 0).Name -join ','
                (Get-MW_SqlRegion -Name $s.Name -IsActive 'ne true').Name -join ','
                E { Get-MW_SqlRegion -IsActive yes }; E { Get-MW_SqlRegion -Id nope }");
            // Enum values match regardless of case (getoptimized, japan), ne excludes one value,
            // and a list matches any of its values. gt is refused for enums and Booleans. 'not
            // true' gives b and c, so a Boolean left out counts as not true, and IsActive accepts
            // 1 and 0. An unknown enum name reports the enum type, e.g. ZoneRequirements, and a
            // non-Guid Id fails on Guid parsing.
            Assert.Equal(new[]
            {
                "$p-b", "$p-a,$p-c", "$p-a,$p-c", "$p-a", "$p-b,$p-c",
                "Unable to find \"Bogus\" in \"WorkgroupPlanType\"", "Unable to parse operator from \"PlanType\"",
                "Unable to parse Boolean from \"HasHadPaymentProfile\"", "Unable to parse operator from \"HasHadPaymentProfile\"",
                "$p-Japan", "$p-NorthAmerica", "2", "Unable to find \"Mars\" in \"ZoneRequirements\"",
                "$p-True", "$p-False", "$p-False", "Unable to parse Boolean from \"IsActive\"", "Unable to parse Guid from \"Id\"",
            }.Select(s => s.Replace("$p", p)), r);
        }

        [Fact]
        public void OneStringOfAJoinTakesWildcardsOperatorWordsAndNullKeywordsWhileAListMatchesWholeValues()
        {
            var p = Prefix();
            // Each workgroup gets one customer, and only the first customer has a city, for the
            // null keyword checks.
            var r = Run(p, @"$w = 1..3 | % { Add-BT_Workgroup -Name ""$p-w$_"" }
                $null = Add-BT_Customer -CompanyName ""$p alpha one"" -PrimaryDomain ""$p-1.example"" -WorkgroupId $w[0].Id -CityName ""$p-city""
                $null = Add-BT_Customer -CompanyName ""$p-beta"" -PrimaryDomain ""$p-2.example"" -WorkgroupId $w[1].Id
                $null = Add-BT_Customer -CompanyName ""$p-bexa"" -PrimaryDomain ""$p-3.example"" -WorkgroupId $w[2].Id
                function W { (Get-BT_Workgroup -Name $w.Name -SortBy_Name_Ascending @args).Name -join ',' }
                W -CustomerCompanyName ""$p-be*""; W -CustomerCompanyName ""$p-b%ta""; W -CustomerCompanyName ""$p alpha one""
                W -CustomerCompanyName ""ne $p-beta""; W -CustomerCompanyName ""not $p-be*""; W -CustomerCompanyName ""eq $p-bex*""
                W -CustomerCompanyName ""NE $p-beta""; W -CustomerCompanyName ""$p-beta"", ""$p-bexa""
                W -CustomerCityName IsNotNull; W -CustomerCityName isnull
                (Get-BT_Workgroup -Name ""$p-w*"").Count
                W -CustomerWorkgroupId ""ne $($w[0].Id)""; E { Get-BT_Workgroup -CustomerWorkgroupId 'ne nope' }; E { Get-BT_Workgroup -CustomerWorkgroupId ""gt $($w[0].Id)"" }");
            // Traced: be* and b%ta act as wildcards, matching beta and bexa, or beta alone. A
            // value with spaces but no leading operator word is matched whole. ne and not exclude
            // matches, and not with a wildcard leaves only w1, while eq with a wildcard keeps w3.
            // Upper-case NE in a join string is taken as part of the value and matches nothing,
            // giving the empty line. A two-item list matches whole values, and IsNotNull and
            // isnull split w1 from the rest. The count of 0 for "$p-w*" shows that the workgroup's
            // own Name filter does not read * as a wildcard.
            Assert.Equal(new[]
            {
                "$p-w2,$p-w3", "$p-w2", "$p-w1", "$p-w1,$p-w3", "$p-w1", "$p-w3", "", "$p-w2,$p-w3", "$p-w1", "$p-w2,$p-w3", "0", "$p-w2,$p-w3",
                "Unable to parse Guid from \"CustomerWorkgroupId\"", "Unable to parse operator from \"CustomerWorkgroupId\"",
            }.Select(s => s.Replace("$p", p)), r);
        }

        [Fact]
        public void BtGetPagesByPageSizeFromTheOffsetAndRetrieveAllFollowsEveryPage()
        {
            var p = Prefix();
            // Workgroups and customers are added in the order 3, 1, 5, 2, 4, so any ordered result
            // comes from the sort switch.
            var r = Run(p, @"3, 1, 5, 2, 4 | % { $null = Add-BT_Workgroup -Name ""$p-$_""; $null = Add-BT_Customer -CompanyName ""$p-$_"" -PrimaryDomain ""$p-$_.example"" }
                $n = 1..5 | % { ""$p-$_"" }
                (Get-BT_Workgroup -Name $n -PageSize 2 -RetrieveAll -SortBy_Name_Descending).Name -join ','
                (Get-BT_Workgroup -Name $n -PageSize 2 -SortBy_Name_Descending).Name -join ','
                (Get-BT_Workgroup -Name $n -PageSize 2 -PageOffset 2 -SortBy_Name_Descending).Name -join ','
                (Get-BT_Customer -CompanyName $n -PageSize 2 -RetrieveAll -SortBy_CompanyName_Ascending).CompanyName -join ','
                (Get-BT_Customer -CompanyName $n[0..3] -PageSize 2 -RetrieveAll -SortBy_CompanyName_Ascending).CompanyName -join ','
                (Get-BT_Customer -CompanyName $n -PageSize 2 -PageOffset 4 -SortBy_CompanyName_Ascending).CompanyName -join ','");
            // PageOffset counts items, not pages. Offset 2 with size 2 gives the third and fourth
            // items in descending order, 3 and 2, and offset 4 in ascending order gives the fifth
            // alone, 5. -RetrieveAll keeps fetching pages of two until all matches are read,
            // whether there are five names or four.
            Assert.Equal(new[] { "$p-5,$p-4,$p-3,$p-2,$p-1", "$p-5,$p-4", "$p-3,$p-2", "$p-1,$p-2,$p-3,$p-4,$p-5", "$p-1,$p-2,$p-3,$p-4", "$p-5" }
                .Select(s => s.Replace("$p", p)), r);
        }

        [Fact]
        public void ServiceFailuresShowTheirCodeHintAndMessageInBothServices()
        {
            // Each entity is added and then removed, so Set and a second Remove act on an Id that
            // no longer exists. The Id is written first so the expected messages can include it.
            var r = Run(Prefix(), @"$w = Add-BT_Workgroup -Name ""$p-w""; Remove-BT_Workgroup -Id $w.Id -Force; $w.Id.ToString()
                E { Set-BT_Workgroup -Workgroup $w -Name x }; E { Remove-BT_Workgroup -Id $w.Id -Force }
                $s = Add-MW_SqlRegion -Name ""$p-s"" -SqlDateSource d -WorkerURL http://w.jp.test -IsActive $true; Remove-MW_SqlRegion -Id $s.Id -Force; $s.Id.ToString()
                E { Set-MW_SqlRegion -SqlRegion $s -Name x }; E { Remove-MW_SqlRegion -Id $s.Id -Force }
                $t = Get-BT_Ticket -Credentials $cred -EndpointUrl $mgmt; $t.Hash = 'x' + $t.Hash; E { Get-BT_Workgroup -Ticket $t }
                $t = Get-MW_Ticket -Credentials $cred -EndpointUrl $migr; $t.Hash = 'x' + $t.Hash; E { Get-MW_SqlRegion -Ticket $t }
                E { Get-BT_Ticket -Credentials $badCred -EndpointUrl $mgmt }; E { Get-MW_Ticket -Credentials $badCred -EndpointUrl $migr }");
            // Both services report bad credentials with this same text: the code, the property it
            // concerns, then the message.
            const string denied = "AccessDenied|Property name: Password, Value: ||The access to the account has been denied. Please verify your credentials and retry.The email address or the password is not valid.";
            // r[0] and r[3] are the removed Ids. Failures read as code|property|message, wrapped
            // in "Update failed with" for Set or "Delete failed with" for Remove. A ticket whose
            // Hash was altered gives TicketInvalid in both services.
            Assert.Equal(new[]
            {
                r[0], $"Update failed with 'UpdateFailed|Property name: Id, Value: ||The object cannot be updated.No Workgroup with Id {r[0]} was found.'",
                $"Delete failed with 'DeleteFailed|Property name: Id, Value: ||The object cannot be deleted.No Workgroup with Id {r[0]} was found.'",
                r[3], $"Update failed with 'UpdateFailed|Property name: Id, Value: ||The object cannot be updated.No SqlRegion with Id {r[3]} was found.'",
                $"Delete failed with 'DeleteFailed|Property name: Id, Value: ||The object cannot be deleted.No SqlRegion with Id {r[3]} was found.'",
                "TicketInvalid|Property name: Ticket, Value: ||The ticket is invalid.", "TicketInvalid|Property name: Ticket, Value: ||The ticket is invalid.",
                denied, denied,
            }, r);
        }

        [Fact]
        public void SetSyncsExtendedPropertiesByKeyAndAnOrganizationTicketReadsThem()
        {
            var p = Prefix();
            // The script keeps, changes, drops and adds keys across two Set-BT_Customer calls.
            // After the first call it records the ids sorted by name: change, drop, keep.
            var r = Run(p, @"$c = Add-BT_Customer -CompanyName ""$p-1"" -PrimaryDomain ""$p-1.example""; $null = Add-BT_Customer -CompanyName ""$p-2"" -PrimaryDomain ""$p-2.example""
                $c.ExtendedProperties['keep'] = 'k'; $c.ExtendedProperties['change'] = 'old'; $c.ExtendedProperties['drop'] = 'd'; $null = Set-BT_Customer -Customer $c
                $c = Get-BT_Customer -Id $c.Id; $ids = (Get-BT_ExtendedProperty -ReferenceEntityId $c.Id | Sort-Object Name).Id
                $c.ExtendedProperties['change'] = 'new'; $c.ExtendedProperties.Remove('drop'); $c.ExtendedProperties['add'] = 'a'; $null = Set-BT_Customer -Customer $c
                $stored = Get-BT_ExtendedProperty -ReferenceEntityId $c.Id | Sort-Object Name
                ($stored | % { $_.Name + '=' + $_.Value }) -join ','
                ($stored | ? Name -in 'change', 'keep').Id -join ',' -eq ($ids[0], $ids[2] -join ',')
                $back = Get-BT_Customer -Ticket (Get-BT_Ticket -Ticket $bt -OrganizationId $c.OrganizationId) -CompanyName ""$p-1"", ""$p-2""
                ($back | % { $_.CompanyName + ':' + (($_.ExtendedProperties.GetEnumerator() | Sort-Object Key | % { $_.Key + '=' + $_.Value }) -join ';') }) -join ','");
            // The True line means change and keep kept their ids, so Set updates matching keys in
            // place and deletes only the dropped one. The ticket from Get-BT_Ticket
            // -OrganizationId is expected to read back the first customer alone, with its three
            // properties.
            Assert.Equal(new[] { "add=a,change=new,keep=k", "True", $"{p}-1:add=a;change=new;keep=k" }, r);
        }

        [Fact]
        public void EnvironmentUrlsComeFromTheEnvironmentFirstWithBracketedNamesExpandedOnEachUse()
        {
            // The Beta settings point at the vendor's service; the environment variables take their place.
            var r = session.Run(@"try {
                    $env:JPARTSPORT = ([uri]$mgmt).Port; $env:ManagementServiceUrlBeta = 'http://127.0.0.1:[JPARTSPORT]/api/1.0/managementservice.asmx'; $env:MigrationServiceUrlBeta = $migr
                    (Get-BT_Ticket -Credentials $cred -Environment Beta).SystemUserId -eq $bt.SystemUserId
                    $null -ne (Get-MW_Ticket -Credentials $cred -Environment beta)
                    Remove-Item env:JPARTSPORT
                    Get-BT_Ticket -Credentials $cred -Environment Beta
                } finally { Remove-Item env:JPARTSPORT, env:ManagementServiceUrlBeta, env:MigrationServiceUrlBeta -ErrorAction SilentlyContinue }");
            // The Beta ticket matches $bt once its port is filled in from JPARTSPORT, and the MW
            // call accepts beta in lower case.
            Assert.Equal(new object[] { true, true }, r.Output.Select(o => o.BaseObject));
            // After JPARTSPORT is removed, the same Beta call fails, so the bracketed name is read
            // again on each use rather than kept from the first. The finally block removes the
            // variables so other tests see no Beta setting.
            Assert.Equal("The environment variable '[JPARTSPORT]' was not found.", r.Error);
        }
    }
}
