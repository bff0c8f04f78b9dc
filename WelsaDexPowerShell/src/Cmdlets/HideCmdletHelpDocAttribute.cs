using System;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Marks a cmdlet parameter to be left out of (true) or kept in (false) the generated help.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class HideCmdletHelpDocAttribute : Attribute
    {
        public HideCmdletHelpDocAttribute() { }

        public HideCmdletHelpDocAttribute(bool hide) { }
    }
}
