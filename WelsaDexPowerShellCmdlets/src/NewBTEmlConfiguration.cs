/*
 * Turns an access key, a secret key and an optional container name into an EmlConfiguration and
 * writes it to the pipeline. AccessKey and SecretKey are Mandatory, so PowerShell prompts or
 * refuses to run ProcessRecord until both are bound, while ContainerName may stay null.
 */
using System.ComponentModel;
using System.Management.Automation;


namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.New, "BT_EmlConfiguration")]
    [Description("Creates a(an) EmlConfiguration.")]
    public class NewBTEmlConfiguration : PSCmdlet
    {
		[Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AccessKey", DontShow = false)]
		public string AccessKey;

		[Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "SecretKey", DontShow = false)]
		public string SecretKey;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ContainerName", DontShow = false)]
		public string ContainerName;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
		public bool UseAdministrativeCredentials;

		protected override void ProcessRecord()
		{
				var outputObject = new ManagementProxy.ManagementService.EmlConfiguration();
				outputObject.AccessKey = this.AccessKey;
				outputObject.SecretKey = this.SecretKey;
				// ContainerName is passed through even when null, and no default container name is
				// chosen here.
				outputObject.ContainerName = this.ContainerName;
				outputObject.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
				this.WriteObject(outputObject);
		}
	}
}
