// Part of the stand-in for the unserved Google API packages: where their services send requests.
using WelsaDex.Configuration;

namespace Google.Apis.StandIn
{
    internal static class BaseUrlSetting
    {
        /// <summary>The setting GoogleApiBaseUrl (e.g. http://127.0.0.1:8932/ for the Google stand-in), else Google's own base URI.</summary>
        internal static string Read(string googleBaseUri)
        {
            return ConfigurationManager.ReadOrDefault<string>("GoogleApiBaseUrl", null, googleBaseUri).Value;
        }
    }
}
