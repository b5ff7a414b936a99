public class NvNative
{
}
