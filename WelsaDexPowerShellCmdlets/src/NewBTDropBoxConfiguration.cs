/*
 * Produces a DropBoxConfiguration that holds only an administrative password and the credentials
 * flag, and writes it to the pipeline. Both parameters are optional, so a bare call emits an
 * object with a null password and a false flag.
 */
using System.ComponentModel;
using System.Management.Automation;


namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.New, "BT_DropBoxConfiguration")]
    [Description("Creates a(an) DropBoxConfiguration.")]
    public class NewBTDropBoxConfiguration : PSCmdlet
    {
		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AdministrativePassword", DontShow = false)]
		public string AdministrativePassword;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
		public bool UseAdministrativeCredentials;

		protected override void ProcessRecord()
		{
				// A new instance is made on each call, so objects emitted by separate invocations
				// share no state.
				var outputObject = new ManagementProxy.ManagementService.DropBoxConfiguration();
				outputObject.AdministrativePassword = this.AdministrativePassword;
				outputObject.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
				this.WriteObject(outputObject);
		}
	}
}
