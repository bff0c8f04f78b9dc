using System;

namespace WelsaDex
{
    /// <summary>
    /// Instance wrapper that forwards every call to the static Performance class, so callers can
    /// depend on IPerformance.
    /// </summary>
    public class PerformanceTracker : IPerformance
    {
        public int GetMemoryLoad()
        {
            return Performance.GetMemoryLoad();
        }

        public long GetMemoryUsedByProcessInMB()
        {
            return Performance.GetMemoryUsedByProcessInMB();
        }

        public long GetDiskAvailable()
        {
            return Performance.GetDiskAvailable();
        }

        #region Memory

        public long GetMemoryCapacity()
        {
            return Performance.GetMemoryCapacity();
        }

        public long GetVTotalMemoryCapacity()
        {
            return Performance.GetVTotalMemoryCapacity();
        }

        public long GetVAvailMemory()
        {
            return Performance.GetVAvailMemory();
        }

        public long GetVMemoryUsedByProcessInMB()
        {
            return Performance.GetVMemoryUsedByProcessInMB();
        }

        public long GetVTotalPageFileCapacity()
        {
            return Performance.GetVTotalPageFileCapacity();
        }

        public long GetVAvailableTotalPageFileCapacity()
        {
            return Performance.GetVAvailableTotalPageFileCapacity();
        }

        /// <summary>
        /// Gets the memory not available on the physical machine.
        /// </summary>
        /// <returns>Note that it might be slightly larger than actual size.</returns>
        public ulong GetMemoryAvailable()
        {
            // Returns ulong while the other members return long or int, so mixing them needs a
            // conversion.
            return Performance.GetMemoryAvailable();
        }

        /// <summary>
        /// Return the amount of actual physical memory, in bytes, not available for use by the operating system.
        /// This is often due to BIOS, video etc.
        /// </summary>
        /// <returns>Note that it might be slightly larger than actual size.</returns>
        public long GetHardwarweReservedMemory()
        {
            return Performance.GetHardwarweReservedMemory();
        }

        #endregion
    }
}
