/// <summary>
/// Static holder that exposes a single get-only State value of type beu.
/// </summary>
internal static class StateHolder
{
    public static beu State { get; }
}
