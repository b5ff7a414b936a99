/*
 * A scan tool entry holding a category, name, enabled flag, synchronous and cancellable
 * asynchronous probe delegates and an optional timeout; only category, name and enabled flag are
 * public.
 */
using App.Views;
using System;

internal sealed class ToolDefinition
{
    private ScanCategory kind;
    private string name;
    private bool isEnabled;
    private Func<ProbeReport> probe;
    private Func<System.Threading.CancellationToken, System.Threading.Tasks.Task<ProbeReport>> probeAsync;
    private TimeSpan? timeout;
    public ScanCategory Kind { get; set; }
    public string Name { get; set; }
    public bool IsEnabled { get; set; }
}
