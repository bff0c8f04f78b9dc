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

        // The Id of the stored ProductSku named like the product.
        private object RetrieveProductSkuId(object request)
        {
            string productName = Get(request, "ProductName") as string;
            object sku = Table("ProductSku").FirstOrDefault(e => string.Equals(Get(e, "Name") as string, productName, StringComparison.OrdinalIgnoreCase));
            if (sku != null)
            {
                return Reply("RetrieveProductSkuIdResponse", "ProductSkuId", IdOf(sku));
            }
            throw new ServiceError(FirstMember("ErrorCode", "NotFoundInDatabase", "EntityInstanceNotFound"), string.Format("No product named {0} was found.", productName), "ProductName");
        }

        // PerformTaskAction completes the stored task instance.
        private object ExecuteTaskAction(object request)
        {
            object task = Stored("TaskInstance", Get(request, "TaskInstanceId"));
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

        // Rows are the stored entities a generating parameter of the instance names (EntityName), of the request's customer
        // when it names one, one value per instance column (by KeyName).
        private object RetrieveReport(object request)
        {
            object instance = Stored("ReportInstance", Get(request, "InstanceId"));
            string source = Items(Get(instance, "GeneratingParameters")).Select(p => Get(p, "EntityName") as string).FirstOrDefault(n => !string.IsNullOrEmpty(n));
            object[] columns = Items(Get(instance, "Columns")).ToArray();
            Guid customerId = Get(request, "CustomerId") is Guid c ? c : Guid.Empty;
            object condition = Get(request, "Condition");
            IEnumerable<object> data = Table(source)
                .Where(d => customerId == Guid.Empty || (Get(d, "CustomerId") is Guid dc && dc == customerId))
                .Where(d => Matches(condition, Row(d)));
            List<object> rows = Page(data, request).Select(d =>
            {
                object row = New("ReportRow");
                Set(row, "ColumnValues", columns.Select(column => Unwrap(Get(d, Get(column, "KeyName") as string ?? string.Empty))).ToList());
                return row;
            }).ToList();
            object response = New("RetrieveReportResponse");
            Set(response, "ReportRows", rows);
            return response;
        }

        private static object Unwrap(object value)
        {
            return IsHolder(value) ? Get(value, "Value") : value;
        }
    }
}
