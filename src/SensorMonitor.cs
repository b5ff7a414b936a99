/*
 * Static hardware readings backed by a LibreHardwareMonitor Computer. CPU and GPU usage and
 * temperature, memory, disk and network figures are stored as public floats. Running, enabled,
 * initialized and updating flags sit beside them, with a sync object and a callback.
 */
using LibreHardwareMonitor.Hardware;

#nullable disable
internal sealed class SensorMonitor
{
  private static SensorMonitor.MonitorCallback callback;
  public static bool IsRunning;
  private static bool isInitialized;
  public static bool IsEnabled;
  public static float CpuUsage;
  public static float CpuTemperature;
  public static float GpuUsage;
  public static float GpuTemperature;
  public static float MemoryUsage;
  public static float DiskUsage;
  public static float NetworkUpload;
  public static float NetworkDownload;
  private static Computer computer;
  private static bool isUpdating;
  private static object syncRoot;

  public delegate void MonitorCallback();
}
