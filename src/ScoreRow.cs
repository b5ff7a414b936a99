/// <summary>
/// A display row for one score, holding a key, label, value with optional reference value and unit,
/// a description, and preformatted number, delta and note strings. Only Key can be set, at
/// initialization.
/// </summary>
internal sealed class ScoreRow
{
    private readonly string key;
    private readonly string label;
    private readonly double? value;
    private readonly double? referenceValue;
    private readonly string unit;
    private readonly string description;
    private readonly string number;
    private readonly string delta;
    private readonly string note;
    public string Number
    {
        get;
    }
    public string Key
    {
        get;
        init;
    }
    public string Label
    {
        get;
    }
    public string Description
    {
        get;
    }
    public string Delta
    {
        get;
    }
}
