using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

/// <summary>
/// The processors and graphics cards that the bottleneck estimate knows (name, relative gaming
/// score at 1920x1080 in Sequence, core count) and this machine's own setup, read through WMI.
/// </summary>
public class HardwareInfoService
{
    public List<ProcessMetrics.MetricEntry> Processors { get; } = Rows(
        ("Intel Core i3-10100", 45, 4), ("Intel Core i5-10400", 55, 6), ("Intel Core i5-12400", 72, 6),
        ("Intel Core i7-12700K", 86, 12), ("Intel Core i5-13600K", 88, 14), ("Intel Core i9-13900K", 98, 24),
        ("Intel Core i7-14700K", 96, 20), ("AMD Ryzen 5 3600", 52, 6), ("AMD Ryzen 5 5600X", 70, 6),
        ("AMD Ryzen 7 5800X3D", 90, 8), ("AMD Ryzen 5 7600X", 86, 6), ("AMD Ryzen 7 7800X3D", 100, 8));

    public List<ProcessMetrics.MetricEntry> GraphicsCards { get; } = Rows(
        ("NVIDIA GeForce GTX 1060", 30, 0), ("NVIDIA GeForce GTX 1660 SUPER", 38, 0), ("NVIDIA GeForce RTX 2060", 45, 0),
        ("NVIDIA GeForce RTX 3060", 52, 0), ("NVIDIA GeForce RTX 3070", 68, 0), ("NVIDIA GeForce RTX 3080", 80, 0),
        ("NVIDIA GeForce RTX 4060", 57, 0), ("NVIDIA GeForce RTX 4070", 78, 0), ("NVIDIA GeForce RTX 4080", 95, 0),
        ("NVIDIA GeForce RTX 4090", 110, 0), ("AMD Radeon RX 6600", 48, 0), ("AMD Radeon RX 6700 XT", 64, 0),
        ("AMD Radeon RX 7800 XT", 82, 0), ("AMD Radeon RX 7900 XTX", 100, 0));

    /// <summary>
    /// This machine's processor name, graphics card name and screen size; nulls and zeros where
    /// Windows' management classes can't be read.
    /// </summary>
    public (string Cpu, string Gpu, int Width, int Height) ReadCurrentSetup()
    {
        try
        {
            ManagementBaseObject cpu = new ManagementObjectSearcher("SELECT Name FROM Win32_Processor").Get().Cast<ManagementBaseObject>().First();
            ManagementBaseObject gpu = new ManagementObjectSearcher("SELECT Name, CurrentHorizontalResolution, CurrentVerticalResolution FROM Win32_VideoController").Get().Cast<ManagementBaseObject>()
                .OrderByDescending(x => x["CurrentHorizontalResolution"] != null).First();
            return (cpu["Name"] as string, gpu["Name"] as string, Convert.ToInt32(gpu["CurrentHorizontalResolution"] ?? 0), Convert.ToInt32(gpu["CurrentVerticalResolution"] ?? 0));
        }
        catch (Exception ex) when (ex is ManagementException or PlatformNotSupportedException or InvalidOperationException)
        {
            return (null, null, 0, 0);
        }
    }

    /// <summary>
    /// The catalog row whose words all stand in the name (the most words where several do), as
    /// "Intel Core i5-12400" in "12th Gen Intel(R) Core(TM) i5-12400".
    /// </summary>
    public static ProcessMetrics.MetricEntry Find(IEnumerable<ProcessMetrics.MetricEntry> catalog, string name)
    {
        string[] words = (name ?? string.Empty).Replace("(R)", "").Replace("(TM)", "").Split(' ', StringSplitOptions.RemoveEmptyEntries);
        return catalog.Where(x => x.Name.Split(' ').All(w => words.Contains(w, StringComparer.OrdinalIgnoreCase))).OrderByDescending(x => x.Name.Split(' ').Length).FirstOrDefault();
    }

    private static List<ProcessMetrics.MetricEntry> Rows(params (string Name, int Score, int Cores)[] rows) =>
        rows.Select(x => new ProcessMetrics.MetricEntry { Name = x.Name, Sequence = x.Score, Cores = x.Cores }).ToList();
}
