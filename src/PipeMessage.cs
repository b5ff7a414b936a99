/*
 * Pipe message exposing its MessageType and a ConnectedPipe number only internal code can set.
 */
using System;
using App.Views;

public sealed class PipeMessage : ConfigBase2
{
    /// <inheritdoc />
    public override MessageType Type { get; }

    /// <summary>
    /// Any use of ConnectedPipe produces an obsolete warning at compile time.
    /// </summary>
    [Obsolete("The connected pipe is not neccessary information.")]
    public int ConnectedPipe
    {
        get;
        internal set;
    }
}
