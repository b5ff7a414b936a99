/// <summary>
/// Read-only hardware description: model, family, socket, stepping and core count, an optional
/// thread count, optional power, current and thermal limits, a support flag and notes.
/// </summary>
internal sealed class HardwareLimits
{
    private readonly string model;

    private readonly int coreCount;

    private readonly string family;

    private readonly int? threadCount;

    private readonly string socket;

    private readonly string stepping;

    private readonly int? powerLimit;

    private readonly int? currentLimit;

    private readonly int? thermalLimit;

    private readonly bool isSupported;

    private readonly string notes;
}
