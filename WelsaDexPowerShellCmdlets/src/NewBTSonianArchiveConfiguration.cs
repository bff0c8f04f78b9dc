/*
 * Creates a SonianArchiveConfiguration from a customer id, a CustomerSaUuid value and a public
 * URL, and writes it to the pipeline. The three string parameters are Mandatory and are bound by
 * PowerShell before ProcessRecord copies them. No format check is done on CustomerSaUuid or on the
 * URL.
 */
using System.ComponentModel;
using System.Management.Automation;


namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.New, "BT_SonianArchiveConfiguration")]
    [Description("Creates a(an) SonianArchiveConfiguration.")]
    public class NewBTSonianArchiveConfiguration : PSCmdlet
    {
		[Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "CustomerId", DontShow = false)]
		public string CustomerId;

		[Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "CustomerSaUuid", DontShow = false)]
		public string CustomerSaUuid;

		[Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "CustomerPublicUrl", DontShow = false)]
		public string CustomerPublicUrl;

		/// <summary>
		/// This is an optional bool that needs an explicit argument, and it is false when omitted.
		/// </summary>
		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
		public bool UseAdministrativeCredentials;

		protected override void ProcessRecord()
		{
				var outputObject = new ManagementProxy.ManagementService.SonianArchiveConfiguration();
				outputObject.CustomerId = this.CustomerId;
				outputObject.CustomerSaUuid = this.CustomerSaUuid;
				outputObject.CustomerPublicUrl = this.CustomerPublicUrl;
				outputObject.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
				this.WriteObject(outputObject);
		}
	}
}
