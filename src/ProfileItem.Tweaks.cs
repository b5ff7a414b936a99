/*
 * Holds one profile's tweak items and load state, with ordinal, case-sensitive string-keyed caches
 * for tweak and child items and a list of loaded names.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;

internal sealed partial class ProfileItem : NotifyingModel
{
    private bool featuresLoaded;
    public Exception loadError;
    private ObservableCollection<TweakViewModel2> tweaks;

    private readonly List<string> loadedNames = new List<string>();

    private readonly ConcurrentDictionary<string, TweakViewModel2> tweakCache = new ConcurrentDictionary<string, TweakViewModel2>();

    private readonly ConcurrentDictionary<string, TweakViewModel2> childCache = new ConcurrentDictionary<string, TweakViewModel2>(StringComparer.Ordinal);
    /// <summary>
    /// Static, so this single-slot semaphore is shared by every ProfileItem, and at most one caller
    /// holds it across all profiles at a time.
    /// </summary>
    private static readonly SemaphoreSlim loadLock = new SemaphoreSlim(1, 1);

    public bool FeaturesLoaded { get => featuresLoaded; private set => featuresLoaded = value; }

    public ObservableCollection<TweakViewModel2> Tweaks
    {
        get => tweaks;
        set => tweaks = value;
    }
}
