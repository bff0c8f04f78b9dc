/*
 * Packages a SharePoint URL and administrative credentials into a SharePointConfiguration and
 * writes it to the pipeline. Url, AdministrativeUsername and AdministrativePassword are Mandatory,
 * so PowerShell prompts for or rejects missing ones before ProcessRecord runs. The values are then
 * copied across unchanged.
 */
using System.ComponentModel;
using System.Management.Automation;


namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.New, "BT_SharePointConfiguration")]
    [Description("Creates a(an) SharePointConfiguration.")]
    public class NewBTSharePointConfiguration : PSCmdlet
    {
		[Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "Url", DontShow = false)]
		public string Url;

		[Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativeUsername", DontShow = false)]
		public string AdministrativeUsername;

		[Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativePassword", DontShow = false)]
		public string AdministrativePassword;

		/// <summary>
		/// This is the only optional parameter, and when it is omitted the output carries false.
		/// </summary>
		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
		public bool UseAdministrativeCredentials;

		protected override void ProcessRecord()
		{
				var outputObject = new ManagementProxy.ManagementService.SharePointConfiguration();
				outputObject.Url = this.Url;
				outputObject.AdministrativeUsername = this.AdministrativeUsername;
				outputObject.AdministrativePassword = this.AdministrativePassword;
				outputObject.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
				// Emits one object per call.
				this.WriteObject(outputObject);
		}
	}
}
