using Microsoft.Win32.SafeHandles;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace WelsaDex
{
    public static class ParentProcessFinder
    {
        /// <summary>
        /// Native Windows call; this class works only where ntdll.dll exists.
        /// </summary>
        [DllImport("ntdll.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int NtQueryInformationProcess(
            SafeProcessHandle processHandle,
            int processInformationClass,
            ref ProcessBasicInformation processInformation,
            int processInformationLength,
            out int returnLength);

        /// <summary>
        /// Returns the parent of the current process. 
        /// </summary>
        /// <returns></returns>
        public static Process GetParentProcess()
        {
            // ownsHandle is false, so disposing this wrapper never closes the handle owned by the
            // Process object.
            return GetParentProcess(new SafeProcessHandle(Process.GetCurrentProcess().Handle, false));
        }

        /// <summary>
        /// Returns the parent of the parameters process. Can return null if there is no parent
        /// process or if the parent process ended.
        /// </summary>
        /// <param name="handle">Process to get the parent process of.</param>
        /// <returns>Parent process or null if this process does not have a parent process.</returns>
        /// <remarks>This method will use NtQueryInformationProcess to retrieve the parent 
        /// information directory.</remarks>
        internal static Process GetParentProcess(SafeProcessHandle handle)
        {
            var pbi = new ProcessBasicInformation();
            // Information class 0 fills ProcessBasicInformation. A nonzero NTSTATUS means failure
            // and gives null.
            if (NtQueryInformationProcess(handle, 0, ref pbi, Marshal.SizeOf(pbi), out _) != 0)
            {
                return null;
            }

            Process result = null;
            try
            {
                // The ID is the one recorded when the process was created. If that parent has
                // exited, the lookup throws and null is returned. A later process that reused the
                // ID would be found instead.
                result = Process.GetProcessById(pbi.inheritedFromUniqueProcessId.ToInt32());
            }
            catch
            {
                // ignored
            }

            return result;
        }

        /// <summary>
        /// Field order and the IntPtr widths must mirror the native structure, so the layout
        /// follows the process bitness.
        /// </summary>
        private struct ProcessBasicInformation
        {
            // These members must match PROCESS_BASIC_INFORMATION
#pragma warning disable
            private IntPtr reserved1;
            private IntPtr pebBaseAddress;
            private IntPtr reserved20;
            private IntPtr reserved21;
            private IntPtr uniqueProcessId;
#pragma warning restore
            internal IntPtr inheritedFromUniqueProcessId;
        }
    }
}
