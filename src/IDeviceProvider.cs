public interface IDeviceProvider
{
}
