#nullable disable
public sealed class ItemWrapper : ILogSink
{
  private SessionContext context;
  private bool isEnabled;
}
