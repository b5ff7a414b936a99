public enum CpuCoreMode
{
}
