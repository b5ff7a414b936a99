/*
 * Owns a named array of threads and a cancellation source. Dispose acts only on its first call,
 * when it disposes that source.
 */
using System;
using System.Threading;

internal sealed partial class ThreadPoolRunner : IDisposable
{
    private readonly CancellationTokenSource cancellation;
    private readonly Thread[] threads;
    private readonly string name;
    private bool disposed;

    public void Dispose()
    {
        if (this.disposed)
        {
            return;
        }
        this.disposed = true;
        this.cancellation?.Dispose();
    }
}
