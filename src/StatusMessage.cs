/// <summary>
/// Holds a titled message with details, an error flag and an icon key.
/// </summary>
public sealed class StatusMessage
{
private string title;
private string message;
private string details;
private bool isError;
private string iconKey;
public string Message { get; set; }
}
