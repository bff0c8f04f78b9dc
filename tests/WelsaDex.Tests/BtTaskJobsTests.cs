/*
 * Runs the BT task, offering, report, workflow, property and template cmdlets through PowerShell
 * in the shared ModuleSession, with T supplying the ticket and endpoint to every call. The theory
 * repeats one add, filter, set, remove sequence over sixteen entity kinds. That sequence is split
 * across several Run calls that rely on variables such as $j10a surviving between scripts of the
 * session. The facts cover what does not fit the sequence: completing a task, exporting and
 * importing offering metadata through a zip file, and a report whose rows are built from columns.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace WelsaDex.Tests
{
    /// <summary>BT jobs: tasks, offerings, reports, workflow rules, properties, templates.</summary>
    [Collection("module")]
    public class BtTaskJobsTests
    {
        private const string T = "-Ticket $bt -EndpointUrl $mgmt";
        private readonly ModuleSession session;

        public BtTaskJobsTests(ModuleSession session) => this.session = session;

        /// <summary>Add two; Get with a filter picks one; Set a field and Get it back; Remove -Force; an unknown id fails.</summary>
        [Theory]
        [InlineData("TaskInstance", "-Name j10ti-a", "-Name j10ti-b", "-TaskMetadataId (Add-BT_TaskMetadata " + T + ").Id", "Description", "j10ti-set")]
        [InlineData("TaskMetadata", "-Name j10tm-a", "-Name j10tm-b", "", "Description", "j10tm-set")]
        [InlineData("TaskTarget", "-Name j10tt-a", "-Name j10tt-b", "-TaskInstanceId (Add-BT_TaskInstance " + T + " -TaskMetadataId (Add-BT_TaskMetadata " + T + ").Id).Id -ReferenceEntityType Customer -ReferenceEntityId ([guid]::NewGuid())", "ValidityMessage", "j10tt-set")]
        [InlineData("TaskVariable", "-Name j10tv-a", "-Name j10tv-b", "", "SourceDataName", "j10tv-set")]
        [InlineData("OfferingInstance", "-Name j10oi-a", "-Name j10oi-b", "-OfferingMetadataId (Add-BT_OfferingMetadata " + T + ").Id", "Vendor", "j10oi-set")]
        [InlineData("OfferingMetadata", "-Name j10om-a", "-Name j10om-b", "", "Vendor", "j10om-set")]
        [InlineData("OfferingMetadataToTaskMetadata", "-Name j10ot-a", "-Name j10ot-b", "", "KeyName", "j10ot-set")]
        [InlineData("ReportInstance", "-Name j10ri-a", "-Name j10ri-b", "-ReportMetadataId (Add-BT_ReportMetadata " + T + ").Id", "Name", "j10ri-set")]
        [InlineData("ReportMetadata", "-Name j10rm-a", "-Name j10rm-b", "", "KeyName", "j10rm-set")]
        [InlineData("RecurrentWorkflowRule", "-WorkflowType j10rw-a", "-WorkflowType j10rw-b", "", "WorkflowData", "j10rw-set")]
        [InlineData("AutomationLog", "-Message j10al-a", "-Message j10al-b", "", "Message", "j10al-set")]
        [InlineData("PropertyBag", "-ReferenceEntityType j10pb-a", "-ReferenceEntityType j10pb-b", "", "ReferenceEntityType", "j10pb-set")]
        [InlineData("ExtendedProperty", "-Name j10ep-a", "-Name j10ep-b", "-ReferenceEntityType Customer -ReferenceEntityId ([guid]::NewGuid())", "Value", "j10ep-set")]
        [InlineData("EntityToEventLogMapping", "-EntityId 1a0e0000-0000-4000-8000-0000000000a1", "-EntityId 1a0e0000-0000-4000-8000-0000000000b2", "-EventLogId ([guid]::NewGuid()) -ConnectorId ([guid]::NewGuid())", "EntityId", "1a0e0000-0000-4000-8000-0000000000c3")]
        [InlineData("EmailTemplate", "-Subject j10et-a", "-Subject j10et-b", "", "Body", "j10et-set")]
        [InlineData("ApplicationService", "-OrganizationId 1a0e0000-0000-4000-8000-0000000000d4", "-OrganizationId 1a0e0000-0000-4000-8000-0000000000e5", "", "Type", "HealthCheck")]
        public void AddGetSetRemove(string entity, string first, string second, string common, string field, string value)
        {
            // common appears in both Add calls, so a nested Add-BT_... inside it runs twice and
            // each entity gets its own parent. first and second are reused below as the Get
            // filter, so their values must tell the two entities apart.
            var ids = session.Run($"$j10a = Add-BT_{entity} {T} {common} {first}; $j10b = Add-BT_{entity} {T} {common} {second}; $j10a.Id; $j10b.Id").Ok();
            Assert.Equal(2, ids.Count);

            var picked = session.Run($"Get-BT_{entity} {T} {first}").Ok();
            // The Get with first's parameters must return a single object whose Id is $j10a's.
            Assert.Equal(ids[0].BaseObject, Assert.Single(picked).Properties["Id"].Value);

            var set = session.Run($"$j10a | Set-BT_{entity} {T} -{field} {value} | Out-Null; (Get-BT_{entity} {T} -Id $j10a.Id).{field}").Ok();
            // The read-back is compared through ToString because value can be a GUID or, for
            // ApplicationService, the enum name HealthCheck.
            Assert.Equal(value, Assert.Single(set).ToString());

            var left = session.Run($"Remove-BT_{entity} {T} -Id $j10a.Id -Force; (Get-BT_{entity} {T} -Id $j10a.Id, $j10b.Id).Id").Ok();
            // Getting both ids after the removal must return only $j10b's Id.
            Assert.Equal(ids[1].BaseObject, Assert.Single(left).BaseObject);

            var unknown = session.Run($"Remove-BT_{entity} {T} -Id 1a0e0000-0000-4000-8000-00000000dead -Force");
            // Removing an id that was never added must fail with 'Delete failed' and name that id.
            Assert.Contains("Delete failed", unknown.Error);
            Assert.Contains("1a0e0000-0000-4000-8000-00000000dead", unknown.Error);
        }

        [Fact]
        public void CompleteTaskInstanceCompletesTheStoredTask()
        {
            var status = session.Run($"$j10t = Add-BT_TaskInstance {T} -Name j10done -TaskMetadataId (Add-BT_TaskMetadata {T}).Id; $j10t.Status; " +
                $"Complete-BT_TaskInstance {T} -TaskInstanceId $j10t.Id; (Get-BT_TaskInstance {T} -Id $j10t.Id).Status").Ok();
            // A new task instance starts as NotStarted, and Complete-BT_TaskInstance must change
            // the stored Status to Completed; both are compared by name through ToString.
            Assert.Equal(new[] { "NotStarted", "Completed" }, status.Select(s => s.ToString()));

            // An empty TaskInstanceId is refused with the invalid-id message.
            Assert.Contains("The TaskInstanceId is invalid.", session.Run($"Complete-BT_TaskInstance {T} -TaskInstanceId ([guid]::Empty)").Error);
        }

        [Fact]
        public void OfferingMetadataIsExportedIntoTheFolderAndImportedBack()
        {
            var folder = Directory.CreateTempSubdirectory("j10-export-").FullName;
            var zip = session.Run($"$j10m = Add-BT_OfferingMetadata {T} -Name j10om-export -Vendor j10vendor; " +
                $"Export-BT_OfferingMetadata {T} -OfferingMetadataId $j10m.Id -FolderPath '{folder}' | Out-Null; " +
                $"Remove-BT_OfferingMetadata {T} -Id $j10m.Id -Force; (Get-ChildItem '{folder}' -Filter *.zip).FullName").Ok();

            // The metadata was removed before the import, so the Get can find it only if Import
            // recreates it from the zip that Export wrote into the folder.
            var imported = session.Run($"Import-BT_OfferingMetadata {T} -FilePath '{Assert.Single(zip)}' | Out-Null; Get-BT_OfferingMetadata {T} -Name j10om-export").Ok();
            Assert.Equal("j10vendor", Assert.Single(imported).Properties["Vendor"].Value);
            // The import must bring back the original Id, which is read again from $j10m in the
            // session.
            Assert.Equal(session.Run("$j10m.Id").Ok()[0].BaseObject, imported[0].Properties["Id"].Value);

            // A file above the shipped MaxImportFileAllowed (10485760 bytes) is refused before anything is sent.
            var big = Path.Combine(folder, "big.zip");
            // SetLength makes a file of 10485761 bytes, one above the limit, without writing any
            // content.
            using (var file = File.Create(big)) file.SetLength(10485761);
            Assert.Contains("File size exceeds maximum of 10485760.", session.Run($"Import-BT_OfferingMetadata {T} -FilePath '{big}'").Error);
            // The temporary folder is deleted only at the end, after every assertion before it has
            // passed.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ReportWithDataGivesOneObjectPerRowAndAPropertyPerColumn()
        {
            // The columns map the report's property Text to the log's Message and Ver to Version.
            // Where-Object keeps only this test's rows, since other AutomationLog entries, such as
            // those from the theory row, can also be present.
            var rows = session.Run($"Add-BT_AutomationLog {T} -Message j10rep-one | Out-Null; Add-BT_AutomationLog {T} -Message j10rep-two | Out-Null; " +
                "$j10c = [ManagementProxy.ManagementService.ReportColumn]@{ Name = 'Text'; KeyName = 'Message' }, [ManagementProxy.ManagementService.ReportColumn]@{ Name = 'Ver'; KeyName = 'Version' }; " +
                "$j10p = [ManagementProxy.ManagementService.ReportParameter]@{ KeyName = 'Source'; EntityName = 'AutomationLog' }; " +
                $"$j10r = Add-BT_ReportInstance {T} -Name j10rep -ReportMetadataId (Add-BT_ReportMetadata {T}).Id -Columns $j10c -GeneratingParameters $j10p; " +
                $"Get-BT_ReportWithData {T} -ReportInstanceId $j10r.Id | Where-Object Text -like 'j10rep-*'").Ok();
            Assert.Equal(new[] { "j10rep-one", "j10rep-two" }, rows.Select(r => r.Properties["Text"].Value).OrderBy(t => t));
            // Each row must carry exactly the properties Text and Ver, in column order.
            Assert.All(rows, r => Assert.Equal(new[] { "Text", "Ver" }, r.Properties.Select(p => p.Name)));
            // Ver of the first row is compared with the int 1.
            Assert.Equal(1, rows[0].Properties["Ver"].Value);

            // An unknown report instance id yields the message about missing data.
            Assert.Contains("Entities retrieved should has data.", session.Run($"Get-BT_ReportWithData {T} -ReportInstanceId ([guid]::NewGuid())").Error);
        }
    }
}
