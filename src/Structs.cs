namespace NvidiaX.NVIDIA.Native
{
    public class Structs
    {
    }
}
