/*
 * A FileLocation that also keeps a TraceLevel setting.
 */
using System.Diagnostics;

#nullable disable
internal sealed class TraceSink : FileLocation
{
  private TraceLevel level;
}
