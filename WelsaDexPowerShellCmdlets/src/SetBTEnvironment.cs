/*
 * Stores or removes a default value for the Environment parameter of BT cmdlets, so later calls in
 * the session need not pass it. Any exception is caught and handed to CmdletUtils.HandleException
 * instead of propagating.
 */
using WelsaDex.Configuration;
using WelsaDex.Powershell.Helper;
using System;
using System.ComponentModel;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Set, "BT_Environment")]
    [Description("Sets the environment for all BT cmdlets.")]
    public class SetBTEnvironment : PSCmdlet
    {
        [Parameter(Mandatory = true, HelpMessage = "Specifies the environment to use.", ParameterSetName = "Environment")]
        [ValidateSet("BT", "Beta", "Develop", "Release", "Test", "China", "Germany", "Alpha", "Today", "Sandbox-02", "Sandbox-03")]
        public string Environment { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Default")]
        public SwitchParameter Clear { get; set; }

        protected override void ProcessRecord()
        {
            try
            {
                if (Clear)
                {
                    // The key pairs a cmdlet-name wildcard with a parameter name; *-BT_* matches
                    // names such as Import-BT_OfferingMetadata.
                    CmdletUtils.RemoveDefaultParameterValue(this, "*-BT_*:Environment");
                    this.WriteVerbose("Cleared default BT environment parameter.");
                }
                else
                {
                    // This is also reached when -Clear is passed as $false and Environment is not
                    // bound, so this assertion rejects that call.
                    Errors.AssertNotNullNorWhiteSpace(this.Environment, "Environment parameter cannot be null or empty.");
                    CmdletUtils.AddOrModifyDefaultParameterValue(this, "*-BT_*:Environment", Environment);
                    this.WriteVerbose(string.Format("Default BT environment parameter was set to: {0}.", this.Environment));
                }
            }
            catch (Exception exception)
            {
                CmdletUtils.HandleException(this, exception);
            }
        }
    }
}
