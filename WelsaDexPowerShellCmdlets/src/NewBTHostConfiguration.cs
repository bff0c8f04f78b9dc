/*
 * Builds a HostConfiguration from the cmdlet's parameters and writes it to the pipeline, where
 * other cmdlets can take it as input. Only Host is mandatory; every other field keeps its type
 * default when the caller omits it.
 */
using System.Management.Automation;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.New, "BT_HostConfiguration")]
    [System.ComponentModel.Description("Creates a(an) HostConfiguration.")]
    public class NewBTHostConfiguration : PSCmdlet
    {
        [Parameter(ParameterSetName = "Field", Mandatory = true, HelpMessage = "Host")]
        public string Host { get; set; }


        /// <summary>
        /// When omitted, Port stays 0 and UseSsl stays false, and those values are copied to the
        /// entity as they are; no default port is chosen here.
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "Port")]
        public int Port;


        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseSsl")]
        public bool UseSsl;

        /// <summary>
        /// Whether administrative credentials are used
        /// </summary>
        [Parameter(ParameterSetName = "Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials")]
        public bool UseAdministrativeCredentials;

        /// <summary>
        /// This method gets called once for each cmdlet in the pipeline when the pipeline starts executing
        /// </summary>
        protected override void ProcessRecord()
        {
            var entity = new HostConfiguration();
            entity.Host = this.Host;
            entity.Port = this.Port;
            entity.UseSsl = this.UseSsl;
            entity.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            this.WriteObject(entity);
        }
    }
}
