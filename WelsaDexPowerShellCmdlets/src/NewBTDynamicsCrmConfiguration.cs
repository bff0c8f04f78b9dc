/*
 * Collects a CRM endpoint URL and an administrative username and password into a
 * DynamicsCrmConfiguration and sends it down the pipeline. All four parameters are optional and
 * their values are copied unchanged, so no check that the URL or credentials are present happens
 * at this step.
 */
using System.ComponentModel;
using System.Management.Automation;


namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.New, "BT_DynamicsCrmConfiguration")]
    [Description("Creates a(an) DynamicsCrmConfiguration.")]
    public class NewBTDynamicsCrmConfiguration : PSCmdlet
    {
		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Url", DontShow = false)]
		public string Url;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AdministrativeUsername", DontShow = false)]
		public string AdministrativeUsername;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AdministrativePassword", DontShow = false)]
		public string AdministrativePassword;

		/// <summary>
		/// A bool parameter needs an explicit argument such as $true, because it is not a switch.
		/// </summary>
		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
		public bool UseAdministrativeCredentials;

		protected override void ProcessRecord()
		{
				var outputObject = new ManagementProxy.ManagementService.DynamicsCrmConfiguration();
				outputObject.Url = this.Url;
				outputObject.AdministrativeUsername = this.AdministrativeUsername;
				outputObject.AdministrativePassword = this.AdministrativePassword;
				outputObject.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
				this.WriteObject(outputObject);
		}
	}
}
