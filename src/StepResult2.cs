/// <summary>
/// Immutable step outcome with a step name, a source and detail text; the source has no public
/// getter.
/// </summary>
internal sealed class StepResult2
{
    private readonly string _step;
    private readonly StepSource _source;
    private readonly string _detail;

    public string Step
    {
        get => _step;
        init => _step = value;
    }

    public string Detail
    {
        get => _detail;
        init => _detail = value;
    }
}
