// Stand-in for Google's servers (Directory API users, OAuth 2.0 token endpoint), which cannot be reached here.
// Its Gmail call (Get-MigrationWizGoogleEmailForward) is not answered: that cmdlet's sign-in never reaches here.
// State lives in memory. Usage:
//   GoogleStandIn [--port 8932] [--store-token <ticket user id>]...
// --store-token issues a token and stores it where the Google cmdlets' user sign-in looks first (their FileDataStore),
// so those cmdlets need no browser sign-in.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using Google.Apis.Auth.OAuth2.Responses;
using Google.Apis.Util.Store;

namespace GoogleStandIn
{
    public static class Program
    {
        private static readonly ConcurrentDictionary<string, bool> tokens = new ConcurrentDictionary<string, bool>();
        private static readonly List<JsonObject> users = new List<JsonObject>();
        private static long nextId = 100000000000000000;

        public static void Main(string[] args)
        {
            int port = 8932;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port")
                    port = int.Parse(args[i + 1]);
                else if (args[i] == "--store-token")
                    new FileDataStore($"WelsaDex\\GoogleOAuth_DataStore_{args[i + 1]}", false).StoreAsync(args[i + 1],
                        new TokenResponse { AccessToken = NewToken(), TokenType = "Bearer", ExpiresInSeconds = 3600, IssuedUtc = DateTime.UtcNow }).Wait();
            }

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Console.WriteLine($"Google stand-in listening on http://127.0.0.1:{port}/");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                System.Threading.Tasks.Task.Run(() => Handle(context));
            }
        }

        private static string NewToken()
        {
            string token = "standin-" + Guid.NewGuid().ToString("N");
            tokens[token] = true;
            return token;
        }

        private static void Handle(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            // The Google client library sends bodies gzip-compressed by default.
            Stream input = request.Headers["Content-Encoding"] == "gzip" ? new GZipStream(request.InputStream, CompressionMode.Decompress) : request.InputStream;
            string body = new StreamReader(input).ReadToEnd();
            string[] path = request.Url.AbsolutePath.Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
            int status = 200;
            JsonNode result;
            try
            {
                // Google rejects an expired access token, but a token here stays valid for the
                // life of the process even though it is issued with expires_in 3600.
                if (request.HttpMethod == "POST" && path.Length == 1 && path[0] == "token")
                {
                    // Plain stand-in sign-in: any grant gets a fresh token.
                    result = new JsonObject { ["access_token"] = NewToken(), ["token_type"] = "Bearer", ["expires_in"] = 3600 };
                }
                else if (!tokens.ContainsKey((request.Headers["Authorization"] ?? "").Replace("Bearer ", "")))
                    (status, result) = Error(401, "Request had invalid authentication credentials.", "authError");
                else
                    lock (users)
                        (status, result) = Route(request.HttpMethod, path, request.QueryString, body);
            }
            catch (Exception e)
            {
                (status, result) = Error(400, "Invalid request: " + e.Message, "invalid");
            }

            byte[] bytes = Encoding.UTF8.GetBytes(result.ToJsonString());
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=UTF-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
            Console.WriteLine($"{request.HttpMethod} {request.Url.PathAndQuery} -> {status}");
        }

        private static (int, JsonNode) Route(string method, string[] path, System.Collections.Specialized.NameValueCollection query, string body)
        {
            // admin/directory/v1/users[/{userKey}]
            if (path.Length >= 4 && path.Length <= 5 && string.Join("/", path.Take(4)) == "admin/directory/v1/users")
            {
                if (path.Length == 4 && method == "GET")
                    return (200, ListUsers(query["domain"], query["maxResults"], query["pageToken"]));
                if (path.Length == 4 && method == "POST")
                    return InsertUser(JsonNode.Parse(body).AsObject());
                JsonObject user = path.Length == 5 ? FindUser(path[4]) : null;
                if (user == null)
                    return Error(404, "Resource Not Found: userKey", "notFound");
                if (method == "GET")
                    return (200, Output(user));
                if (method == "PUT")
                {
                    foreach (var property in JsonNode.Parse(body).AsObject().Where(p => p.Key != "id").ToList())
                        user[property.Key] = property.Value?.DeepClone();
                    return (200, Output(user));
                }
            }

            return Error(404, "Not Found", "notFound");
        }

        private static JsonObject FindUser(string userKey)
        {
            return users.FirstOrDefault(u => string.Equals((string)u["primaryEmail"], userKey, StringComparison.OrdinalIgnoreCase) || (string)u["id"] == userKey);
        }

        private static JsonNode ListUsers(string domain, string maxResults, string pageToken)
        {
            // The page token is the decimal offset into the email-sorted list, not Google's opaque
            // token. With 250 users and the default page size of 100, the first two pages carry
            // tokens 100 and 200 and the third page has none.
            int pageSize = Math.Min(string.IsNullOrEmpty(maxResults) ? 100 : int.Parse(maxResults), 500);
            int offset = string.IsNullOrEmpty(pageToken) ? 0 : int.Parse(pageToken);
            var matching = users.Where(u => domain == null || ((string)u["primaryEmail"]).EndsWith("@" + domain, StringComparison.OrdinalIgnoreCase))
                .OrderBy(u => (string)u["primaryEmail"], StringComparer.OrdinalIgnoreCase).ToList();
            JsonObject result = new JsonObject();
            if (offset < matching.Count)
                result["users"] = new JsonArray(matching.Skip(offset).Take(pageSize).Select(Output).ToArray());
            if (offset + pageSize < matching.Count)
                result["nextPageToken"] = (offset + pageSize).ToString();
            return result;
        }

        private static (int, JsonNode) InsertUser(JsonObject user)
        {
            string email = (string)user["primaryEmail"];
            if (string.IsNullOrEmpty(email))
                return Error(400, "Invalid Input: primary_user_email", "invalid");
            if (FindUser(email) != null)
                return Error(409, "Entity already exists.", "duplicate");
            user["id"] = (nextId++).ToString();
            users.Add(user);
            return (200, Output(user));
        }

        /// <summary>A copy of the stored user without its password, as Google never returns it.</summary>
        private static JsonNode Output(JsonObject user)
        {
            JsonObject copy = user.DeepClone().AsObject();
            copy.Remove("password");
            return copy;
        }

        private static (int, JsonNode) Error(int code, string message, string reason)
        {
            return (code, new JsonObject { ["error"] = new JsonObject { ["code"] = code, ["message"] = message,
                ["errors"] = new JsonArray(new JsonObject { ["message"] = message, ["domain"] = "global", ["reason"] = reason }) } });
        }
    }
}
