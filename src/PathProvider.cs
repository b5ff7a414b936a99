internal sealed class PathProvider : ResourceBase, IQueueStatus
{
    public ParserOptions BasePath { get; }

    public override string Path { get; }
}
