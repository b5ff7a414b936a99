/*
 * Keeps CPU topology in process-wide static fields, so every reader sees the same counts, vendor,
 * hybrid flag and per-core list.
 */
#nullable enable
using LibreHardwareMonitor.Hardware;
using System.Collections.Generic;

internal sealed class CoreScheduler
{
    static readonly object syncRoot = new();

    public static int CoreCount;
    public static int ThreadCount;
    public static int GroupCount;
    public static int ECoreCount;
    /// <summary>
    /// Starts false, so readers can check it before trusting the counts above.
    /// </summary>
    public static bool TopologyReady;
    public static string CpuVendor = "";
    public static bool HybridCpu;
    public static List<CoreTopology2> Topology = new();

    private sealed class CoreInfo
    {
        public bool IsECore { get; set; }
    }
}
