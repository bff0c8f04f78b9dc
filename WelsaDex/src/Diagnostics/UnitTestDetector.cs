using System;
using System.Diagnostics;

namespace WelsaDex.Diagnostics
{
    using System.Linq;

    /// <summary>
    /// Detects if unit test assembly is present in a process. 
    /// Eventually will provide ways to detect if there is a test harness to more clearly distinguish different scenarios and log accordingly.
    /// </summary>
    public static class UnitTestDetector
    {
        /// <summary>
        /// Evaluated once, on first access to IsInUnitTest. Assemblies loaded later do not change
        /// the result.
        /// </summary>
        static UnitTestDetector()
        {
            if (AppDomain.CurrentDomain.GetAssemblies().Any(a => a.FullName.StartsWith("Microsoft.VisualStudio.QualityTools.UnitTestFramework")))
            {
                IsInUnitTest = true;
                LogInit.LogToWindows("WelsaDex logging framework detected assembly Microsoft.VisualStudio.QualityTools.UnitTestFramework in the process, assumes we are in the unit test and shuts logging down");
                return;
            }

            string processName = (Process.GetCurrentProcess()).ProcessName;

            // Case-sensitive substring matches on the process name. The Visual Studio web host is
            // treated like a test runner.
            if (
                processName.Contains("vstest.executionengine") // more test runners
                || processName.Contains("JetBrains.TeamCity.PlatformProcessRunner")
                || processName.Contains("nunit-agent") // more test runners
                || processName.Contains("Microsoft.VisualStudio.Web.Host") // Visual Studio web host
                )
            {
                IsInUnitTest = true;
                LogInit.LogToWindows("WelsaDex logging framework detected known unit test runner, assumes we are in the unit test and shuts logging down");
                return;
            }

            IsInUnitTest = false;
        }

        /// <summary>
        /// Whether unit test assembly was detected in a process.
        /// </summary>
        public static bool IsInUnitTest { get; private set; }
    }
}
