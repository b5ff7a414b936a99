public class DeviceInfo4
{
}
