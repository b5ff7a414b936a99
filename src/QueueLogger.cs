using System.Collections.Generic;
using System.Diagnostics;

internal sealed partial class QueueLogger : ILogSink
{
    private readonly Queue<string> _messages;
    private readonly object _sync;
    private TraceLevel _level;
}
