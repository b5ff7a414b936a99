/// <summary>
/// A read-only display name that keeps a private Scanner.
/// </summary>
public sealed class DisplayLabel
{
    private readonly Scanner scanner;

    public DisplayLabel(string displayName)
    {
        DisplayName = displayName;
    }

    public string DisplayName { get; }
}
