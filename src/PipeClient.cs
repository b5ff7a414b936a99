using System;
using System.Collections.Generic;
using System.IO.Pipes;

public sealed partial class PipeClient : ISessionHandle, IDisposable
{
    private ILogSink2 log;
    private int timeout;
    private NamedPipeClientStream pipe;
    private byte[] buffer;
    private Queue<MessageFrame> pending;
    private object pendingLock;
    private volatile bool isConnected;
    private volatile bool isDisposed;
    private object writeLock;

    public void Dispose()
    {
        if (this.isDisposed)
        {
            return;
        }
        this.isDisposed = true;
        this.pipe?.Dispose();
    }
}
