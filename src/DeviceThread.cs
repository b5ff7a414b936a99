public class DeviceThread
{
}
