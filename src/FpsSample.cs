/// <summary>
/// Holds one game benchmark's results: CPU and GPU frame rates; average, minimum, maximum, 1% low
/// and 0.1% low frame rates; frame and busy times in milliseconds; loads, temperatures and power;
/// and duration in seconds. Only the ID and CpuFps are exposed.
/// </summary>
internal sealed class FpsSample
{
private readonly string benchmarkId;
private readonly string gameName;
private readonly double cpuFps;
private readonly double gpuFps;
private readonly double averageFps;
private readonly double minimumFps;
private readonly double maximumFps;
private readonly double onePercentLowFps;
private readonly double pointOnePercentLowFps;
private readonly double frameTimeMs;
private readonly double cpuBusyMs;
private readonly double gpuBusyMs;
private readonly double cpuLoad;
private readonly double gpuLoad;
private readonly double cpuTemperature;
private readonly double gpuTemperature;
private readonly double cpuPower;
private readonly double gpuPower;
private readonly double durationSeconds;
public string BenchmarkId { get; init; }
public double CpuFps { get; init; }
}
