/*
 * An event that carries the number of the pipe that failed, settable only within its assembly.
 */
using App.Views;

public sealed class PipeFailureInfo : EventBase
{
    public override PipeOpcode Type { get; }

    public int FailedPipe { get; internal set; }
}
