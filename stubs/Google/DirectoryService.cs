// Stands in for the unserved package Google.Apis.Admin.Directory.directory_v1: the users list/get/update calls and the
// two user scopes the cmdlets use, as real REST calls (admin/directory/v1/users) through the Google.Apis client base.
using System.Collections.Generic;
using Google.Apis.Admin.Directory.directory_v1.Data;
using Google.Apis.Discovery;
using Google.Apis.Requests;
using Google.Apis.Services;
using Google.Apis.StandIn;
using Google.Apis.Util;
using Newtonsoft.Json;

namespace Google.Apis.Admin.Directory.directory_v1
{
    public class DirectoryService : BaseClientService
    {
        public DirectoryService(Initializer initializer) : base(initializer)
        {
            Users = new UsersResource(this);
        }

        public override string Name => "admin";
        /// <summary>
        /// The library's DirectoryService uses Google's fixed endpoint unless BaseUriOverride is
        /// set. This one reads the GoogleApiBaseUrl setting first and falls back to that endpoint
        /// only when the setting is absent.
        /// </summary>
        public override string BaseUri => BaseUriOverride ?? BaseUrlSetting.Read("https://admin.googleapis.com/");
        public override string BasePath => "";
        public override IList<string> Features => new string[0];

        public class Scope
        {
            public const string AdminDirectoryUser = "https://www.googleapis.com/auth/admin.directory.user";
            public const string AdminDirectoryUserReadonly = "https://www.googleapis.com/auth/admin.directory.user.readonly";
        }

        public virtual UsersResource Users { get; }
    }

    public class UsersResource
    {
        private readonly IClientService service;

        public UsersResource(IClientService service)
        {
            this.service = service;
        }

        public virtual ListRequest List() => new ListRequest(service);
        public virtual GetRequest Get(string userKey) => new GetRequest(service, userKey);
        public virtual UpdateRequest Update(User body, string userKey) => new UpdateRequest(service, body, userKey);

        /// <summary>
        /// Carries only domain, maxResults and pageToken, whereas the library's list request also
        /// has customer, query, orderBy and more.
        /// </summary>
        public class ListRequest : ClientServiceRequest<Users>
        {
            public ListRequest(IClientService service) : base(service) { InitParameters(); }

            [RequestParameter("domain", RequestParameterType.Query)]
            public virtual string Domain { get; set; }

            [RequestParameter("maxResults", RequestParameterType.Query)]
            public virtual int? MaxResults { get; set; }

            [RequestParameter("pageToken", RequestParameterType.Query)]
            public virtual string PageToken { get; set; }

            public override string MethodName => "list";
            public override string HttpMethod => "GET";
            public override string RestPath => "admin/directory/v1/users";

            protected override void InitParameters()
            {
                base.InitParameters();
                RequestParameters.Add("domain", new Parameter { Name = "domain", IsRequired = false, ParameterType = "query" });
                RequestParameters.Add("maxResults", new Parameter { Name = "maxResults", IsRequired = false, ParameterType = "query" });
                RequestParameters.Add("pageToken", new Parameter { Name = "pageToken", IsRequired = false, ParameterType = "query" });
            }
        }

        public class GetRequest : ClientServiceRequest<User>
        {
            public GetRequest(IClientService service, string userKey) : base(service) { UserKey = userKey; InitParameters(); }

            [RequestParameter("userKey", RequestParameterType.Path)]
            public virtual string UserKey { get; private set; }

            public override string MethodName => "get";
            public override string HttpMethod => "GET";
            public override string RestPath => "admin/directory/v1/users/{userKey}";

            protected override void InitParameters()
            {
                base.InitParameters();
                RequestParameters.Add("userKey", new Parameter { Name = "userKey", IsRequired = true, ParameterType = "path" });
            }
        }

        public class UpdateRequest : ClientServiceRequest<User>
        {
            private readonly User body;

            public UpdateRequest(IClientService service, User body, string userKey) : base(service) { this.body = body; UserKey = userKey; InitParameters(); }

            [RequestParameter("userKey", RequestParameterType.Path)]
            public virtual string UserKey { get; private set; }

            protected override object GetBody() => body;

            public override string MethodName => "update";
            public override string HttpMethod => "PUT";
            public override string RestPath => "admin/directory/v1/users/{userKey}";

            protected override void InitParameters()
            {
                base.InitParameters();
                RequestParameters.Add("userKey", new Parameter { Name = "userKey", IsRequired = true, ParameterType = "path" });
            }
        }
    }
}

namespace Google.Apis.Admin.Directory.directory_v1.Data
{
    /// <summary>
    /// Maps only three of the library User's many fields, so any other field in a response is not
    /// read.
    /// </summary>
    public class User
    {
        [JsonProperty("primaryEmail")] public virtual string PrimaryEmail { get; set; }
        [JsonProperty("changePasswordAtNextLogin")] public virtual bool? ChangePasswordAtNextLogin { get; set; }
        [JsonProperty("password")] public virtual string Password { get; set; }
    }

    public class Users
    {
        [JsonProperty("users")] public virtual IList<User> UsersValue { get; set; }
        [JsonProperty("nextPageToken")] public virtual string NextPageToken { get; set; }
    }
}
