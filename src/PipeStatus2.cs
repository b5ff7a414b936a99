/*
 * An event whose ConnectedPipe number is marked obsolete and settable only within its assembly.
 */
using System;
using App.Views;

public sealed class PipeStatus2 : EventBase
{
    public override PipeOpcode Type { get; }

    [Obsolete("The connected pipe is not neccessary information.")]
    public int ConnectedPipe { get; internal set; }
}
