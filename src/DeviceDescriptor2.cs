public class DeviceDescriptor2
{
}
