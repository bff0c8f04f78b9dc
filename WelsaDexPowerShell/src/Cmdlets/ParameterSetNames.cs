namespace WelsaDex.Powershell.Cmdlets
{
    // Names of the parameter sets of BaseCmdLet.Environment and BaseCmdLet.EndpointUrl under the
    // spellings the cmdlets use.
    public static class BTBase
    {
        public const string ParameterSetEnvironment = BTBaseCmdLet.EnvironmentParameterSet, ParameterSetUrl = BTBaseCmdLet.URLParameterSet;
    }

    public static class CmdLetHelpers
    {
        public const string EnvironmentSet = BTBaseCmdLet.EnvironmentParameterSet, UrlSet = BTBaseCmdLet.URLParameterSet;
    }
}
