// Stand-in for the two web services (the management service and the migration service) that cannot be reached here.
// One HttpListener on 127.0.0.1 answers the SOAP 1.1 Execute calls of both proxies with the proxies' own request and
// response types; sign-in knows one account from appsettings.json, data requests work on an in-memory store.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace StandInServer
{
    internal sealed class Settings
    {
        public int Port { get; set; } = 8931;

        public string UserName { get; set; }

        public string Password { get; set; }
    }

    internal static class Program
    {
        private static int Main(string[] args)
        {
            string settingsPath = Path.Combine(AppContext.BaseDirectory, "appsettings.json");
            Settings settings = File.Exists(settingsPath)
                ? JsonSerializer.Deserialize<Settings>(File.ReadAllText(settingsPath), new JsonSerializerOptions { PropertyNameCaseInsensitive = true, ReadCommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true })
                : new Settings();
            for (int i = 0; i + 1 < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--port": settings.Port = int.Parse(args[++i]); break;
                    case "--user": settings.UserName = args[++i]; break;
                    case "--password": settings.Password = args[++i]; break;
                }
            }

            SoapService[] services =
            {
                new SoapService("management", "/api/1.0/managementservice.asmx", typeof(ManagementProxy.ManagementService.Ticket).Assembly, "ManagementProxy.ManagementService", "ManagementService", settings),
                new SoapService("migration", "/api/1.0/migrationservice.asmx", typeof(MigrationProxy.WebApi.Ticket).Assembly, "MigrationProxy.WebApi", "WebService", settings),
            };

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", settings.Port));
            listener.Start();
            Console.WriteLine("listening on http://127.0.0.1:{0}/", settings.Port);
            Console.Out.Flush();

            while (listener.IsListening)
            {
                HttpListenerContext context = listener.GetContext();
                Task.Run(() => Handle(context, services));
            }
            return 0;
        }

        private static void Handle(HttpListenerContext context, SoapService[] services)
        {
            try
            {
                string path = context.Request.Url.AbsolutePath.TrimEnd('/');
                SoapService service = services.FirstOrDefault(s => string.Equals(s.Path, path, StringComparison.OrdinalIgnoreCase));
                if (service != null && context.Request.HttpMethod == "POST")
                {
                    service.Handle(context);
                    return;
                }
                if (string.Equals(path, "/last-headers", StringComparison.OrdinalIgnoreCase) && context.Request.HttpMethod == "GET")
                {
                    // The SOAP headers of the last request per service, so a test can check what the cmdlets sent.
                    string only = context.Request.QueryString["service"];
                    string text = string.Concat(services.Where(s => only == null || s.Name == only).Select(s => s.Name + ": " + s.LastHeaders + "\n"));
                    Reply(context, 200, "text/plain; charset=utf-8", text);
                    return;
                }
                if (string.Equals(path, "/last-request", StringComparison.OrdinalIgnoreCase) && context.Request.HttpMethod == "GET")
                {
                    // The SOAP body of the last request of one kind (?kind=ScheduleDeploymentProRequest), as the cmdlets sent it.
                    string body = services.Select(s => s.LastRequests.TryGetValue(context.Request.QueryString["kind"] ?? string.Empty, out string xml) ? xml : null).FirstOrDefault(x => x != null);
                    Reply(context, body != null ? 200 : 404, body != null ? "text/xml; charset=utf-8" : "text/plain; charset=utf-8", body ?? "No such request was received.");
                    return;
                }
                Reply(context, service != null ? 405 : 404, "text/plain; charset=utf-8", service != null ? "POST a SOAP 1.1 Execute call here." : "Not found.");
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                try { context.Response.Abort(); } catch { }
            }
        }

        internal static void Reply(HttpListenerContext context, int status, string contentType, string body)
        {
            byte[] bytes = new UTF8Encoding(false).GetBytes(body);
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
