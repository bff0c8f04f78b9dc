/*
 * Writes the legal Azure container name that
 * AzureNamingConventionUtils.MakeLegalAzureContainerName derives from the given name; nothing is
 * renamed.
 */
using System.ComponentModel;
using System.Management.Automation;

namespace WelsaDex.PowerShell
{
    /// <summary>
    /// Represents an azure Container.
    /// </summary>
    [Cmdlet(VerbsCommon.Rename, "AzureContainer")]
    [Description("Represents an azure Container.")]
    public class RenameAzureContainer : PSCmdlet
    {
        /// <summary>
        /// Runs once per piped name, so each input name produces exactly one output string.
        /// </summary>
        protected override void ProcessRecord()
        {
            WriteObject(AzureNamingConventionUtils.MakeLegalAzureContainerName(this.Name));
        }

        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = false, ValueFromPipeline = true, Position = 0, HelpMessage = "The Azure container name to rename into a legal Azure container name.")]
        public string Name { get; set; }
    }

}
