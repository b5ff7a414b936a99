/*
 * Trace sink state: a queue of strings, a lock object and a TraceLevel.
 */
using System.Collections.Generic;
using System.Diagnostics;

internal sealed class MessageQueue : TraceSink
{
    private readonly Queue<string> messages;
    private readonly object syncRoot;
    private TraceLevel level;
}
