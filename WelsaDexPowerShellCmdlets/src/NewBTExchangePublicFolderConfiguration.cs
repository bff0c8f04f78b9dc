/*
 * Assembles an ExchangePublicFolderConfiguration from sixteen parameters and writes it to the
 * pipeline as one object. PowerShell binds the arguments to the public fields and enforces the
 * three Mandatory ones (AdministrativePassword, AdministrativeUsername and Url). It also converts
 * text arguments for the three enum-typed fields. ProcessRecord then copies every field onto a new
 * proxy object in one pass. No value is checked, combined or defaulted here, so no rule about
 * which fields go together is enforced at this step.
 */
using System.ComponentModel;
using System.Management.Automation;


namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.New, "BT_ExchangePublicFolderConfiguration")]
    [Description("Creates a(an) ExchangePublicFolderConfiguration.")]
    public class NewBTExchangePublicFolderConfiguration : PSCmdlet
    {
		/// <summary>
		/// PowerShell accepts an enum member name here, given as a string argument, and rejects
		/// names the enum lacks. When omitted, the field keeps the enum's zero value.
		/// </summary>
		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "PermissionMigrationOptions", DontShow = false)]
		public ManagementProxy.ManagementService.ExchangeFolderPermissionMigrationOptions PermissionMigrationOptions;

		[Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativePassword", DontShow = false)]
		public string AdministrativePassword;

		[Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "AdministrativeUsername", DontShow = false)]
		public string AdministrativeUsername;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Culture", DontShow = false)]
		public string Culture;

		/// <summary>
		/// Its type is ExchangeMailboxArchiveHandling, and when omitted it holds that enum's zero
		/// value.
		/// </summary>
		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ExchangeItemType", DontShow = false)]
		public ManagementProxy.ManagementService.ExchangeMailboxArchiveHandling ExchangeItemType;

		[Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "Url", DontShow = false)]
		public string Url;

		/// <summary>
		/// This is another enum-typed field, converted and defaulted the same way as
		/// PermissionMigrationOptions.
		/// </summary>
		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ArchiveSourceType", DontShow = false)]
		public ManagementProxy.ManagementService.ArchiveSourceType ArchiveSourceType;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ActiveDirectoryPath", DontShow = false)]
		public string ActiveDirectoryPath;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ActiveDirectoryPassword", DontShow = false)]
		public string ActiveDirectoryPassword;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ActiveDirectoryUsername", DontShow = false)]
		public string ActiveDirectoryUsername;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "SqlConnectionString", DontShow = false)]
		public string SqlConnectionString;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "WillIgnoreRegularItems", DontShow = false)]
		public bool WillIgnoreRegularItems;

		/// <summary>
		/// This flag is copied independently of the three ActiveDirectory fields, and nothing here
		/// requires them to be set when it is true.
		/// </summary>
		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "WillSpecifyActiveDirectory", DontShow = false)]
		public bool WillSpecifyActiveDirectory;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "ExtractorName", DontShow = false)]
		public string ExtractorName;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "EncryptionKey", DontShow = false)]
		public string EncryptionKey;

		/// <summary>
		/// Like the other bool parameters, this one needs an explicit $true or $false argument and
		/// is false when left out.
		/// </summary>
		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
		public bool UseAdministrativeCredentials;

		protected override void ProcessRecord()
		{
				// Omitted string parameters are copied across as null.
				var outputObject = new ManagementProxy.ManagementService.ExchangePublicFolderConfiguration();
				outputObject.PermissionMigrationOptions = this.PermissionMigrationOptions;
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
				// Emits the single populated object, and nothing else is written.
				this.WriteObject(outputObject);
		}
	}
}
