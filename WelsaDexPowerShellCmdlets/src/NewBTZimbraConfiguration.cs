using System.Management.Automation;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Builds a ZimbraConfiguration locally. Only Url is required, so the credentials may be null.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "BT_ZimbraConfiguration")]
    [System.ComponentModel.Description("Creates a(an) ZimbraConfiguration.")]
    public class NewBTZimbraConfiguration : PSCmdlet
    {
        /// <summary>
        /// Administrative user's username
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AdministrativeUsername")]
        public string AdministrativeUsername;

        /// <summary>
        /// Administrative user's password
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AdministrativePassword")]
        public string AdministrativePassword;


        /// <summary>
        /// Url of EWS service
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "Url")]
        public string Url;

        /// <summary>
        /// Whether suggested contacts are migrated. Defaults to false.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "MigrateSuggestedContacts")]
        public bool MigrateSuggestedContacts;

        /// <summary>
        /// Whether administrative credentials are used
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials")]
        public bool UseAdministrativeCredentials;

        /// <summary>
        /// This method gets called once for each cmdlet in the pipeline when the pipeline starts executing
        /// </summary>
        protected override void ProcessRecord()
        {
            // The username and password are copied even when UseAdministrativeCredentials is
            // false; nothing here links them.
            var entity = new ZimbraConfiguration();
            entity.AdministrativeUsername = this.AdministrativeUsername;
            entity.AdministrativePassword = this.AdministrativePassword;
            entity.Url = this.Url;
            entity.MigrateSuggestedContacts = this.MigrateSuggestedContacts;
            entity.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            // The object is written out for use by another cmdlet and is not sent here.
            this.WriteObject(entity);
        }
    }
}
