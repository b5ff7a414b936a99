/// <summary>
/// The server's answer to an uploaded run: the id it keeps the run under.
/// </summary>
public class ContactResult
{
    public string SubmissionId { get; init; }
}
