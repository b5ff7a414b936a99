/// <summary>
/// Carries whether an operation succeeded, a message, and a time kept as text.
/// </summary>
internal sealed class OperationResult2
{
	public bool Success { get; set; }

	public string Message { get; set; }

	public string Time { get; set; }
}
