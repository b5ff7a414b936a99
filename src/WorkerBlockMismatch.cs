/// <summary>
/// Records one block mismatch: the worker index and verified logical processor, the block index,
/// the expected and actual uint values, and a pattern.
/// </summary>
internal sealed class WorkerBlockMismatch
{
    public int WorkerIndex { get; init; }

    public CoreIdentity VerifiedLogicalProcessor { get; init; }

    public long BlockIndex { get; init; }

    public uint Expected { get; init; }

    public uint Actual { get; init; }

    public string Pattern { get; init; }
}
