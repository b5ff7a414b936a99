/// <summary>
/// Static holder for one ManifestRecord array whose reference is fixed once the type initializes.
/// </summary>
internal static class ChannelTable
{
    static readonly ManifestRecord[] records;
}
