/*
 * Checks the module's configuration cmdlets through the shared runspace of ModuleSession. A
 * PowerShell script is run for each prefix and must report enough cmdlets and no mismatch. Then
 * the connector types derived from an Exchange configuration, and the class chosen by
 * New-BT_PropertyBase, are checked. Each test reads the output objects, or the joined error text,
 * of the Result that Run returns.
 */
using System.Linq;
using Xunit;

namespace WelsaDex.Tests
{
    /// <summary>Configuration objects built locally: New-BT_*/New-MW_*Configuration, connector types, property bases.</summary>
    [Collection("module")]
    public class ConfigurationJobsTests
    {
        // Calls each New-<prefix>*Configuration with a value for every parameter of its default set and writes one line
        // for each parameter that the written object does not carry.
        private const string CheckAll = @"
$common = [System.Management.Automation.PSCmdlet]::CommonParameters + [System.Management.Automation.PSCmdlet]::OptionalCommonParameters
$commands = @(Get-Command -Module WelsaDexPowerShellCmdlets -Name ""New-$($prefix)*Configuration"")
$commands.Count
foreach ($command in $commands) {
    $set = $command.ParameterSets | Sort-Object { -not $_.IsDefault } | Select-Object -First 1
    $given = @{}
    foreach ($p in $set.Parameters | Where-Object { $common -notcontains $_.Name }) {
        $t = $p.ParameterType
        $given[$p.Name] = if ($t -eq [string]) { ""v-$($p.Name)"" } elseif ($t -eq [int] -or $t -eq [long]) { 7 }
            elseif ($t -eq [guid]) { [guid]'11111111-2222-3333-4444-555555555555' } elseif ($t.IsEnum) { [enum]::GetValues($t)[-1] }
            elseif ($t -eq [string[]]) { @('a', 'b') } else { $true }
    }
    try {
        $written = & $command.Name @given -ErrorAction Stop
        foreach ($name in $given.Keys) {
            if (""$($written.$name)"" -ne ""$($given[$name])"") { ""$($command.Name) $name"" }
        }
    } catch { ""$($command.Name): $_"" }
}";

        private readonly ModuleSession session;

        public ConfigurationJobsTests(ModuleSession session) => this.session = session;

        /// <summary>
        /// The count of cmdlets found must reach the second value. A name pattern that matches few
        /// or no cmdlets therefore fails here instead of passing with no mismatch lines.
        /// </summary>
        [Theory]
        [InlineData("BT_", 40)]
        [InlineData("MW_", 40)]
        public void EachConfigurationCmdletWritesTheParametersGiven(string prefix, int atLeast)
        {
            // $prefix is put in front because the script reads it. The script's first output is
            // the count of commands found; every later line is a mismatch or the message of a
            // cmdlet that threw.
            var output = session.Run($"$prefix = '{prefix}'" + CheckAll).Ok();
            // output[0] is the $commands.Count line written before the loop; with 40 or more
            // matched cmdlets this passes.
            Assert.True((int)output[0].BaseObject >= atLeast);
            // Lines from the script's catch block land here too, so a cmdlet that throws on the
            // generated values fails the test as well.
            Assert.Empty(output.Skip(1).Select(o => o.ToString()));
        }

        [Fact]
        public void MailboxConnectorTypesFollowTheConfigurationType()
        {
            // An Exchange configuration is expected to map to exactly these three types in this
            // order; MwMailboxJobsTests picks the third by index.
            var types = session.Run("New-MW_MailboxConnectorTypes -Configuration (New-MW_ExchangeConfiguration -Url https://mail.example.test -AdministrativeUsername a -AdministrativePassword p -UseAdministrativeCredentials $true) | ForEach-Object ToString").Ok();
            Assert.Equal(new object[] { "MailboxConnectorTypeExchangeAutodiscover", "ExchangeOnlineAutodiscover", "MailboxConnectorTypeExchangeManual" }, types.Select(t => t.BaseObject));

            // No Ok() here: a SharePoint configuration has no matching connector type, and the
            // cmdlet must write that as an error.
            var unmapped = session.Run("New-MW_MailboxConnectorTypes -Configuration (New-MW_SharePointConfiguration -Url https://sp.example.test -AdministrativeUsername a -AdministrativePassword p)");
            Assert.Contains("does not have a corresponding type", unmapped.Error);
        }

        [Fact]
        public void PropertyBaseTakesTheClassOfItsTypeAndRefusesAnotherValueType()
        {
            // -Type Integer with a [long] value yields a PropertyLong object that keeps the value
            // as an Int64.
            var property = session.Run("New-BT_PropertyBase -Type Integer -Name Count -Value ([long]5)").Ok()[0];
            Assert.Equal("PropertyLong", property.BaseObject.GetType().Name);
            Assert.Equal(5L, property.Properties["Value"].Value);

            // A plain 5 is an Int32 in PowerShell, so the same call is refused rather than
            // converted.
            Assert.Contains("The excepted type is Long while the type of the value is System.Int32", session.Run("New-BT_PropertyBase -Type Integer -Name Count -Value 5").Error);
        }
    }
}
