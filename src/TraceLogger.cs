using System.Diagnostics;

internal sealed partial class TraceLogger : ILogSink
{
    private TraceLevel _level;
}
