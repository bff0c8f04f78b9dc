/*
 * Gathers a token and an administrative username and password into a SalesforceCrmConfiguration
 * and writes it to the pipeline. All parameters are optional, and ProcessRecord neither checks
 * that a token or credentials were given nor chooses between them. Any combination, including
 * none, therefore reaches the output.
 */
using System.ComponentModel;
using System.Management.Automation;


namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.New, "BT_SalesforceCrmConfiguration")]
    [Description("Creates a(an) SalesforceCrmConfiguration.")]
    public class NewBTSalesforceCrmConfiguration : PSCmdlet
    {
		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Token", DontShow = false)]
		public string Token;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AdministrativeUsername", DontShow = false)]
		public string AdministrativeUsername;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AdministrativePassword", DontShow = false)]
		public string AdministrativePassword;

		/// <summary>
		/// This must be given as -UseAdministrativeCredentials $true or $false, since it is a bool
		/// rather than a switch.
		/// </summary>
		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
		public bool UseAdministrativeCredentials;

		protected override void ProcessRecord()
		{
				var outputObject = new ManagementProxy.ManagementService.SalesforceCrmConfiguration();
				outputObject.Token = this.Token;
				outputObject.AdministrativeUsername = this.AdministrativeUsername;
				outputObject.AdministrativePassword = this.AdministrativePassword;
				outputObject.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
				this.WriteObject(outputObject);
		}
	}
}
