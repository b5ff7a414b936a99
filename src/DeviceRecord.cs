public class DeviceRecord
{
}
