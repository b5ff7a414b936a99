public class DeviceHolder
{
}
