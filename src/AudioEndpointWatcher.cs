/*
 * Lists service states from unavailable through initializing, success, partial and failed to
 * closed. The audio endpoint watcher is disposable and is reached through one lazily created
 * shared instance. It owns an endpoint manager, a disposed flag, and the delegate for
 * endpoint-change handlers. An empty static catalog class sits beside it.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ServiceProcess;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
using PIManagerX;

internal enum ServiceState
{
    Unavailable,
    Initializing,
    Success,
    Partial,
    Failed,
    Closed,
}

internal sealed class AudioEndpointWatcher : System.IDisposable
{
    private static readonly System.Lazy<AudioEndpointWatcher> instance;

    private readonly PIManagerX.Audio.AudioEndpointManager endpointManager;

    private bool disposed;

    /// <summary>
    /// All endpoint-change subscribers are combined into this single delegate field.
    /// </summary>
    private System.EventHandler<PIManagerX.Audio.AudioEndpointChangedEventArgs> endpointChanged;

    static AudioEndpointWatcher() => instance = new System.Lazy<AudioEndpointWatcher>(() => new AudioEndpointWatcher());

    private AudioEndpointWatcher()
    {
        this.endpointManager = new PIManagerX.Audio.AudioEndpointManager();
        this.endpointManager.EndpointChanged += (sender, e) => this.endpointChanged?.Invoke(this, e);
    }

    public static AudioEndpointWatcher Instance => instance.Value;

    public PIManagerX.Audio.AudioEndpointManager Manager => this.endpointManager;

    public event System.EventHandler<PIManagerX.Audio.AudioEndpointChangedEventArgs> EndpointChanged
    {
        add => this.endpointChanged += value;
        remove => this.endpointChanged -= value;
    }

    public void Dispose()
    {
        if (this.disposed)
        {
            return;
        }
        this.disposed = true;
        this.endpointManager?.Dispose();
    }
}

[Frozen]
internal static class ProjectionCatalog
{
}
