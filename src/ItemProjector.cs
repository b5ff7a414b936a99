internal sealed partial class ItemProjector : IDeviceProbe, ReadingSourceItem
{
    /// <summary>
    /// Assigned only during construction, and GetSnapshot returns it as stored.
    /// </summary>
    private readonly SourceSet sources;

    public SourceSet GetSnapshot() => sources;
}
