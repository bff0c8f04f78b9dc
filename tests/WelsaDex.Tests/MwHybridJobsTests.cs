/*
 * Runs the MW cmdlets for a range of entities against $migr in the shared runspace through one Job
 * helper. Job adds two items, finds the second by a filter, updates a field of the first, removes
 * it, and checks the error for clashing sort switches. Each test passes the entity name, the extra
 * Add arguments, the filter and the field to set. The last test checks that Get-MW_SignHash gives
 * equal results for equal addresses and different ones otherwise.
 */
using System;
using System.Management.Automation;
using Xunit;

namespace WelsaDex.Tests
{
    /// <summary>MW jobs of hybrid entities, invoices, licence packs, coupons, banners, line items, event-log mappings and the sign hash.</summary>
    [Collection("module")]
    public class MwHybridJobsTests
    {
        private readonly ModuleSession session;

        public MwHybridJobsTests(ModuleSession session) => this.session = session;

        // Add two, Get with a filter that picks the second, Set a field of the first and Get it back, Remove -Force and Get
        // no longer returns it; two SortBy_ switches end in the Get cmdlet's own message.
        private void Job(string entity, string add1, string add2, string filter, string field, string value)
        {
            // For example, entity Invoice gives "-MW_Invoice -Ticket $mw -EndpointUrl $migr",
            // placed after Add, Get, Set and Remove.
            string cmd = $"-MW_{entity} -Ticket $mw -EndpointUrl $migr";
            // $c is a fresh Guid that Add arguments may use as a shared id. $b.Id is written
            // first, so found holds that Id followed by whatever Get returns.
            var found = session.Run($"$c = New-Guid; $a = Add{cmd} {add1}; $b = Add{cmd} {add2}; $b.Id; Get{cmd} {filter}").Ok();
            // Two lines means the filter matched exactly one item; the next line checks that it is
            // the second item.
            Assert.Equal(2, found.Count);
            Assert.Equal(found[0].BaseObject, found[1].Properties["Id"].Value);

            // The Set parameter is the lowercased entity name, e.g. -invoice, which PowerShell
            // matches regardless of case. $null = drops Set's own output so only the read-back
            // field is written, and -join ',' turns a list field into one string.
            var set = session.Run($"$null = Set{cmd} -{entity.ToLowerInvariant()} $a -{field} '{value}'; (Get{cmd} -Id $a.Id).{field} -join ','").Ok();
            Assert.Equal(value, Assert.Single(set).BaseObject);

            var removed = session.Run($"Remove{cmd} -Id $a.Id -Force; @(Get{cmd} -Id $a.Id).Count").Ok();
            // @() makes a missing result count as 0 instead of null.
            Assert.Equal(0, removed[0].BaseObject);

            // Run without Ok(): giving both switches must produce this error.
            var mistake = session.Run($"Get{cmd} -SortBy_CreateDate_Ascending -SortBy_CreateDate_Descending");
            Assert.Contains("Only one SortBy_ switch should be specified.", mistake.Error);
        }

        [Fact]
        public void HybridDelegate() => Job("HybridDelegate", "-ConnectorId $c -PrimarySMTPAddress j13d-1@x.test", "-ConnectorId $c -PrimarySMTPAddress j13d-2@x.test",
            "-PrimarySMTPAddress j13d-2@x.test", "DelegateSMTPAddresses", "j13d-3@x.test|j13d-4@x.test");

        [Fact]
        public void HybridDelegateGroup() => Job("HybridDelegateGroup", "-ConnectorId $c -Relationship j13g-1", "-ConnectorId $c -Relationship j13g-2",
            "-Relationship j13g-2", "Relationship", "j13g-3");

        [Fact]
        public void HybridEndpoint() => Job("HybridEndpoint", "-ConnectorId $c -Name j13e-1 -ServerAddress s1.j13.test -IsHidden $false",
            "-ConnectorId $c -Name j13e-2 -ServerAddress s2.j13.test -IsHidden $false", "-ServerAddress s2.j13.test", "ConnectorId", "0000a013-0000-0000-0000-000000000013");

        [Fact]
        public void HybridEventLog() => Job("HybridEventLog", "-ConnectorId $c -Message j13l-1", "-ConnectorId $c -Message j13l-2", "-Message j13l-2", "AccessLevel", "j13l-3");

        [Fact]
        public void HybridMailbox() => Job("HybridMailbox", "-ConnectorId $c -PrimarySMTPAddress j13m-1@x.test", "-ConnectorId $c -PrimarySMTPAddress j13m-2@x.test",
            "-PrimarySMTPAddress j13m-2@x.test", "StatusMessage", "j13m-3");

        [Fact]
        public void HybridSummary() => Job("HybridSummary", "-ConnectorId (New-Guid) -RetentionPolicies j13s-1", "-ConnectorId $c -RetentionPolicies j13s-2",
            "-ConnectorId $c", "RetentionPolicies", "j13s-3");

        [Fact]
        public void Invoice() => Job("Invoice", "-UserId $mw.UserId -Notes j13i-1", "-UserId $mw.UserId -Notes j13i-2", "-Notes j13i-2", "Notes", "j13i-3");

        [Fact]
        public void LicensePack() => Job("LicensePack", "-UserId $mw.UserId -AccountId $c -Notes j13p-1", "-UserId $mw.UserId -AccountId $c -Notes j13p-2",
            "-Notes j13p-2", "Notes", "j13p-3");

        [Fact]
        public void Coupon() => Job("Coupon", "-Code j13c-1", "-Code j13c-2", "-Code j13c-2", "Label", "j13c-3");

        [Fact]
        public void NPSBanner() => Job("NPSBanner", "-BannerText j13n-1 -HyperlinkText h -HyperlinkURL http://h.j13.test -MessageType 1",
            "-BannerText j13n-2 -HyperlinkText h -HyperlinkURL http://h.j13.test -MessageType 1", "-BannerText j13n-2", "HyperlinkText", "j13n-3");

        [Fact]
        public void ConversationLineItem() => Job("ConversationLineItem", "-ConnectorId $c -ExportUser j13cl-1", "-ConnectorId $c -ExportUser j13cl-2",
            "-ExportUser j13cl-2", "ImportUserPrincipalName", "j13cl-3");

        [Fact]
        public void EntityToEventLogMapping() => Job("EntityToEventLogMapping", "-ConnectorId $c -EventLogId $c -EntityId (New-Guid)", "-ConnectorId $c -EventLogId $c -EntityId $c",
            "-EntityId $c", "AccessLevel", "j13em-3");

        [Fact]
        public void SignHashSignsTheAddressGiven()
        {
            // The first and third addresses are the same, so the third hash must equal the first
            // while the second must differ.
            var signed = session.Run("'j13h-1@x.test', 'j13h-2@x.test', 'j13h-1@x.test' | % { Get-MW_SignHash -Ticket $mw -EndpointUrl $migr -UserEmailAddress $_ }").Ok();
            Assert.Equal(3, signed.Count);
            Assert.False(string.IsNullOrEmpty((string)signed[0].BaseObject));
            Assert.NotEqual(signed[0].BaseObject, signed[1].BaseObject);
            Assert.Equal(signed[0].BaseObject, signed[2].BaseObject);
        }
    }
}
