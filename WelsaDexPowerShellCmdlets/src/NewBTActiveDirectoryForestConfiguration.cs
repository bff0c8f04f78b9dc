/*
 * Builds an ActiveDirectoryForestConfiguration object from command-line arguments and writes it to
 * the pipeline, so a script can capture it and pass it on to other commands. Every parameter is
 * optional and belongs to the single "Field" parameter set, and ProcessRecord copies each bound
 * value onto a new proxy object.
 */
using System.ComponentModel;
using System.Management.Automation;


namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.New, "BT_ActiveDirectoryForestConfiguration")]
    [Description("Creates a(an) ActiveDirectoryForestConfiguration.")]
    public class NewBTActiveDirectoryForestConfiguration : PSCmdlet
    {
		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "RootDomain", DontShow = false)]
		public string RootDomain;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Mode", DontShow = false)]
		public string Mode;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "DomainNamingMaster", DontShow = false)]
		public string DomainNamingMaster;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "SchemaMaster", DontShow = false)]
		public string SchemaMaster;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
		public bool UseAdministrativeCredentials;

		/// <summary>
		/// Omitted string parameters reach the output as null and an omitted
		/// UseAdministrativeCredentials reaches it as false, because nothing here fills in
		/// defaults.
		/// </summary>
		protected override void ProcessRecord()
		{
				var outputObject = new ManagementProxy.ManagementService.ActiveDirectoryForestConfiguration();
				outputObject.RootDomain = this.RootDomain;
				outputObject.Mode = this.Mode;
				outputObject.DomainNamingMaster = this.DomainNamingMaster;
				outputObject.SchemaMaster = this.SchemaMaster;
				outputObject.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
				this.WriteObject(outputObject);
		}
	}
}
