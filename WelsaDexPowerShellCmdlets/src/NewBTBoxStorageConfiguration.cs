/*
 * Wraps an access token and a refresh token in a BoxStorageConfiguration and emits it as pipeline
 * output for later commands to use. Nothing is Mandatory, so either token may reach the output as
 * null, and ProcessRecord does no validation of its own.
 */
using System.ComponentModel;
using System.Management.Automation;


namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.New, "BT_BoxStorageConfiguration")]
    [Description("Creates a(an) BoxStorageConfiguration.")]
    public class NewBTBoxStorageConfiguration : PSCmdlet
    {
		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AccessToken", DontShow = false)]
		public string AccessToken;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "RefreshToken", DontShow = false)]
		public string RefreshToken;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
		public bool UseAdministrativeCredentials;

		protected override void ProcessRecord()
		{
				var outputObject = new ManagementProxy.ManagementService.BoxStorageConfiguration();
				outputObject.AccessToken = this.AccessToken;
				outputObject.RefreshToken = this.RefreshToken;
				// The flag is copied as given, and an omitted flag yields false.
				outputObject.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
				this.WriteObject(outputObject);
		}
	}
}
