/*
 * Assembles a WorkMailConfiguration from sixteen optional parameters and writes it to the
 * pipeline. It carries the same fifteen fields as the Exchange public folder cmdlet, with
 * WorkMailRegion in place of PermissionMigrationOptions. None of them is Mandatory here, so even a
 * call with no arguments emits an object. ProcessRecord copies every bound field straight across,
 * and nothing is validated or defaulted.
 */
using System.ComponentModel;
using System.Management.Automation;


namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.New, "BT_WorkMailConfiguration")]
    [Description("Creates a(an) WorkMailConfiguration.")]
    public class NewBTWorkMailConfiguration : PSCmdlet
    {
		/// <summary>
		/// PowerShell converts a name argument to this enum and rejects unknown names. If the
		/// parameter is omitted, the field keeps the enum's zero value, and the output then carries
		/// that value.
		/// </summary>
		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "WorkMailRegion", DontShow = false)]
		public ManagementProxy.ManagementService.WorkMailRegion WorkMailRegion;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AdministrativePassword", DontShow = false)]
		public string AdministrativePassword;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "AdministrativeUsername", DontShow = false)]
		public string AdministrativeUsername;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Culture", DontShow = false)]
		public string Culture;

		/// <summary>
		/// This is typed as ExchangeMailboxArchiveHandling, and an omitted value is the enum's zero
		/// value, like ArchiveSourceType below.
		/// </summary>
		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ExchangeItemType", DontShow = false)]
		public ManagementProxy.ManagementService.ExchangeMailboxArchiveHandling ExchangeItemType;

		/// <summary>
		/// Url is optional here, unlike in the Exchange public folder cmdlet, so a null Url can
		/// reach the output.
		/// </summary>
		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Url", DontShow = false)]
		public string Url;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ArchiveSourceType", DontShow = false)]
		public ManagementProxy.ManagementService.ArchiveSourceType ArchiveSourceType;

		/// <summary>
		/// The three ActiveDirectory fields are copied whether or not WillSpecifyActiveDirectory is
		/// set.
		/// </summary>
		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ActiveDirectoryPath", DontShow = false)]
		public string ActiveDirectoryPath;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ActiveDirectoryPassword", DontShow = false)]
		public string ActiveDirectoryPassword;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ActiveDirectoryUsername", DontShow = false)]
		public string ActiveDirectoryUsername;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "SqlConnectionString", DontShow = false)]
		public string SqlConnectionString;

		/// <summary>
		/// WillIgnoreRegularItems and WillSpecifyActiveDirectory are bool parameters, so each needs
		/// an explicit $true or $false and defaults to false.
		/// </summary>
		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "WillIgnoreRegularItems", DontShow = false)]
		public bool WillIgnoreRegularItems;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "WillSpecifyActiveDirectory", DontShow = false)]
		public bool WillSpecifyActiveDirectory;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ExtractorName", DontShow = false)]
		public string ExtractorName;

		/// <summary>
		/// The key is copied as plain text with no transformation.
		/// </summary>
		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "EncryptionKey", DontShow = false)]
		public string EncryptionKey;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
		public bool UseAdministrativeCredentials;

		protected override void ProcessRecord()
		{
				// A new object is made on each ProcessRecord call, so repeated invocations never
				// share field values.
				var outputObject = new ManagementProxy.ManagementService.WorkMailConfiguration();
				outputObject.WorkMailRegion = this.WorkMailRegion;
				outputObject.AdministrativePassword = this.AdministrativePassword;
				outputObject.AdministrativeUsername = this.AdministrativeUsername;
				outputObject.Culture = this.Culture;
				outputObject.ExchangeItemType = this.ExchangeItemType;
				outputObject.Url = this.Url;
				outputObject.ArchiveSourceType = this.ArchiveSourceType;
				outputObject.ActiveDirectoryPath = this.ActiveDirectoryPath;
				outputObject.ActiveDirectoryPassword = this.ActiveDirectoryPassword;
				outputObject.ActiveDirectoryUsername = this.ActiveDirectoryUsername;
				outputObject.SqlConnectionString = this.SqlConnectionString;
				outputObject.WillIgnoreRegularItems = this.WillIgnoreRegularItems;
				outputObject.WillSpecifyActiveDirectory = this.WillSpecifyActiveDirectory;
				outputObject.ExtractorName = this.ExtractorName;
				outputObject.EncryptionKey = this.EncryptionKey;
				outputObject.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
				// Writes exactly one object for each ProcessRecord call.
				this.WriteObject(outputObject);
		}
	}
}
