/*
 * An ISettingsReader holding readonly profile settings and a result sink.
 */
#nullable disable
public sealed class ProcessMonitor : ISettingsReader
{
  private readonly ProfileSettings settings;
  private readonly ResultSink sink;
}
