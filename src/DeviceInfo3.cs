public class DeviceInfo3
{
}
