/*
 * Builds a GoogleSitesConfiguration from a site URL, an administrator email address and an
 * optional Domains value, then writes it to the pipeline. Url and AdminEmailAddress are Mandatory
 * and are enforced by PowerShell before ProcessRecord runs.
 */
using System.ComponentModel;
using System.Management.Automation;


namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.New, "BT_GoogleSitesConfiguration")]
    [Description("Creates a(an) GoogleSitesConfiguration.")]
    public class NewBTGoogleSitesConfiguration : PSCmdlet
    {
		[Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "Url", DontShow = false)]
		public string Url;

		[Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdminEmailAddress", DontShow = false)]
		public string AdminEmailAddress;

		/// <summary>
		/// Domains is taken as one string rather than an array, and it is copied without splitting
		/// or trimming.
		/// </summary>
		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Domains", DontShow = false)]
		public string Domains;

		/// <summary>
		/// This parameter requires an explicit bool argument and defaults to false.
		/// </summary>
		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
		public bool UseAdministrativeCredentials;

		protected override void ProcessRecord()
		{
				var outputObject = new ManagementProxy.ManagementService.GoogleSitesConfiguration();
				outputObject.Url = this.Url;
				outputObject.AdminEmailAddress = this.AdminEmailAddress;
				outputObject.Domains = this.Domains;
				outputObject.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
				this.WriteObject(outputObject);
		}
	}
}
