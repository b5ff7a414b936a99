public class DeviceOptions
{
}
