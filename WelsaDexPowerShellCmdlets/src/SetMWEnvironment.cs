/*
 * Counterpart of the BT environment cmdlet for MW cmdlets: it adds, replaces or removes a default
 * Environment value keyed to cmdlets whose names contain -MW_. Failures go to
 * CmdletUtils.HandleException rather than being thrown to the caller.
 */
using WelsaDex.Configuration;
using WelsaDex.Powershell.Helper;
using System;
using System.ComponentModel;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Set, "MW_Environment")]
    [Description("Sets the environment for all MW cmdlets.")]
    public class SetMWEnvironment : PSCmdlet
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
                    // Only the MW key is removed; a BT default set by Set-BT_Environment stays in
                    // place.
                    CmdletUtils.RemoveDefaultParameterValue(this, "*-MW_*:Environment");
                    this.WriteVerbose("Cleared default MW environment parameter.");
                }
                else
                {
                    // Guards the case where -Clear is given as $false and no Environment was
                    // bound.
                    Errors.AssertNotNullNorWhiteSpace(this.Environment, "Environment parameter cannot be null or empty.");
                    CmdletUtils.AddOrModifyDefaultParameterValue(this, "*-MW_*:Environment", Environment);
                    this.WriteVerbose(string.Format("Default MW environment parameter was set to: {0}.", this.Environment));
                }
            }
            catch (Exception exception)
            {
                CmdletUtils.HandleException(this, exception);
            }
        }
    }
}
