internal sealed partial class ItemProjector : IDeviceProbe, ReadingSourceItem
{
    private readonly SourceSet sources;
}
