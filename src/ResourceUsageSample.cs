/// <summary>
/// Holds one resource reading. Only Cpu and Gpu are exposed, both nullable and init-only, so each
/// is fixed once the object is initialized and may be absent.
/// </summary>
internal sealed class ResourceUsageSample
{
    private readonly bool isValid;
    private readonly string processName;
    private readonly double cpuUsage;
    private readonly double gpuUsage;
    private readonly double memoryUsage;
    private readonly double diskUsage;
    private readonly double? cpu;
    private readonly double? gpu;
    public double? Cpu
    {
        get => cpu;
        init => cpu = value;
    }
    public double? Gpu
    {
        get => gpu;
        init => gpu = value;
    }
}
