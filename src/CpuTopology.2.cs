/*
 * Keeps processor counts, the vendor name, hybrid and hyper-threading flags and a core list in
 * public static fields. As a result, the whole process shares one snapshot and any caller can
 * overwrite it.
 */
using System.Collections.Generic;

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
