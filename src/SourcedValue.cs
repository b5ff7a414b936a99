/// <summary>
/// A value and its source, both set once through init, plus a read-only display form.
/// </summary>
internal sealed class SourcedValue
{
    private readonly string _source;
    private readonly string _value;
    private readonly string _displayValue;

    public string Source { get => _source; init => _source = value; }

    public string Value { get => _value; init => _value = value; }

    public string DisplayValue => _displayValue;
}
