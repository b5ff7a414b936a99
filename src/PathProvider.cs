/// <summary>
/// Reports queue status by forwarding to BasePath; with no BasePath it is not busy and reports zero
/// pending and zero capacity.
/// </summary>
internal sealed class PathProvider : ResourceBase, IQueueStatus
{
    public ParserOptions BasePath { get; }

    public override string Path { get; }

    public bool IsBusy() => BasePath != null && BasePath.IsBusy();

    public int GetPendingCount() => BasePath != null ? BasePath.GetPendingCount() : 0;

    public int GetCapacity() => BasePath != null ? BasePath.GetCapacity() : 0;
}
