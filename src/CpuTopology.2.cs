/*
 * Keeps processor counts, the vendor name, hybrid and hyper-threading flags and a core list in
 * public static fields. As a result, the whole process shares one snapshot and any caller can
 * overwrite it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

internal sealed class CpuTopology
{
    private static readonly object syncRoot;
    public static int coreCount;
    public static int threadCount;
    public static int cacheLevel;
    public static int packageCount;
    public static bool hasHyperThreading;
    public static string vendorName;
    public static bool isHybrid;
    public static List<CpuCoreInfo2> cores;

    [DllImport("kernel32.dll", SetLastError = true)]
    private static extern bool GetLogicalProcessorInformationEx(int relationshipType, IntPtr buffer, ref int returnedLength);

    /// <summary>
    /// Each logical processor by its number, with its core, its thread within the core and whether
    /// the core is an efficiency core (an efficiency class below the highest that Windows gives).
    /// Off Windows, or where Windows can't tell, each logical processor stands as a core of its own.
    /// </summary>
    public static List<CpuCoreInfo2> ReadCores()
    {
        List<(int Number, int Core, int Thread, byte Efficiency)> found = new List<(int, int, int, byte)>();
        int length = 0;
        if (OperatingSystem.IsWindows() && !GetLogicalProcessorInformationEx(0, IntPtr.Zero, ref length) && length > 0)
        {
            IntPtr buffer = Marshal.AllocHGlobal(length);
            try
            {
                // Each SYSTEM_LOGICAL_PROCESSOR_INFORMATION_EX of RelationProcessorCore (0): its size at 4,
                // then PROCESSOR_RELATIONSHIP: the efficiency class at 9 and the core's one GROUP_AFFINITY
                // (mask, group) at 32.
                int read = GetLogicalProcessorInformationEx(0, buffer, ref length) ? length : 0;
                for (int offset = 0, core = 0; offset < read; offset += Marshal.ReadInt32(buffer, offset + 4), core++)
                {
                    ulong mask = (ulong)(nuint)Marshal.ReadIntPtr(buffer, offset + 32);
                    int group = (ushort)Marshal.ReadInt16(buffer, offset + 32 + IntPtr.Size);
                    for (int bit = 0, thread = 0; bit < 64; bit++)
                    {
                        if ((mask >> bit & 1) != 0)
                        {
                            found.Add((group * 64 + bit, core, thread++, Marshal.ReadByte(buffer, offset + 9)));
                        }
                    }
                }
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }
        if (found.Count == 0)
        {
            found = Enumerable.Range(0, Environment.ProcessorCount).Select(index => (index, index, 0, (byte)0)).ToList();
        }
        byte highest = found.Max(processor => processor.Efficiency);
        return found.OrderBy(processor => processor.Number)
            .Select(processor => new CpuCoreInfo2 { Number = processor.Number, Core = processor.Core, Thread = processor.Thread, IsECore = processor.Efficiency < highest }).ToList();
    }

    /// <summary>
    /// Nested and private, so only this class can use it.
    /// </summary>
    private sealed class CoreInfo
    {
        private int id;
        private bool isParked;
        private bool isAllocated;
        private int coreIndex;
        private byte efficiencyClass;

        public bool IsECore { get; set; }
    }
}
