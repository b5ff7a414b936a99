public class CpuCoreInfo
{
}
