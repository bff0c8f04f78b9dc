/*
 * Reads memory and disk figures. Machine memory comes from a MEMORYSTATUSEX snapshot taken by
 * GetMemoryStatus, process memory from the current Process object, and free space from the drive
 * that holds the application. Each machine-memory getter takes a fresh snapshot, so two getters
 * called in turn may report different moments. Only the two per-process getters ending in InMB
 * convert to megabytes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace WelsaDex
{
    public interface IPerformance
    {
    }

    /// <summary>
    /// Memory and disk figures of this machine and process. The machine memory figures come from the Windows memory status.
    /// </summary>
    public static class Performance
    {
        /// <summary>
        /// 1,048,576; integer division by it floors, so a working set of 1,500,000,000 bytes
        /// reports 1430.
        /// </summary>
        private const long MB = 1024 * 1024;

        [StructLayout(LayoutKind.Sequential)]
        private struct MemoryStatusEx
        {
            /// <summary>
            /// Field order and widths must match the native struct: two 32-bit and seven 64-bit
            /// fields make 64 bytes in all.
            /// </summary>
            public uint Length, MemoryLoad;
            public ulong TotalPhys, AvailPhys, TotalPageFile, AvailPageFile, TotalVirtual, AvailVirtual, AvailExtendedVirtual;
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool GlobalMemoryStatusEx(ref MemoryStatusEx buffer);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool GetPhysicallyInstalledSystemMemory(out ulong totalMemoryInKilobytes);

        private static MemoryStatusEx GetMemoryStatus()
        {
            // The native call needs Length set to the struct size (64) before it fills in the
            // other fields.
            var status = new MemoryStatusEx { Length = (uint)Marshal.SizeOf<MemoryStatusEx>() };
            Errors.Assert(GlobalMemoryStatusEx(ref status), "GlobalMemoryStatusEx failed with error {0}.", Marshal.GetLastWin32Error());
            return status;
        }

        public static int GetMemoryLoad() { return (int)GetMemoryStatus().MemoryLoad; }

        public static long GetMemoryUsedByProcessInMB() { return Process.GetCurrentProcess().WorkingSet64 / MB; }

        public static long GetDiskAvailable() { return new DriveInfo(Path.GetPathRoot(AppContext.BaseDirectory)).AvailableFreeSpace; }

        public static long GetMemoryCapacity() { return (long)GetMemoryStatus().TotalPhys; }

        public static long GetVTotalMemoryCapacity() { return (long)GetMemoryStatus().TotalVirtual; }

        public static long GetVAvailMemory() { return (long)GetMemoryStatus().AvailVirtual; }

        public static long GetVMemoryUsedByProcessInMB() { return Process.GetCurrentProcess().VirtualMemorySize64 / MB; }

        public static long GetVTotalPageFileCapacity() { return (long)GetMemoryStatus().TotalPageFile; }

        public static long GetVAvailableTotalPageFileCapacity() { return (long)GetMemoryStatus().AvailPageFile; }

        public static ulong GetMemoryAvailable() { return GetMemoryStatus().AvailPhys; }

        public static long GetHardwarweReservedMemory()
        {
            Errors.Assert(GetPhysicallyInstalledSystemMemory(out ulong installedKilobytes), "GetPhysicallyInstalledSystemMemory failed.");
            // Installed kilobytes times 1024, minus usable bytes: 17,179,869,184 installed and
            // 17,045,651,456 usable give 134,217,728.
            return (long)(installedKilobytes * 1024 - GetMemoryStatus().TotalPhys);
        }
    }
}
