/// <summary>
/// Holds the resolver, labels, loggers, build info, services and two text callbacks it is given;
/// since every field is readonly, they stay fixed after construction.
/// </summary>
internal sealed class PboTuningService
{
    private readonly IResolver resolver;
    private readonly LabelHolder labels;
    private readonly FileLogger logger;
    private readonly BuildInfo buildInfo;
    private readonly ServiceLocatorBundle services;
    private readonly System.Func<string> textProvider;
    private readonly System.Func<string> secondaryTextProvider;
    private readonly LogSink logSink;
}
