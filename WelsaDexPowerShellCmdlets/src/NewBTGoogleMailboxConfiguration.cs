using System.Management.Automation;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Builds a GoogleMailboxConfiguration locally and writes it out. No parameter is mandatory, so
    /// calling it with no arguments gives an object with all defaults.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "BT_GoogleMailboxConfiguration")]
    [System.ComponentModel.Description("Creates a(an) GoogleMailboxConfiguration.")]
    public class NewBTGoogleMailboxConfiguration : PSCmdlet
    {
        /// <summary>
        /// How to handle All Mail from Gmail
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AllMailFolderHandling")]
        public AllMailFolderHandling AllMailFolderHandling;


        /// <summary>
        /// How to handle personal contacts from Gmail
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ContactHandling")]
        public ContactHandling ContactHandling;


        /// <summary>
        /// Comma-separated list of domains
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Domains")]
        public string Domains;


        /// <summary>
        /// Administrative username, copied as is.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AdministrativeUsername")]
        public string AdministrativeUsername;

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
            // Only the username is set here; this type takes no password parameter.
            var entity = new GoogleMailboxConfiguration();
            entity.AllMailFolderHandling = this.AllMailFolderHandling;
            entity.ContactHandling = this.ContactHandling;
            // Domains is passed through as one string and is not split or checked.
            entity.Domains = this.Domains;
            entity.AdministrativeUsername = this.AdministrativeUsername;
            entity.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            this.WriteObject(entity);
        }
    }
}
