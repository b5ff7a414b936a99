public interface IHardwareProbe
{
}
