public sealed class ServiceHost : IPackageFilter
{
    private ILogSink2 logger;
}
