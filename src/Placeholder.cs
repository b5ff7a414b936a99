/// <summary>
/// Holds a static, read-only shared Default instance and a private isSet flag.
/// </summary>
internal sealed class Placeholder
{
    internal static readonly Placeholder Default;
    private bool isSet;
}
