/*
 * Holds the string names that cmdlet code looks up in BoundParameters and compares to parameter
 * set names. They are const, so each value is compiled into every caller, and a renamed cmdlet
 * parameter has to be renamed here too.
 */
namespace WelsaDex.PowerShell.Commands
{
    /// <summary>
    /// Cmdlet parameter names (as keys of BoundParameters) and parameter set names.
    /// </summary>
    public static class Constants
    {
        public const string PARAMETER_ID = "Id";
        public const string PARAMETER_ISDELETED = "IsDeleted";
        public const string PARAMETER_CREATED = "Created";
        public const string PARAMETER_UPDATED = "Updated";
        public const string PARAMETER_VERSION = "Version";
        public const string PARAMETER_NAME = "Name";
        public const string PARAMETER_KEYNAME = "KeyName";
        public const string PARAMETER_SYSTEMUSERID = "SystemUserId";
        public const string PARAMETER_CATEGORY = "Category";
        public const string PARAMETER_PRIORITY = "Priority";
        public const string PARAMETER_ACCESSLEVEL = "AccessLevel";
        public const string PARAMETER_SUBSCRIPTIONRENEWALPOLICY = "SubscriptionRenewalPolicy";
        public const string PARAMETER_REFERENCEENTITYID = "ReferenceEntityId";
        /// <summary>
        /// Both set names are aliases of the BTBaseCmdLet constants, so they always match the names
        /// the cmdlet base declares. The type is named in full because the cased-differently
        /// Powershell namespace is a separate namespace from this PowerShell one.
        /// </summary>
        public const string PARAMETERSET_ENVIRONMENT = WelsaDex.Powershell.Cmdlets.BTBaseCmdLet.EnvironmentParameterSet;
        public const string PARAMETERSET_URL = WelsaDex.Powershell.Cmdlets.BTBaseCmdLet.URLParameterSet;
    }
}
