internal sealed class DeviceScanner : ayx
{
}
