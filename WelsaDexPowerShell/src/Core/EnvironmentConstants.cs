using System;
using System.Collections.Generic;
using System.Linq;
using WelsaDex.Configuration;

namespace WelsaDex.Api
{
    /// <summary>
    /// Service endpoint URLs keyed by the -Environment names (matched in any case, as the
    /// ValidateSet accepts them); the URLs are read from the settings on each use.
    /// </summary>
    public static class EnvironmentConstants
    {
        private static readonly string[] Environments = { "BT", "Beta", "Develop", "Release", "Test", "China", "Germany", "Alpha", "Today", "Sandbox-02", "Sandbox-03" };

        public static Dictionary<string, string> BTEndpointsDictionary => ReadEndpoints("ManagementServiceUrl");

        public static Dictionary<string, string> MWEndpointsDictionary => ReadEndpoints("MigrationServiceUrl");

        private static Dictionary<string, string> ReadEndpoints(string keyPrefix)
        {
            return Environments.ToDictionary(environment => environment, environment => ConfigurationManager.Read<string>(keyPrefix + environment.Replace("-", "")).Value, StringComparer.OrdinalIgnoreCase);
        }
    }
}
