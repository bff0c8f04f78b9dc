namespace WelsaDex
{
    using System;
    using System.Diagnostics;
    using System.Linq;

    /// <summary>
    /// Utilities related to running in a service framework - e.g. windows or mono.
    /// </summary>
    public static class ServiceUtils
    {
        /// <summary>
        /// A value indicating whether we are running from the windows SCM
        /// </summary>
        private static bool? isCurrentProcessStartedFromWindowsServiceControlManager;

        /// <summary>
        /// A method that can detect whether this application is running as a windows service.
        /// </summary>
        /// <returns>True if the application is running within a windows service, else false</returns>
        public static bool IsCurrentProcessStartedFromWindowsServiceControlManager()
        {
            // The result is cached for the life of the process. Concurrent first calls may each
            // compute it, but they reach the same answer.
            if (isCurrentProcessStartedFromWindowsServiceControlManager == null)
            {
                // Cache the value.
                Process currentProcessParent = ParentProcessFinder.GetParentProcess();
                // A process started by the service control manager has "services" as its parent. A
                // missing parent counts as not a service.
                isCurrentProcessStartedFromWindowsServiceControlManager = currentProcessParent != null && string.Compare(currentProcessParent.ProcessName, "services", StringComparison.OrdinalIgnoreCase) == 0;
            }

            return (bool)isCurrentProcessStartedFromWindowsServiceControlManager;
        }
    }
}
