/*
 * Builds a SharePointOnlineConfiguration that covers Azure storage account details, a version
 * count and administrative credentials, then writes it to the pipeline. AdministrativeUsername,
 * AdministrativePassword and UseAdministrativeCredentials are Mandatory, while Url is optional.
 * ProcessRecord copies all eight values onto the proxy object without checking how they relate to
 * each other.
 */
using System;
using System.ComponentModel;
using System.Management.Automation;


namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.New, "BT_SharePointOnlineConfiguration")]
    [Description("Creates a(an) SharePointOnlineConfiguration.")]
    public class NewBTSharePointOnlineConfiguration : PSCmdlet
    {
		/// <summary>
		/// The Azure fields are copied even when UseSharePointOnlineProvidedStorage is true, and
		/// nothing here clears them in that case.
		/// </summary>
		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AzureAccountKey", DontShow = false)]
		public string AzureAccountKey;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AzureStorageAccountName", DontShow = false)]
		public string AzureStorageAccountName;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseSharePointOnlineProvidedStorage", DontShow = false)]
		public bool UseSharePointOnlineProvidedStorage;

		/// <summary>
		/// There is no range check, so an omitted count arrives as 0 and negative numbers pass
		/// through unchanged.
		/// </summary>
		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "VersionsCountToMigrate", DontShow = false)]
		public Int32 VersionsCountToMigrate;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Url", DontShow = false)]
		public string Url;

		[Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativeUsername", DontShow = false)]
		public string AdministrativeUsername;

		[Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativePassword", DontShow = false)]
		public string AdministrativePassword;

		/// <summary>
		/// Because this is a Mandatory bool, it must be supplied explicitly, for example
		/// -UseAdministrativeCredentials $false, and PowerShell prompts for it if it is missing in
		/// an interactive session.
		/// </summary>
		[Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
		public bool UseAdministrativeCredentials;

		protected override void ProcessRecord()
		{
				var outputObject = new ManagementProxy.ManagementService.SharePointOnlineConfiguration();
				outputObject.AzureAccountKey = this.AzureAccountKey;
				outputObject.AzureStorageAccountName = this.AzureStorageAccountName;
				outputObject.UseSharePointOnlineProvidedStorage = this.UseSharePointOnlineProvidedStorage;
				outputObject.VersionsCountToMigrate = this.VersionsCountToMigrate;
				outputObject.Url = this.Url;
				outputObject.AdministrativeUsername = this.AdministrativeUsername;
				outputObject.AdministrativePassword = this.AdministrativePassword;
				outputObject.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
				this.WriteObject(outputObject);
		}
	}
}
