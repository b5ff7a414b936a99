/*
 * Holds a list of tweaks that loads asynchronously. It tracks whether features have loaded, any
 * load error, the running load task, and two concurrent lookups that index tweaks by key and by
 * name.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;

internal sealed class ScanResult2 : ObservableModel
{
    private bool _featuresLoaded;
    /// <summary>
    /// A public field, not a property, so setting it raises no change notification.
    /// </summary>
    public Exception LoadError;
    private ObservableCollection<TweakViewModel2> _tweaks;
    private readonly List<string> _loadedKeys;
    /// <summary>
    /// Concurrent dictionaries, so they can be read and filled from several threads at once.
    /// </summary>
    private readonly ConcurrentDictionary<string, TweakViewModel2> _tweaksByKey;
    private readonly ConcurrentDictionary<string, TweakViewModel2> _tweaksByName;
    /// <summary>
    /// Static, so one lock is shared by every ScanResult2 instance.
    /// </summary>
    private static readonly SemaphoreSlim LoadLock;
    private Task _loadTask;

    public bool FeaturesLoaded
    {
        get => _featuresLoaded;
        private set => Set(ref _featuresLoaded, value);
    }

    public ObservableCollection<TweakViewModel2> Tweaks
    {
        get => _tweaks;
        set => Set(ref _tweaks, value);
    }

    /// <summary>
    /// Read by anyone but assigned only inside this class, and it raises no notification when
    /// replaced.
    /// </summary>
    public Task LoadTask
    {
        get => _loadTask;
        private set => _loadTask = value;
    }
}
