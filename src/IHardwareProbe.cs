public interface IHardwareProbe
{
    bool CanRestore(int count);
}
