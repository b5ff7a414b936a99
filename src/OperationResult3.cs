/// <summary>
/// Carries a single settable error message string.
/// </summary>
public sealed class OperationResult3
{
    public string ErrorMessage { get; set; }
}
