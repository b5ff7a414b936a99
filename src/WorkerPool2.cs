/*
 * Holds worker tasks, a dedicated-mode flag and a cancellation source, and each call to Dispose
 * disposes that source.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

internal sealed partial class WorkerPool2 : IDisposable
{
    private readonly CancellationTokenSource cancellation;
    private readonly Task[] workers;
    private readonly bool isDedicated;

    public void Dispose()
    {
        this.cancellation?.Dispose();
    }
}
