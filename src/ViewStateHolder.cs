/// <summary>
/// Log sink that holds one session context.
/// </summary>
public sealed class ViewStateHolder : ILogSink
{
    private SessionContext session;
}
