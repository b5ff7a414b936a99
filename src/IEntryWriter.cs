#nullable disable
public interface IEntryWriter
{
  void WriteInfo(string message, string detail);

  void WriteWarning(string message, string detail);

  void WriteError(string message, string detail);
}
