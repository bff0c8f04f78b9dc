using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace WelsaDex
{
    /// <summary>
    /// Finds the assembly that started the process, covering ordinary executables, OWIN hosts and
    /// ASP.NET, and reads its file version.
    /// </summary>
    public static class BuildVersionUtils
    {
        // Private instances of singletons because if you use a property accessor method, you can end up calling GetEntryAssembly() repeatedly.
        private static Assembly entryAssemblyCache;

        /// <summary>
        /// Read from the file at EntryAssemblyLocation on every access; only the assembly is
        /// cached, not the version.
        /// </summary>
        public static string BuildVersion => FileVersionInfo.GetVersionInfo(EntryAssemblyLocation).FileVersion;

        public static string EntryAssemblyLocation
        {
            get
            {
                Assembly entryAssembly = GetEntryAssembly();
                Errors.AssertNotNull(entryAssembly);
                Errors.AssertNotNull(entryAssembly.Location);
                return entryAssembly.Location;
            }
        }

        ///////////////////////////////////////////////////////////////////
        // Private Methods

        /// <summary>
        /// Returns the Assembly of the executable which started your process.
        /// </summary>
        /// <remarks>This guarantees never to return null</remarks>
        /// <returns>Assembly</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private static Assembly GetEntryAssembly()
        {
            // The method is synchronized, so the cache check and the fill run under a single lock.
            if (entryAssemblyCache != null)
            {
                return entryAssemblyCache;
            }

            // Only a found assembly is cached. When discovery gives null it runs again on the next
            // call.
            entryAssemblyCache = EntryAssemblyDiscovery();
            if (entryAssemblyCache != null)
            {
                return entryAssemblyCache;
            }

            // The fallback is this library's own assembly and is not cached. This is what keeps
            // the result non-null.
            return Assembly.GetExecutingAssembly();
        }

        /// <summary>
        /// Determines the entry assembly. By considering everything from ordinary apps to OWIN to ASP.Net.
        /// </summary>
        /// <remarks>This can return null.</remarks>
        /// <returns>Assembly, or null if it can't be determined.</returns>
        private static Assembly EntryAssemblyDiscovery()
        {
            // There is no Entry Assembly if it is a C++ application. The first if conditional will cover the case of .exe
            Assembly result = Assembly.GetEntryAssembly();
            // GetEntryAssembly is null when unmanaged code started the process, such as a web app
            // hosted in IIS.
            if (result != null)
            {
                return result;
            }

            // Matched by attribute type name alone, so no reference to the OWIN package is needed.
            // The first loaded assembly carrying it wins.
            result = OwinEntryAssembly;
            if (result != null)
            {
                return result;
            }

            result = AspNetEntryAssembly;
            return result;
        }

        private static Assembly OwinEntryAssembly
        {
            get
            {
                Assembly result = null;
                Assembly[] currentAssemblies = AppDomain.CurrentDomain.GetAssemblies();

                foreach (var currentAssembly in currentAssemblies)
                {
                    foreach (CustomAttributeData customAttributeData in currentAssembly.CustomAttributes)
                    {
                        if (customAttributeData.AttributeType.Name.Equals("OwinStartupAttribute"))
                        {
                            result = currentAssembly;
                            break;
                        }
                    }

                    // The break above leaves only the attribute loop; this one ends the assembly
                    // scan.
                    if (result != null)
                    {
                        break;
                    }
                }

                return result;
            }
        }

        private static Assembly AspNetEntryAssembly
        {
            get
            {
                // Outside a request there is no HttpContext, so nothing can be found this way.
                if (System.Web.HttpContext.Current == null || System.Web.HttpContext.Current.ApplicationInstance == null)
                {
                    return null;
                }

                System.Type appInstanceType = System.Web.HttpContext.Current.ApplicationInstance.GetType();
                // A bare HttpApplication means no application class of its own, so there is no
                // user assembly to report.
                if (appInstanceType.FullName.Equals("System.Web.HttpApplication"))
                {
                    return null;
                }

                // ASP.NET compiles global.asax into a type in the "ASP" namespace that derives
                // from the application's class; walking up the base types reaches it.
                while (appInstanceType != null && appInstanceType.Namespace == "ASP")
                {
                    appInstanceType = appInstanceType.BaseType;
                }

                return appInstanceType?.Assembly;
            }
        }
    }
}
