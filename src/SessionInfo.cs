/*
 * SessionBase subclass with a static read-only start time and an active flag.
 */
using System;

internal sealed class SessionInfo : SessionBase
{
    internal static readonly DateTime StartTime;

    private bool isActive;
}
