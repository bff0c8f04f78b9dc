/*
 * Runs the MW cmdlets for mailboxes, connectors and related entities against $migr through a Job
 * helper. It follows MwHybridJobsTests' Job, with extra parameters for the key property, the sort
 * switch name and a setup script. The Connector script creates an Exchange configuration $ic and a
 * uniquely named mailbox connector $conn, and is put in front of each test's first script so Add
 * arguments can use $conn.Id. Those variables stay in the shared runspace for that test's later
 * scripts. A last test pages through organizational units.
 */
using System;
using System.Linq;
using System.Management.Automation;
using Xunit;

namespace WelsaDex.Tests
{
    /// <summary>MW jobs of mailboxes, connectors, migrations, statistics, errors, storage and CSV jobs.</summary>
    [Collection("module")]
    public class MwMailboxJobsTests
    {
        /// <summary>
        /// The name carries a new Guid so connectors from other tests or runs do not clash; the
        /// same $ic serves as both import and export configuration.
        /// </summary>
        private const string Connector = "$ic = New-MW_ExchangeConfiguration -Url https://mail.j12.test/ews; " +
            "$conn = Add-MW_MailboxConnector -Ticket $mw -EndpointUrl $migr -UserId $mw.UserId -Name \"j12-conn-$(New-Guid)\" -ImportConfiguration $ic -ExportConfiguration $ic; ";

        private readonly ModuleSession session;

        public MwMailboxJobsTests(ModuleSession session) => this.session = session;

        // Add two, Get with a filter that picks the second, Set a field of the first and Get it back, Remove -Force and Get
        // no longer returns it; two SortBy_ switches end in the Get cmdlet's own message. Returns the filtered item.
        private PSObject Job(string entity, string add1, string add2, string filter, string field, string value, string key = "Id", string sort = "CreateDate", string setup = "")
        {
            string cmd = $"-MW_{entity} -Ticket $mw -EndpointUrl $migr";
            // setup runs after Connector, so it can use $ic and $conn. $b.{key} is written first,
            // then the Get result.
            var found = session.Run($"{Connector}{setup}$a = Add{cmd} {add1}; $b = Add{cmd} {add2}; $b.{key}; Get{cmd} {filter}").Ok();
            Assert.Equal(2, found.Count);
            // For MailboxStat the key is MailboxId, so the check compares that property instead of
            // Id.
            Assert.Equal(found[0].BaseObject, found[1].Properties[key].Value);

            var set = session.Run($"$null = Set{cmd} -{entity.ToLowerInvariant()} $a -{field} '{value}'; (Get{cmd} -{key} $a.{key}).{field}").Ok();
            // Convert.ToString lets numeric fields such as AssignmentCount or CurrentRow compare
            // with the string value given.
            Assert.Equal(value, Convert.ToString(Assert.Single(set).BaseObject));

            // Remove still takes -Id, given the key value, e.g. the MailboxId for MailboxStat.
            var removed = session.Run($"Remove{cmd} -Id $a.{key} -Force; @(Get{cmd} -{key} $a.{key}).Count").Ok();
            Assert.Equal(0, removed[0].BaseObject);

            var mistake = session.Run($"Get{cmd} -SortBy_{sort}_Ascending -SortBy_{sort}_Descending");
            Assert.Contains("Only one SortBy_ switch should be specified.", mistake.Error);
            // The filtered item is returned so a test can check more of its properties.
            return found[1];
        }

        [Fact]
        public void Batch() => Job("Batch", "-ConnectorId $conn.Id -Name j12b-1", "-ConnectorId $conn.Id -Name j12b-2", "-Name j12b-2", "Name", "j12b-3");

        [Fact]
        public void Mailbox() => Job("Mailbox", "-ConnectorId $conn.Id -ExportEmailAddress j12m-1@x.test", "-ConnectorId $conn.Id -ExportEmailAddress j12m-2@x.test",
            "-ExportEmailAddress j12m-2@x.test", "ImportEmailAddress", "j12m-3@y.test");

        [Fact]
        public void MailboxConnectorKeepsItsConfigurationAndTypes()
        {
            // $t[2] is the third connector type for $ic, MailboxConnectorTypeExchangeManual.
            const string add = "-UserId $mw.UserId -ImportConfiguration $ic -ExportConfiguration $ic -ImportType $t[2] -ExportType $t[2] -Name";
            var found = Job("MailboxConnector", $"{add} j12c-1", $"{add} j12c-2", "-Name j12c-2", "Name", "j12c-3", setup: "$t = New-MW_MailboxConnectorTypes -Configuration $ic; ");
            // dynamic reads Url from the configuration object that the connector carries.
            Assert.Equal("https://mail.j12.test/ews", ((dynamic)found.Properties["ImportConfiguration"].Value).Url);
            Assert.Equal("MailboxConnectorTypeExchangeManual", found.Properties["ExportType"].Value.ToString());
        }

        [Fact]
        public void MailboxConnectorDetails() => Job("MailboxConnectorDetails", "-TenantCountryCode j12d-1", "-TenantCountryCode j12d-2", "-TenantCountryCode j12d-2", "TenantCountryCode", "j12d-3");

        [Fact]
        public void MailboxConnectorPurge() => Job("MailboxConnectorPurge", "-UserId $mw.UserId -Name j12p-1", "-UserId $mw.UserId -Name j12p-2", "-Name j12p-2", "Name", "j12p-3");

        [Fact]
        public void MailboxMigration()
        {
            const string add = "-MailboxId $mbx.Id -ConnectorId $conn.Id -UserId $mw.UserId -Tags";
            // The setup adds a mailbox to $conn so both migrations can refer to it.
            Job("MailboxMigration", $"{add} j12t-1", $"{add} j12t-2", "-Tags j12t-2", "AssignmentCount", "3", setup: "$mbx = Add-MW_Mailbox -Ticket $mw -EndpointUrl $migr -ConnectorId $conn.Id; ");
        }

        [Fact]
        public void MailboxStatIsKeyedByItsMailbox() => Job("MailboxStat", "-MailboxId (New-Guid) -CurrentlyExportedFolderName j12s-1", "-MailboxId (New-Guid) -CurrentlyExportedFolderName j12s-2",
            "-CurrentlyExportedFolderName j12s-2", "CurrentlyExportedFolderName", "j12s-3", key: "MailboxId");

        [Fact]
        public void MailboxError() => Job("MailboxError", "-MailboxId (New-Guid) -Message j12e-1", "-MailboxId (New-Guid) -Message j12e-2", "-Message j12e-2", "Message", "j12e-3");

        [Fact]
        public void MailboxAsset() => Job("MailboxAsset", "-ConnectorId $conn.Id -AssetType None -AssetName j12a-1", "-ConnectorId $conn.Id -AssetType None -AssetName j12a-2",
            "-AssetName j12a-2", "AssetName", "j12a-3");

        [Fact]
        public void ArchiveStorageAccount() => Job("ArchiveStorageAccount", "-AccountName j12sa-1", "-AccountName j12sa-2", "-AccountName j12sa-2", "AccountName", "j12sa-3");

        [Fact]
        public void OrganizationalUnit() => Job("OrganizationalUnit", "-ConnectorId $conn.Id -Name j12o-1", "-ConnectorId $conn.Id -Name j12o-2", "-Name j12o-2", "Name", "j12o-3");

        [Fact]
        public void SqlRegion() => Job("SqlRegion", "-Name j12r-1 -SqlDateSource d -WorkerURL http://w.j12.test -IsActive $true", "-Name j12r-2 -SqlDateSource d -WorkerURL http://w.j12.test -IsActive $true",
            "-Name j12r-2", "Name", "j12r-3", sort: "Name");

        [Fact]
        public void CsvIngestionJob() => Job("CsvIngestionJob", "-ConnectorId $conn.Id -AssetId (New-Guid) -WorkflowId (New-Guid) -CurrentRow 1", "-ConnectorId $conn.Id -AssetId (New-Guid) -WorkflowId (New-Guid) -CurrentRow 2",
            "-ConnectorId $conn.Id -CurrentRow 2", "CurrentRow", "7");

        [Fact]
        public void CsvUploadJob() => Job("CsvUploadJob", "-ConnectorId $conn.Id -AssetId (New-Guid) -FileName j12u-1.csv", "-ConnectorId $conn.Id -AssetId (New-Guid) -FileName j12u-2.csv",
            "-FileName j12u-2.csv", "FileName", "j12u-3.csv");

        [Fact]
        public void GetPagesThroughAllItemsInTheAskedOrder()
        {
            // A fresh $conn holds only the five units added in the next script.
            string cmd = "Get-MW_OrganizationalUnit -Ticket $mw -EndpointUrl $migr -ConnectorId $conn.Id -PageSize 2 -SortBy_Name_Descending";
            // Names are added out of order (3, 1, 5, 2, 4), so the result order comes from the
            // sort switch. -RetrieveAll follows pages of two and returns all five in descending
            // order.
            var all = session.Run($"{Connector}3, 1, 5, 2, 4 | % {{ $null = Add-MW_OrganizationalUnit -Ticket $mw -EndpointUrl $migr -ConnectorId $conn.Id -Name j12page-$_ }}; ({cmd} -RetrieveAll).Name").Ok();
            Assert.Equal(new[] { "j12page-5", "j12page-4", "j12page-3", "j12page-2", "j12page-1" }, all.Select(o => (string)o.BaseObject));
            // Without -RetrieveAll only the first page of two comes back: 5 and 4.
            Assert.Equal(new[] { "j12page-5", "j12page-4" }, session.Run($"({cmd}).Name").Ok().Select(o => (string)o.BaseObject));
        }
    }
}
