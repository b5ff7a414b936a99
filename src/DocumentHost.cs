public sealed partial class DocumentHost : ILogSink2
{
    private ajq document;
}
