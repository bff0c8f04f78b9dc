/*
 * Writes the file version string of the assembly holding this cmdlet, read from the version
 * resource of the file it was loaded from. It derives from PSCmdlet directly and needs no ticket.
 */
using System.ComponentModel;
using System.Reflection;
using System.Management.Automation;
using System.Diagnostics;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Get, "ModuleVersion"), Description("Represents the version of module.")]
    public class GetModuleVersion : PSCmdlet
    {
        protected override void ProcessRecord()
        {
            // Get version of module
            WriteObject(FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileVersion);
        }
    }
}
