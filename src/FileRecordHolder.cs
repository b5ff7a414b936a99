/*
 * Wraps a single read-only FilteredCollection reference.
 */
using System.Net.WebSockets;
using System.Collections.Concurrent;

internal sealed class FileRecordHolder
{
    private readonly FilteredCollection collection;
}
