public class DeviceDescriptor4
{
}
