// Stand-in for the two web services (the management service and the migration service) that cannot be reached here.
// The request kinds other than sign-in and the generic data requests, each answered from the stored data.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace StandInServer
{
    internal sealed partial class SoapService
    {
        private object Special(string kind, object request, object ticket)
        {
            try
            {
                switch (kind)
                {
                    case "SignRequest": return Reply("SignResponse", "SignedData", Sign(Get(request, "Data") as string));
                    case "RetrieveProductSkuIdRequest": return RetrieveProductSkuId(request);
                    case "ExecuteTaskActionRequest": return ExecuteTaskAction(request);
                    case "ExportOfferingMetadataRequest": return ExportOfferingMetadata(request);
                    case "ImportOfferingMetadataRequest": return ImportOfferingMetadata(request);
                    case "RetrieveReportRequest": return RetrieveReport(request);
                    case "SetMigrationWizGoogleEmailForwardRequest": return SetEmailForward(request);
                    case "ScheduleDeploymentProRequest":
                    case "SendDmaDeploymentEmailsRequest":
                        // Nothing is sent from here; the reply only confirms that the customer exists.
                        Stored("Customer", Get(request, "CustomerId"));
                        return New(kind.Replace("Request", "Response"));
                    default:
                        return Failure(FirstMember("ErrorCode", "OperationNotSupported", "Unknown"), string.Format("{0} is not answered by the stand-in server.", kind));
                }
            }
            catch (ServiceError error)
            {
                return Failure(error.ErrorCode, error.Message, error.Property);
            }
        }

        // The Google mailbox itself is not reached from here: enabling answers with the forwarding target, disabling with neither.
        private object SetEmailForward(object request)
        {
            string forwardTo = Get(request, "ForwardTo") as string;
            object response = New("SetMigrationWizGoogleEmailForwardResponse");
            if (Get(request, "Enable") is true && string.IsNullOrWhiteSpace(forwardTo))
            {
                Set(response, "ProcessingError", Error("PropertyMustBeSet", "ForwardTo must be set to enable forwarding.", "ForwardTo"));
            }
            else if (Get(request, "Enable") is true)
            {
                object forwarding = New("AutoForwarding");
                Set(forwarding, "EmailAddress", forwardTo);
                Set(response, "AutoForwarding", forwarding);
            }
            return response;
        }

        private object Reply(string responseName, string property, object value)
        {
            object response = New(responseName);
            Set(response, property, value);
            return response;
        }

        private object Stored(string entityName, object id)
        {
            object entity = id is Guid guid ? Find(entityName, guid) : null;
            if (entity == null)
            {
                throw new ServiceError(FirstMember("ErrorCode", "NotFoundInDatabase", "EntityInstanceNotFound"), string.Format("No {0} with Id {1} was found.", entityName, id), entityName + "Id");
            }
            return entity;
        }

        // The SKU of a stored entity named like the product (ProductName or Name): its ProductSkuId, or its own Id for a ProductSku.
        private object RetrieveProductSkuId(object request)
        {
            string productName = Get(request, "ProductName") as string;
            foreach (object entity in store.Values.SelectMany(t => t))
            {
                string name = (Get(entity, "ProductName") ?? Get(entity, "Name")) as string;
                if (name == null || !string.Equals(name, productName, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                if (Get(entity, "ProductSkuId") is Guid skuId && skuId != Guid.Empty)
                {
                    return Reply("RetrieveProductSkuIdResponse", "ProductSkuId", skuId);
                }
                if (entity.GetType().Name == "ProductSku")
                {
                    return Reply("RetrieveProductSkuIdResponse", "ProductSkuId", IdOf(entity));
                }
            }
            throw new ServiceError(FirstMember("ErrorCode", "NotFoundInDatabase", "EntityInstanceNotFound"), string.Format("No product named {0} was found.", productName), "ProductName");
        }

        // PerformTaskAction completes the stored task instance.
        private object ExecuteTaskAction(object request)
        {
            object task = Stored("TaskInstance", Get(request, "TaskInstanceId"));
            object action = Get(request, "Action");
            if (action == null || action.GetType().Name != "PerformTaskAction")
            {
                throw new ServiceError(FirstMember("ErrorCode", "OperationNotSupported", "Unknown"), string.Format("The task action {0} is not supported.", action?.GetType().Name), "Action");
            }
            DateTime now = Now();
            Set(task, "Status", "Completed");
            Set(task, "CompletedAt", now);
            Stamp(task, now, Get(task, "Created"), Convert.ToInt32(Get(task, "Version") ?? 0, CultureInfo.InvariantCulture) + 1);
            return Reply("ExecuteActionResponse", "Entity", task);
        }

        // The export is a zip holding the offering metadata serialized with its proxy type; the import reads the same.
        private object ExportOfferingMetadata(object request)
        {
            object metadata = Stored("OfferingMetadata", Get(request, "OfferingMetadataId"));
            MemoryStream zip = new MemoryStream();
            using (ZipArchive archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
            using (Stream entry = archive.CreateEntry("OfferingMetadata.xml").Open())
            {
                new XmlSerializer(metadata.GetType()).Serialize(entry, metadata);
            }
            string name = new string(((Get(metadata, "Name") as string) ?? "OfferingMetadata").Select(c => char.IsLetterOrDigit(c) || c == '-' || c == '_' ? c : '_').ToArray());
            object response = New("ExportOfferingMetadataResponse");
            Set(response, "ExportedOfferingMetadata", zip.ToArray());
            Set(response, "SuggestedFileName", string.Format("{0}_{1}.zip", name, IdOf(metadata)));
            return response;
        }

        private object ImportOfferingMetadata(object request)
        {
            Type type = T("OfferingMetadata");
            object metadata;
            try
            {
                using (ZipArchive archive = new ZipArchive(new MemoryStream((byte[])Get(request, "OfferingMetadataBytesToImport") ?? new byte[0]), ZipArchiveMode.Read))
                using (Stream entry = (archive.Entries.FirstOrDefault(e => e.FullName.EndsWith(".xml", StringComparison.OrdinalIgnoreCase)) ?? throw new InvalidDataException("The zip file holds no .xml entry.")).Open())
                {
                    metadata = new XmlSerializer(type).Deserialize(entry);
                }
            }
            catch (Exception ex) when (ex is InvalidDataException || ex is InvalidOperationException)
            {
                throw new ServiceError(FirstMember("ErrorCode", "PropertyValueInvalid"), "The offering metadata file cannot be read: " + ex.Message, "OfferingMetadataBytesToImport");
            }
            // An import of a metadata that is stored already replaces it, else it is created.
            object stored = Find("OfferingMetadata", IdOf(metadata));
            DateTime now = Now();
            if (stored == null)
            {
                if (IdOf(metadata) == Guid.Empty)
                {
                    Set(metadata, "Id", Guid.NewGuid());
                }
                Stamp(metadata, now, null, 1);
                Table("OfferingMetadata").Add(metadata);
            }
            else
            {
                Stamp(metadata, now, Get(stored, "Created"), Convert.ToInt32(Get(stored, "Version") ?? 0, CultureInfo.InvariantCulture) + 1);
                List<object> table = Table("OfferingMetadata");
                table[table.IndexOf(stored)] = metadata;
            }
            return Reply("ImportOfferingMetadataResponse", "OfferingMetadata", metadata);
        }

        // Rows are the stored entities a generating parameter of the instance names (EntityName), else the stored ReportData of
        // the instance, aggregated in (StartAfter, EndBefore), one value per instance column (by KeyName).
        private object RetrieveReport(object request)
        {
            object instance = Stored("ReportInstance", Get(request, "InstanceId"));
            string source = Items(Get(instance, "GeneratingParameters")).Select(p => Get(p, "EntityName") as string).FirstOrDefault(n => !string.IsNullOrEmpty(n)) ?? "ReportData";
            object[] columns = Items(Get(instance, "Columns")).ToArray();
            Guid customerId = Get(request, "CustomerId") is Guid c ? c : Guid.Empty;
            object startAfter = Get(request, "StartAfter");
            object endBefore = Get(request, "EndBefore");
            object condition = Get(request, "Condition");
            IEnumerable<object> data = Table(source)
                .Where(d => source != "ReportData" || (Get(d, "ReportInstanceId") is Guid id && id == IdOf(instance)))
                .Where(d => customerId == Guid.Empty || (Get(d, "CustomerId") is Guid dc && dc == customerId))
                .Where(d => !(Get(d, "AggregatedOn") is DateTime at) || ((!(startAfter is DateTime sa) || sa == DateTime.MinValue || Query.ToUtc(at) > Query.ToUtc(sa)) && (!(endBefore is DateTime eb) || eb == DateTime.MinValue || Query.ToUtc(at) < Query.ToUtc(eb))))
                .Where(d => Matches(condition, Row(d)))
                .OrderBy(d => Get(d, "AggregatedOn"), Comparer<object>.Create(Query.Compare));
            int order = Convert.ToInt32(Get(request, "Offset") ?? 0, CultureInfo.InvariantCulture);
            List<object> rows = Page(data, request).Select(d =>
            {
                object row = New("ReportRow");
                Set(row, "Order", order++);
                Set(row, "ColumnValues", columns.Select(column => Unwrap(Get(d, Get(column, "KeyName") as string ?? string.Empty))).ToList());
                return row;
            }).ToList();
            object response = New("RetrieveReportResponse");
            Set(response, "InstanceId", IdOf(instance));
            Set(response, "ReportRows", rows);
            Set(response, "ReportColumns", columns.Select(column => Get(column, "Name")).ToList());
            Set(response, "FileName", Get(instance, "Name"));
            return response;
        }

        private static object Unwrap(object value)
        {
            return IsHolder(value) ? Get(value, "Value") : value;
        }
    }
}
