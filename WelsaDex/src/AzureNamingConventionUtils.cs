using WelsaDex.Diagnostics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace WelsaDex
{
    public class AzureNamingConventionUtils
    {
        // https://docs.microsoft.com/en-us/rest/api/storageservices/naming-and-referencing-containers--blobs--and-metadata
        private static string PREPEND_CONTAINER_NAME = "bt-"; // to make the container name legal

        public static string MakeLegalAzureContainerName(string name)
        {
            Errors.AssertNotNullNorWhiteSpace(name, "name");

            var legalName = name.ToLowerInvariant(); // container names must be lowercase, and the case of the provided name is irrelevant
            legalName = new string(legalName.Where(c => (c >= 'a' && c <= 'z')
                                                        || (char.IsDigit(c))
                                                        || (c == '-')).ToArray()); // remove illegal chars
            legalName = legalName.Trim('-'); // the first and last char should be alphanumeric
            legalName = Regex.Replace(legalName, @"-+", "-"); // no consecutive dashes allowed

            // check if name is empty before prepending
            if (legalName.Equals(string.Empty))
            {
                return string.Empty;
            }

            // prepend to make sure the container name is at least 3 chars long but still a legal name.
            if (legalName.Length < 3)
            {
                legalName = PREPEND_CONTAINER_NAME + legalName;
            }

            var logMessage = "Original container input name:{oldName}. New container name:{legalName}.";
            Log.Information(logMessage, name, legalName);
            Console.WriteLine(Utils.NamedFormat(logMessage, new Dictionary<string, string> { { "oldName", name }, { "legalName", legalName } }));

            //Ensure it is at least 3 and not more than 63 characters
            if (legalName.Length < 3 || legalName.Length > 63)
            {
                return string.Empty;
            }

            return legalName;
        }

        public static string MakeLegalAzureBlobName(string name)
        {
            Errors.AssertNotNullNorWhiteSpace(name, "name");

            // A blob name must not end with a dot, a forward slash or a backslash
            if (name.EndsWith(".") || name.EndsWith("/") || name.EndsWith("\\"))
            {
                return string.Empty;
            }

            // Blob names cannot contain more than 254 path segments, where a path segment is the string between consecutive delimiter characters(like the forward slash "/") that corresponds to the name of a virtual directory.
            if (name.Split('/').Length > 254)
            {
                return string.Empty;
            }

            // A name must be at least one character long and cannot be more than 1,024 characters long
            if (name.Length < 1 || name.Length > 1024)
            {
                return string.Empty;
            }

            return name;
        }
    }
}
