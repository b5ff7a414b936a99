/*
 * Wraps a named EventWaitHandle with a flag recording disposal.
 */
using System;
using System.Threading;
internal sealed partial class NamedSignal : IDisposable
{
private readonly EventWaitHandle handle;
private bool disposed;
private readonly string name;
internal string Name { get; }

    public void Dispose()
    {
        if (this.disposed)
        {
            return;
        }
        this.disposed = true;
        this.handle?.Dispose();
    }
}
