#nullable disable
public sealed class FailureReport
{
  private string _message;
  private string _details;
}
