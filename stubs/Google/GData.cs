// Stands in for the unserved packages Google.GData.Client and Google.GData.Apps: the two types the cmdlets name
// (OAuth2Parameters, built by an uncalled helper; AppsException, caught but thrown by nothing here).
using System;

namespace Google.GData.Client
{
    public class OAuth2Parameters
    {
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
        public string ApprovalPrompt { get; set; }
        public string AccessType { get; set; }
        public string ResponseType { get; set; }
        public string RedirectUri { get; set; }
        public string Scope { get; set; }
    }
}

namespace Google.GData.Apps
{
    public class AppsException : Exception
    {
        public string ErrorCode { get; }
        public string Reason { get; }
    }
}
