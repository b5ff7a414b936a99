public class DeviceHandle
{
}
