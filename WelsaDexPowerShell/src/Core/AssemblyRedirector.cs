using System;
using System.Linq;
using System.Reflection;
using System.Web.Services.Protocols;
using ManagementProxy.ManagementService;
using MigrationProxy.WebApi;

namespace WelsaDex.Powershell.Core
{
    /// <summary>
    /// Redirects requests for listed assemblies to whatever version can be loaded, so references
    /// built against other versions still bind.
    /// </summary>
    public static class AssemblyRedirector
    {
        /// <summary>
        /// Call this method explicitly to bind specific assemblies to a specific version which are under PowerShell SDK.
        /// </summary>
        public static void Initialize()
        {
            // After comparation with many existing assemblies in the same path, the versions of following 2 assemblies fit with others.
            ResolveEventHandler handler = null;
            string[] assembliesToRedirect = new string[]
            { "System.Net.Http.Primitives",
              "Newtonsoft.Json" };

            handler = (sender, args) =>
                {
                    var requestedAssembly = new AssemblyName(args.Name);
                    if (assembliesToRedirect.Contains(requestedAssembly.Name))
                    {
                        // Clearing the version lets Assembly.Load take any available version by
                        // name.
                        requestedAssembly.Version = null;

                        // Detached while loading, because a failed Load would raise
                        // AssemblyResolve again and re-enter this handler endlessly.
                        AppDomain.CurrentDomain.AssemblyResolve -= handler;
                        var returningAssembly = Assembly.Load(requestedAssembly);
                        AppDomain.CurrentDomain.AssemblyResolve += handler;

                        return returningAssembly;
                    }

                    return null;
                };

            AppDomain.CurrentDomain.AssemblyResolve += handler;
        }
    }
}
