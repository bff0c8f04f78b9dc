/*
 * Tests the BT project, mailbox, hybrid, billing and subscription cmdlets by running PowerShell
 * scripts in the shared ModuleSession. Most tests go through Cycle, which builds one script from a
 * noun and its argument strings: add two entities, filter for the second, set and read back a
 * field of the first, remove the first, then count what is left. Run prefixes each script with the
 * connection hashtable $a and the GUID variables $g1 and $g2, and returns the unwrapped outputs
 * for a positional comparison. A few tests add a second script for behaviour outside the cycle:
 * extended properties, culture, confirmation and SKU lookup.
 */
using System;
using Xunit;

namespace WelsaDex.Tests
{
    /// <summary>Migration projects, mailboxes, hybrid, billing and subscriptions of the management service.</summary>
    [Collection("module")]
    public class BtProjectJobsTests
    {
        private readonly ModuleSession session;

        public BtProjectJobsTests(ModuleSession session) => this.session = session;

        // $a holds the connection parameters; $g1 and $g2 are fresh ids.
        private object[] Run(string script, Guid g1 = default, Guid g2 = default)
        {
            // The doubled braces in the interpolated string produce the literal @{ ... }
            // hashtable. Each GUID is inserted as its string form inside [guid]'...'.
            var output = session.Run($"$a = @{{ Ticket = $bt; EndpointUrl = $mgmt }}; $g1 = [guid]'{g1}'; $g2 = [guid]'{g2}'; " + script).Ok();
            var values = new object[output.Count];
            for (int i = 0; i < values.Length; i++) values[i] = output[i]?.BaseObject;
            return values;
        }

        // Adds $x1 and $x2, Gets with a filter that should pick $x2 alone, Sets a field of $x1 and reads it back,
        // removes $x1 with -Force; then two SortBy_ switches must be refused with the Get cmdlet's own message.
        // An expected value "$g1" or "$g2" stands for that id.
        private void Cycle(string noun, string add1, string add2, string filter, string set, string field, string expected, string sort = "CreateDate", string extra = "")
        {
            Guid g1 = Guid.NewGuid(), g2 = Guid.NewGuid();
            // The placeholders are replaced before the comparison, so Subscription's expected
            // "$g2" becomes the text of the same GUID the script received as $g2.
            expected = expected.Replace("$g1", g1.ToString()).Replace("$g2", g2.ToString());
            // Four outputs come back, in order: true when the filter returns exactly $x2; $x1's
            // field after Set, cast to [string] so GUID fields compare against the expected text;
            // 0 for the removed $x1; and 1 for $x2, which must survive that removal. extra runs
            // between the adds and the filter, so it can refer to $x1 and $x2. Set receives $x1
            // through the pipeline from a Get by Id.
            var r = Run($"$x1 = Add-BT_{noun} @a {add1}; $x2 = Add-BT_{noun} @a {add2}; {extra}" +
                $"$f = @(Get-BT_{noun} @a {filter}); $f.Count -eq 1 -and $f[0].Id -eq $x2.Id; " +
                $"$null = Get-BT_{noun} @a -Id $x1.Id | Set-BT_{noun} @a {set}; [string](Get-BT_{noun} @a -Id $x1.Id).{field}; " +
                $"Remove-BT_{noun} @a -Id $x1.Id -Force; @(Get-BT_{noun} @a -Id $x1.Id).Count; @(Get-BT_{noun} @a -Id $x2.Id).Count", g1, g2);
            Assert.Equal(new object[] { true, expected, 0, 1 }, r);
            // sort names the field of both SortBy_ switches, since the nouns pass different ones.
            // Its ascending and descending switches given together must be refused.
            var wrong = session.Run($"Get-BT_{noun} -Ticket $bt -EndpointUrl $mgmt -SortBy_{sort}_Ascending -SortBy_{sort}_Descending");
            Assert.Contains("Only one SortBy_ switch should be specified.", wrong.Error);
        }

        [Fact]
        public void Batch() =>
            Cycle("Batch", "-ConnectorId $g1 -Name j11b-1", "-ConnectorId $g2 -Name j11b-2", "-ConnectorId $g2", "-Name j11b-1b", "Name", "j11b-1b");

        [Fact]
        public void EndpointWithExtendedProperties()
        {
            // Set syncs the extended properties under the endpoint's organization, so the endpoints belong to a customer's.
            var cfg = "-Type ExchangeOnlineAutodiscover -Configuration ([ManagementProxy.ManagementService.ExchangeConfiguration]::new())";
            // $x1 is created under a new customer's organization and $x2 reuses
            // $x1.OrganizationId, so both share it. extra gives only $x2 the property j11e-size,
            // which lets the ExtendedPropertyName filter pick $x2 alone.
            Cycle("Endpoint", cfg + " -Name j11e-1 -OrganizationId (Add-BT_Customer @a -CompanyName j11e-cust -PrimaryDomain j11e.example).OrganizationId", cfg + " -Name j11e-2 -OrganizationId $x1.OrganizationId",
                "-ExtendedPropertyName j11e-size", "-Name j11e-1b", "Name", "j11e-1b", "Created", "$null = Add-BT_ExtendedProperty @a -ReferenceEntityType Endpoint -ReferenceEntityId $x2.Id -Name j11e-size -Value big; ");
            // After the cycle only j11e-2 is left. Its stored 'big' is read, a second key is added
            // on the object, and the object is piped to Set; the read back by Id must show both
            // keys, a Count of 2.
            var r = Run("$e = Get-BT_Endpoint @a -Name j11e-2; $e.ExtendedProperties['j11e-size']; $e.ExtendedProperties['j11e-color'] = 'red'; " +
                "$null = $e | Set-BT_Endpoint @a; $back = (Get-BT_Endpoint @a -Id $e.Id).ExtendedProperties; $back['j11e-color']; $back.Count");
            Assert.Equal(new object[] { "big", "red", 2 }, r);
        }

        /// <summary>
        /// $x2 has no ExportEmailAddress, so only the ConnectorId filter tells the two mailboxes
        /// apart.
        /// </summary>
        [Fact]
        public void Mailbox() =>
            Cycle("Mailbox", "-ConnectorId $g1 -UserId $g1 -ExportEmailAddress j11m-1@x.example", "-ConnectorId $g2 -UserId $g1", "-ConnectorId $g2",
                "-ExportEmailAddress j11m-1b@x.example", "ExportEmailAddress", "j11m-1b@x.example");

        [Fact]
        public void MailboxAsset() =>
            Cycle("MailboxAsset", "-ConnectorId $g1 -AssetType None -AssetName j11a-1", "-ConnectorId $g2 -AssetType None -AssetName j11a-2", "-ConnectorId $g2",
                "-AssetName j11a-1b", "AssetName", "j11a-1b", "AssetName");

        [Fact]
        public void MailboxConnector()
        {
            // Both connectors share UserId $g1, so the filter can single out $x2 only through
            // -EmailSuccessSpecified, which only $x2 was given.
            var cfg = "-UserId $g1 -ImportConfiguration ([ManagementProxy.ManagementService.ExchangeConfiguration]::new()) -ExportConfiguration ([ManagementProxy.ManagementService.ExchangeConfiguration]::new())";
            // EmailSuccessSpecified is the wire name of the proxy's EmailSuccessSpecified1.
            Cycle("MailboxConnector", cfg + " -Name j11mc-1", cfg + " -Name j11mc-2 -EmailSuccessSpecified $true", "-UserId $g1 -EmailSuccessSpecified true", "-Name j11mc-1b", "Name", "j11mc-1b");
            // Under a day-first culture the connectors are read all the same.
            var r = Run("$c = [cultureinfo]::CurrentCulture; [cultureinfo]::CurrentCulture = 'en-GB'; try { (Get-BT_MailboxConnector @a -Name j11mc-2).Name } finally { [cultureinfo]::CurrentCulture = $c }");
            // The name coming back shows that the Get under en-GB still finds the connector. The
            // script's finally restores the old culture even if the Get fails, because later
            // scripts run in the same session.
            Assert.Equal(new object[] { "j11mc-2" }, r);
        }

        [Fact]
        public void MailboxConnectorDetails() =>
            Cycle("MailboxConnectorDetails", "-TenantCountryCode j11d-1", "-TenantCountryCode j11d-2", "-TenantCountryCode j11d-2",
                "-TenantCountryCode j11d-1b", "TenantCountryCode", "j11d-1b");

        /// <summary>
        /// Both migrations share ConnectorId and UserId, so MailboxId alone separates them in the
        /// filter.
        /// </summary>
        [Fact]
        public void MailboxMigration() =>
            Cycle("MailboxMigration", "-MailboxId $g1 -ConnectorId $g1 -UserId $g1", "-MailboxId $g2 -ConnectorId $g1 -UserId $g1", "-MailboxId $g2",
                "-ExtendedItemTypes j11mm", "ExtendedItemTypes", "j11mm");

        [Fact]
        public void MailboxStat() =>
            Cycle("MailboxStat", "-MailboxId $g1", "-MailboxId $g2", "-MailboxId $g2", "-CurrentlyExportedFolderName j11s-inbox", "CurrentlyExportedFolderName", "j11s-inbox");

        [Fact]
        public void ProjectStatsAndItsRemoveAsks()
        {
            Cycle("ProjectStats", "-ApplicationServiceId $g1 -ExternalProjectId $g1 -Name j11p-1", "-ApplicationServiceId $g2 -ExternalProjectId $g2 -Name j11p-2",
                "-Name j11p-2", "-Name j11p-1b", "Name", "j11p-1b", "Created");
            // Without -Force the cmdlet asks; this host cannot answer, so nothing is removed.
            var asked = session.Run("$p = Get-BT_ProjectStats -Ticket $bt -EndpointUrl $mgmt -Name j11p-2; Remove-BT_ProjectStats -Ticket $bt -EndpointUrl $mgmt -Id $p.Id; " +
                "@(Get-BT_ProjectStats -Ticket $bt -EndpointUrl $mgmt -Id $p.Id).Count");
            // Output[0] is the count, because the assignment to $p and the refused Remove write
            // nothing to the output.
            Assert.NotEmpty(asked.Errors);
            Assert.Equal(1, asked.Output[0].BaseObject);
        }

        [Fact]
        public void HybridDelegate() =>
            Cycle("HybridDelegate", "-ConnectorId $g1 -PrimarySMTPAddress j11hd-1@x.example", "-ConnectorId $g2 -PrimarySMTPAddress j11hd-2@x.example", "-ConnectorId $g2",
                "-PrimarySMTPAddress j11hd-1b@x.example", "PrimarySMTPAddress", "j11hd-1b@x.example", "DelegateExchangeGuids");

        [Fact]
        public void HybridDelegateGroup() =>
            Cycle("HybridDelegateGroup", "-ConnectorId $g1 -Relationship j11g-1", "-ConnectorId $g2 -Relationship j11g-2", "-ConnectorId $g2",
                "-Relationship j11g-1b", "Relationship", "j11g-1b", "Relationship");

        [Fact]
        public void HybridMailbox() =>
            Cycle("HybridMailbox", "-ConnectorId $g1 -PrimarySMTPAddress j11hm-1@x.example", "-ConnectorId $g2 -PrimarySMTPAddress j11hm-2@x.example", "-ConnectorId $g2",
                "-PrimarySMTPAddress j11hm-1b@x.example", "PrimarySMTPAddress", "j11hm-1b@x.example");

        [Fact]
        public void InvoiceMigrationWiz() =>
            Cycle("InvoiceMigrationWiz", "-UserId $g1 -Notes j11i-1", "-UserId $g2 -Notes j11i-2", "-UserId $g2", "-Notes j11i-1b", "Notes", "j11i-1b");

        [Fact]
        public void LicensePackMigrationWiz() =>
            Cycle("LicensePackMigrationWiz", "-UserId $g1 -AccountId $g1 -Notes j11l-1", "-UserId $g2 -AccountId $g2", "-UserId $g2", "-Notes j11l-1b", "Notes", "j11l-1b");

        [Fact]
        public void UserMigrationWiz() =>
            Cycle("UserMigrationWiz", "-AccountId $g1 -EmailAddress j11u-1@x.example", "-AccountId $g2 -EmailAddress j11u-2@x.example", "-AccountId $g2",
                "-FirstName j11u-first", "FirstName", "j11u-first");

        // Set by the hidden second name EntityReferenceId, read back as ReferenceEntityId.
        [Fact]
        public void Subscription() =>
            Cycle("Subscription", "-ProductSkuId $g1", "-ProductSkuId $g2", "-ProductSkuId $g2", "-EntityReferenceId $g2", "ReferenceEntityId", "$g2", "Created");

        /// <summary>
        /// Set writes $g1 as SystemUserId, and Cycle turns the expected "$g1" into that GUID's text
        /// to match the [string] read-back.
        /// </summary>
        [Fact]
        public void PaymentProfile() =>
            Cycle("PaymentProfile", "-WorkgroupOrganizationId $g1", "-WorkgroupOrganizationId $g2", "-WorkgroupOrganizationId $g2", "-SystemUserId $g1", "SystemUserId", "$g1", "Created");

        [Fact]
        public void ConversationLineItem() =>
            Cycle("ConversationLineItem", "-ConnectorId $g1 -ExportUser j11c-1", "-ConnectorId $g2 -ExportUser j11c-2", "-ConnectorId $g2",
                "-ExportUser j11c-1b", "ExportUser", "j11c-1b");

        [Fact]
        public void ProductSkuIdIsTheStoredSkuOfTheProductAndAnUnknownNameIsAnError()
        {
            // No cmdlet adds a product SKU: it is stored through the management proxy the module loads.
            var r = Run("$svc = [ManagementProxy.ManagementService.ManagementService]::new(); $svc.Url = $mgmt; " +
                "$sku = [ManagementProxy.ManagementService.ProductSku]::new(); $sku.Name = 'j11sku-Mailbox Migration'; " +
                "$id = $svc.Execute([ManagementProxy.ManagementService.CreateRequest]@{ Ticket = $bt; Entities = @($sku) }).Entities[0].Id; " +
                "(Get-BT_ProductSkuID @a -ProductName 'j11sku-mailbox migration') -eq $id");
            // The lookup passes the lowercase 'j11sku-mailbox migration' while the stored name is
            // 'j11sku-Mailbox Migration', so a true here shows that the name match ignores case.
            Assert.Equal(new object[] { true }, r);
            var wrong = session.Run("Get-BT_ProductSkuID -Ticket $bt -EndpointUrl $mgmt -ProductName j11sku-unknown");
            // An unknown name gives no output at all, and the error text names the product that
            // was asked for.
            Assert.Empty(wrong.Output);
            Assert.Contains("j11sku-unknown", wrong.Error);
        }
    }
}
