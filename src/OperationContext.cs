#nullable disable
[Flag]
internal sealed class OperationContext
{
    private CompactId _id;
    private PackageResolver _resolver;
    private ReportWriter _reportWriter;
    private OutputWriter _outputWriter;
}
