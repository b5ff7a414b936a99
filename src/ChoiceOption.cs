/// <summary>
/// One selectable value with flags for its default and its manufacturing default.
/// </summary>
public sealed class ChoiceOption
{
    public string Text { get; set; }

    public ParsedValue Value { get; set; }

    public bool IsDefault { get; set; }

    public bool IsManufacturingDefault { get; set; }
}
