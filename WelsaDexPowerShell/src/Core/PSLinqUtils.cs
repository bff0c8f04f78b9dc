/*
 * Returns a named PSObject property's value as text through Utils.SafeToStringNeutral, or an empty
 * string when the object has no such property.
 */
using System.Management.Automation;

namespace WelsaDex.Powershell.Core
{
    public static class PSLinqUtils
    {
        public static string GetPSObjectProperty(this PSObject psObject, string propertyName)
        {
            Errors.AssertNotNull(psObject);
            Errors.AssertNotNullNorWhiteSpace(propertyName);

            if (null == psObject.Properties[propertyName])
            {
                return string.Empty;
            }

            return Utils.SafeToStringNeutral(psObject.Properties[propertyName].Value);
        }
    }
}
