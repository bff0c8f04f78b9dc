// Stands in for the unserved package Google.Apis.Gmail.v1: the auto-forwarding get call the cmdlets use, as a real REST call
// (gmail/v1/users/{userId}/settings/autoForwarding) through the Google.Apis client base.
using System.Collections.Generic;
using Google.Apis.Discovery;
using Google.Apis.Gmail.v1.Data;
using Google.Apis.Requests;
using Google.Apis.Services;
using Google.Apis.StandIn;
using Google.Apis.Util;
using Newtonsoft.Json;

namespace Google.Apis.Gmail.v1
{
    public class GmailService : BaseClientService
    {
        public GmailService(Initializer initializer) : base(initializer)
        {
            Users = new UsersResource(this);
        }

        public override string Name => "gmail";
        /// <summary>
        /// Unlike the library's GmailService, this one reads the GoogleApiBaseUrl setting before
        /// falling back to Google's fixed endpoint when no BaseUriOverride is set.
        /// </summary>
        public override string BaseUri => BaseUriOverride ?? BaseUrlSetting.Read("https://gmail.googleapis.com/");
        public override string BasePath => "";
        public override IList<string> Features => new string[0];

        public virtual UsersResource Users { get; }
    }

    public class UsersResource
    {
        public UsersResource(IClientService service)
        {
            Settings = new SettingsResource(service);
        }

        public virtual SettingsResource Settings { get; }

        public class SettingsResource
        {
            private readonly IClientService service;

            public SettingsResource(IClientService service)
            {
                this.service = service;
            }

            public virtual GetAutoForwardingRequest GetAutoForwarding(string userId) => new GetAutoForwardingRequest(service, userId);

            public class GetAutoForwardingRequest : ClientServiceRequest<AutoForwarding>
            {
                public GetAutoForwardingRequest(IClientService service, string userId) : base(service) { UserId = userId; InitParameters(); }

                [RequestParameter("userId", RequestParameterType.Path)]
                public virtual string UserId { get; private set; }

                public override string MethodName => "getAutoForwarding";
                public override string HttpMethod => "GET";
                public override string RestPath => "gmail/v1/users/{userId}/settings/autoForwarding";

                protected override void InitParameters()
                {
                    base.InitParameters();
                    RequestParameters.Add("userId", new Parameter { Name = "userId", IsRequired = true, ParameterType = "path" });
                }
            }
        }
    }
}

namespace Google.Apis.Gmail.v1.Data
{
    /// <summary>
    /// Only emailAddress is read, whereas the library's AutoForwarding also carries enabled and
    /// disposition.
    /// </summary>
    public class AutoForwarding
    {
        [JsonProperty("emailAddress")] public virtual string EmailAddress { get; set; }
    }
}
