/// <summary>
/// Holds the minimum, average and maximum of float samples, each nullable and set at creation. The
/// count is stored but not exposed.
/// </summary>
internal sealed class FloatSummary
{
    private readonly int _Count;
    private readonly float? _Minimum;
    private readonly float? _Average;
    private readonly float? _Maximum;

    public float? Minimum { get => this._Minimum; init => this._Minimum = value; }

    public float? Average { get => this._Average; init => this._Average = value; }

    public float? Maximum { get => this._Maximum; init => this._Maximum = value; }
}
