/// <summary>
/// Extends ReadingSourceItem with a single call that returns a SourceSet snapshot.
/// </summary>
internal interface IDeviceProbe : ReadingSourceItem
{
    SourceSet GetSnapshot();
}
