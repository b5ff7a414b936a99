/*
 * IDisposable session around a CPUID executor whose Dispose only suppresses finalization.
 */
using System;

internal sealed partial class CpuIdSession : IDisposable
{
    private readonly PIManagerX.CpuIdExecutor executor;

    public void Dispose()
    {
        System.GC.SuppressFinalize(this);
    }
}
