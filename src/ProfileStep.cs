/// <summary>
/// Holds one profile step: a parameter with target and original values, plus detail text.
/// </summary>
internal sealed class ProfileStep
{
    private readonly string stepName;
    private readonly TuningParameter parameter;
    private readonly string targetValue;
    private readonly string originalValue;

    public string Detail { get; init; }
}
