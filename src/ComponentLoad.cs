/// <summary>
/// Holds optional CPU and GPU load values, each nullable so a missing reading differs from zero.
/// </summary>
public sealed class ComponentLoad
{
    private double cpuTotal;
    private double gpuTotal;
    private double cpuWeight;
    private double gpuWeight;
    private double? cpu;
    private double? gpu;

    public double? Cpu { get; set; }
    public double? Gpu { get; set; }
}
