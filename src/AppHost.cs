#nullable disable
internal sealed class AppHost
{
  public static DeviceSession2 Runtime;
}
