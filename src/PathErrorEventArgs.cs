/*
 * Event data giving a file path entry's original path and message.
 */
using System;

internal sealed class PathErrorEventArgs : EventArgs
{
    private readonly FilePathEntry entry;

    public string Path => entry.OriginalPath;
    public string Message => entry.Message;
}
