/// <summary>
/// Another ReadingSourceItem subtype with no added members, sealed against further derivation.
/// </summary>
internal sealed class ScanProvider : ReadingSourceItem
{
}
