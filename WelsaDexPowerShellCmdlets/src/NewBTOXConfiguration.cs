/*
 * Creates an OXConfiguration from a Mandatory URL plus optional host, port and SSL settings, and
 * emits it to the pipeline. Host is an auto-property while the rest are fields. PowerShell binds
 * both kinds the same way, and ProcessRecord copies them onto the proxy object unchanged.
 */
using System;
using System.ComponentModel;
using System.Management.Automation;


namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.New, "BT_OXConfiguration")]
    [Description("Creates a(an) OXConfiguration.")]
    public class NewBTOXConfiguration : PSCmdlet
    {
		[Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "Url", DontShow = false)]
		public string Url;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Host", DontShow = false)]
		public string Host { get; set; }

		/// <summary>
		/// Port is an Int32 with no range check, so an omitted port arrives as 0 and a negative
		/// value is passed through.
		/// </summary>
		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Port", DontShow = false)]
		public Int32 Port;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseSsl", DontShow = false)]
		public bool UseSsl;

		[Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
		public bool UseAdministrativeCredentials;

		protected override void ProcessRecord()
		{
				var outputObject = new ManagementProxy.ManagementService.OXConfiguration();
				outputObject.Url = this.Url;
				outputObject.Host = this.Host;
				outputObject.Port = this.Port;
				outputObject.UseSsl = this.UseSsl;
				outputObject.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
				this.WriteObject(outputObject);
		}
	}
}
