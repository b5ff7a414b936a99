/// <summary>
/// An array of 32-bit register values kept alongside their base address.
/// </summary>
internal sealed class CpuRegisterTable
{
    private readonly uint[] registers;

    private readonly uint baseAddress;
}
