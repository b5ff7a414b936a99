public enum CpuPowerLimitKind
{
}
