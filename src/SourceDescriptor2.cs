internal sealed class SourceDescriptor2
{
    private readonly dnq kind;
    private readonly int? index;
    private readonly string path;
}
