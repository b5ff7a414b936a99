/// <summary>
/// Holds a single read-only tag string.
/// </summary>
internal sealed class TagHolder
{
    private readonly string tag;
}
