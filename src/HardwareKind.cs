public enum HardwareKind
{
    Gpu,
    Memory,
}
