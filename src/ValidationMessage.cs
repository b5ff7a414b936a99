/// <summary>
/// Carries the text of one validation message as a settable string.
/// </summary>
public sealed class ValidationMessage
{
    public string Message { get; set; }
}
