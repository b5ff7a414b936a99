public class StorageDeviceInfo
{
}
