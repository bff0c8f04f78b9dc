using System.ComponentModel;
using System.Management.Automation;

namespace WelsaDex.PowerShell
{
    /// <summary>
    /// Represents a cmdlet to postpone the current script task in its script. 
    /// </summary>
    [Cmdlet(VerbsLifecycle.Request, "PostponeTask")]
    [Description("A dummy command to postpone a script task in its script.")]
    public class RequestPostponeTask : PSCmdlet
    {
        /// <summary>
        /// Time to postpone the task.
        /// </summary>        
        [Parameter(Mandatory = true)]
        [Alias("t")]
        public int TimeInMilliSeconds { get; set; }

        #region Cmdlet Overrides
        /// <summary>
        /// Only verbose messages are written and nothing waits; the requested time just appears in
        /// the output.
        /// </summary>
        protected override void ProcessRecord()
        {
            this.WriteVerbose(string.Format("The script task was postponed by {0} milliseconds.", this.TimeInMilliSeconds));
            this.WriteVerbose("This postponement is just a simulation.");
        }
        #endregion

    }
}
