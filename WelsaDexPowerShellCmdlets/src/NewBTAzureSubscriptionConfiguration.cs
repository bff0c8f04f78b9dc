/*
 * Packages an Azure subscription's administrative sign-in and subscription id into an
 * AzureSubscriptionConfiguration and writes it to the pipeline. PowerShell enforces the three
 * Mandatory string parameters before ProcessRecord runs, and it prompts for any that are missing
 * in an interactive session.
 */
using System.ComponentModel;
using System.Management.Automation;


namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.New, "BT_AzureSubscriptionConfiguration")]
    [Description("Creates a(an) AzureSubscriptionConfiguration.")]
    public class NewBTAzureSubscriptionConfiguration : PSCmdlet
    {
		[Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativeUsername", DontShow = false)]
		public string AdministrativeUsername;

		[Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativePassword", DontShow = false)]
		public string AdministrativePassword;

		[Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "SubscriptionId", DontShow = false)]
		public string SubscriptionId;

		/// <summary>
		/// This is declared as bool rather than as a switch, so a caller must pass a value, as in
		/// -UseAdministrativeCredentials $true; if left out, it stays false.
		/// </summary>
		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
		public bool UseAdministrativeCredentials;

		protected override void ProcessRecord()
		{
				var outputObject = new ManagementProxy.ManagementService.AzureSubscriptionConfiguration();
				outputObject.AdministrativeUsername = this.AdministrativeUsername;
				outputObject.AdministrativePassword = this.AdministrativePassword;
				outputObject.SubscriptionId = this.SubscriptionId;
				outputObject.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
				this.WriteObject(outputObject);
		}
	}
}
