using System;

internal sealed class LogSink
{
    internal static readonly LogSink Default;
    internal static readonly LogSink Silent;
    private readonly Action<string> info;
    private readonly Action<string, Exception> error;
    private readonly Action<string> debug;
}
