public class DeviceEntry2
{
}
