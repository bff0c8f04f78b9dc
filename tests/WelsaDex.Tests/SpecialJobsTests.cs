/*
 * Tests the public-folder, container-name, postpone and directory-sync cmdlets against a folder
 * CSV in a fresh temporary directory. The constructor writes folders.csv and puts its path and the
 * directory into the session variables $csv and $dir, which the test scripts then read. Dispose
 * deletes the directory together with any files the tests added to it. xUnit builds a new instance
 * for each test, so each test gets its own directory. Each test checks both successful output and
 * one rejected input.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace WelsaDex.Tests
{
    /// <summary>Jobs with no service: public folders, Azure container names, postponed tasks; and the AD to Office 365 sync up to its hosts.</summary>
    [Collection("module")]
    public class SpecialJobsTests : IDisposable
    {
        private readonly ModuleSession session;
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so folder names from parallel
        /// instances do not collide.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "jsp-" + Guid.NewGuid().ToString("N"));

        public SpecialJobsTests(ModuleSession session)
        {
            this.session = session;
            // FolderSize is in bytes: Sales 3 GiB, EU 1 GiB, HR 512 MiB, Archive 6 GiB and Cal 1
            // MiB.
            Directory.CreateDirectory(folder);
            // Two mail-enabled roots, one of them (\Archive, 6 GB) too large for a 4 GB mailbox; a boolean column is empty for false.
            File.WriteAllLines(Path.Combine(folder, "folders.csv"), new[]
            {
                "Identity,Name,ParentPath,FolderSize,ItemCount,FolderClass,MailEnabled",
                "\\,IPM_SUBTREE,,0,0,,", "\\Sales,Sales,\\,3221225472,10,IPF.Note,True", "\\Sales\\EU,EU,\\Sales,1073741824,5,IPF.Note,",
                "\\HR,HR,\\,536870912,3,IPF.Note,True", "\\Archive,Archive,\\,6442450944,40,IPF.Note,", "\\Cal,Cal,\\,1048576,2,IPF.Appointment,",
            });
            // The values are put inside single quotes, so the paths are taken literally and not
            // expanded.
            session.Run($"$csv = '{Path.Combine(folder, "folders.csv")}'; $dir = '{folder}'").Ok();
        }

        /// <summary>
        /// The recursive delete also removes list.csv and empty.csv, which some tests write into
        /// this directory.
        /// </summary>
        public void Dispose() => Directory.Delete(folder, true);

        [Fact]
        public void SplitPublicFoldersIntoMailboxesPacksFoldersByBothGroupingTypes()
        {
            // Each line is the sorted identities and their total size. Sales and EU add up to 3
            // GiB + 1 GiB = 4294967296, which just fits 4 GB. HR goes alone, and Archive's 6 GiB
            // is placed alone with its warning silenced.
            var byDefault = session.Run("$r = Split-PublicFoldersIntoMailboxes -MailboxSize 4 -PublicFolders (Import-Csv $csv) -WarningAction SilentlyContinue; $r | % { (($_.PublicFolderList | % Identity | sort) -join ',') + '=' + $_.MailboxSize }").Ok();
            Assert.Equal(new[] { "\\Sales,\\Sales\\EU=4294967296", "\\HR=536870912", "\\Archive=6442450944" }, byDefault.Select(o => (string)o.BaseObject));
            // Piped one record at a time, the folders are still split together; a mail folder under the non-mail \Cal is left out.
            var piped = session.Run("$r = @(Import-Csv $csv) + [pscustomobject]@{ Identity = '\\Cal\\Notes'; Name = 'Notes'; ParentPath = '\\Cal'; FolderSize = 1; FolderClass = 'IPF.Note' } | " +
                "Split-PublicFoldersIntoMailboxes -MailboxSize 4 -WarningAction SilentlyContinue; $r | % { (($_.PublicFolderList | % Identity | sort) -join ',') + '=' + $_.MailboxSize }").Ok();
            // The added \Cal\Notes record must not appear, so the piped output equals the default
            // output line for line.
            Assert.Equal(byDefault.Select(o => (string)o.BaseObject), piped.Select(o => (string)o.BaseObject));
            // The leading comma wraps the whole CSV as one pipeline item, and the bare 4 binds by
            // position as MailboxSize. The names come from the PF prefix with a two-digit index
            // starting at 1.
            var shared = session.Run("$r = ,(Import-Csv $csv) | Split-PublicFoldersIntoMailboxes 4 -GroupingType SharedMailbox -MailboxNamePrefix PF -MailboxNameSuffixIndexStart 1 -WarningAction SilentlyContinue; $r | % { $_.MailboxName + ':' + $_.FolderFilterString }").Ok();
            Assert.Equal(new[] { "PF01:^(?!Sales)", "PF02:^(?!HR) | ^(?!Cal)", "PF03:^(?!Archive$)" }, shared.Select(o => (string)o.BaseObject));

            Assert.Contains("MailboxSize must be a positive integer.", session.Run("Split-PublicFoldersIntoMailboxes -MailboxSize 0 -PublicFolders (Import-Csv $csv)").Error);
        }

        [Fact]
        public void SelectPublicFolderDataGivesAllFourFormats()
        {
            var result = session.Run("$s = Split-PublicFoldersIntoMailboxes 4 (Import-Csv $csv) -GroupingType SharedMailbox -MailboxNamePrefix PF -MailboxNameSuffixIndexStart 1 -WarningAction SilentlyContinue; " +
                "($s | Select-PublicFolderData -Format UniqueMailboxes | % { $_ }) -join ','; " +
                "$m = Select-PublicFolderData FoldersWithMailboxes $s; ($m | % { $_.Identity + '>' + $_.MailboxName }) -join ','; " +
                "(Select-PublicFolderData MailEnabledFolderIdentities $s) -join ','; " +
                "(Select-PublicFolderData FolderEmailAddresses $s).Name -join ','").Ok();
            // Only Sales and HR count as mail-enabled, because an empty MailEnabled cell reads as
            // false.
            Assert.Equal(new[] { "PF01,PF02,PF03", "\\Sales>PF01,\\Sales\\EU>PF01,\\HR>PF02,\\Cal>PF02,\\Archive>PF03", "\\Sales,\\HR", "Sales,HR" }, result.Select(o => (string)o.BaseObject));

            // The format value is checked by type conversion, so an unknown name fails while
            // binding.
            Assert.Contains("Cannot convert value \"Everything\"", session.Run("Select-PublicFolderData -Format Everything -PublicFolderMailboxData $s").Error);
        }

        [Fact]
        public void SplitPublicFolderMigrationsSplitsLargeTreesIntoSetsOf750()
        {
            // list.csv holds \Small, \Big and 1200 children of \Big. The 1201 \Big entries split
            // into sets of 750 and 451, and \Small has none.
            var items = session.Run("Set-Content \"$dir/list.csv\" (@('Folder', '\\Small', '\\Big') + (1..1200 | % { \"\\Big\\F$_\" })); " +
                "$m = Split-PublicFolderMigrations -PublicFolderCsvPath \"$dir/list.csv\"; $m | % { $_.RootFolder + ':' + $_.IncludedFolderSet.Count }").Ok();
            Assert.Equal(new[] { "Small:0", "Big:750", "Big:451" }, items.Select(o => (string)o.BaseObject));

            Assert.Contains("folders must have folder data", session.Run("Set-Content \"$dir/empty.csv\" @(); Split-PublicFolderMigrations \"$dir/empty.csv\"").Error);
        }

        [Fact]
        public void SelectPublicFolderLicenseEstimateCountsLicensesFromCsvOrPipeline()
        {
            // Sales+EU, HR, Archive and Cal each start one 10 GiB licence; piped, the records are estimated together.
            Assert.Equal(4, session.Run("Select-PublicFolderLicenseEstimate -PublicFolderData (Import-Csv $csv)").Ok()[0].BaseObject);
            // Joining the piped result gives a single "4", which shows that one estimate covers
            // all records rather than one per record.
            Assert.Equal("4", session.Run("(Import-Csv $csv | Select-PublicFolderLicenseEstimate) -join ','").Ok()[0].BaseObject);

            Assert.Contains("empty array", session.Run("Select-PublicFolderLicenseEstimate -PublicFolderData @()").Error);
        }

        [Fact]
        public void RenameAzureContainerMakesLegalNames()
        {
            // Traced from the expected values: underscores and "!" are dropped and "--" becomes
            // one dash; "ab" gets a "bt-" prefix; the dot is dropped and the case lowered; 70
            // letters give an empty string; and the leading "_-" is removed.
            var names = session.Run("Rename-AzureContainer 'My_Container--Name!!'; 'ab', 'UPPER.case', ('x' * 70), '_-lead' | Rename-AzureContainer").Ok();
            Assert.Equal(new[] { "mycontainer-name", "bt-ab", "uppercase", "", "lead" }, names.Select(o => (string)o.BaseObject));

            Assert.Contains("name must not be null or white space.", session.Run("Rename-AzureContainer -Name ' '").Error);
        }

        [Fact]
        public void RequestPostponeTaskOnlyReportsThePostponement()
        {
            // 4>&1 sends the verbose stream into the output, and "$_" turns each record into its
            // message text.
            var verbose = session.Run("Request-PostponeTask -t 1500 -Verbose 4>&1 | % { \"$_\" }").Ok();
            Assert.Equal(new[] { "The script task was postponed by 1500 milliseconds.", "This postponement is just a simulation." }, verbose.Select(o => (string)o.BaseObject));

            Assert.Contains("Cannot convert value \"soon\"", session.Run("Request-PostponeTask -TimeInMilliSeconds soon").Error);
        }

        [Fact]
        public void DirectorySyncCmdletsBindCheckAndStopAtTheDirectoryOfThisPlatform()
        {
            foreach (var kind in new[] { "User", "Group", "Contact" })
            {
                var name = $"New-ActiveDirectoryToOffice365{kind}DirectorySync";
                // A negative retry time is rejected before any sign-in, for each of the three
                // kinds.
                Assert.Contains("The retry time should not be negative.", session.Run($"{name} -Office365Credentials $cred -Ticket $mw -RetryTime -1").Error);
                // -Url signs in at the stand-in; the directory search is then Windows-only.
                var run = session.Run($"{name} -Office365Credentials $cred -Credentials $cred -Url $migr -ServerName dc1 -RootSearchContainer 'DC=jsp,DC=local'");
                // Sign-in succeeds, and the run fails only at the directory search on hosts
                // without System.DirectoryServices.
                Assert.Contains("System.DirectoryServices is not supported on this platform.", run.Error);
            }
        }
    }
}
