using System;

internal sealed partial class CpuIdSession : IDisposable
{
    private readonly PIManagerX.CpuIdExecutor executor;
}
