#nullable disable
internal sealed class SyncGate
{
  private readonly object _syncRoot;
}
