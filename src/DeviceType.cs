public enum DeviceType
{
}
