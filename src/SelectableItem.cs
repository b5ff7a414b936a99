/// <summary>
/// An immutable selectable option with a name, a value, a second value and optional secondary text.
/// </summary>
internal sealed class SelectableItem
{
    private readonly string name;
    
    private readonly string value;
    
    private readonly string secondValue;
    
    private readonly string secondaryText;

    public string Name => name;

    public string Value => value;

    public string SecondValue => secondValue;

    public string SecondaryText
    {
        get => secondaryText;
        init => secondaryText = value;
    }

    /// <summary>
    /// True only when the secondary text is neither null nor empty.
    /// </summary>
    public bool HasSecondaryText => !string.IsNullOrEmpty(secondaryText);
}
