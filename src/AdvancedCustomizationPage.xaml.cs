/*
 * Carries one executable's path, fixed once set, with two toggleable compatibility flags:
 * fullscreen optimizations off and high-DPI awareness.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

internal sealed class ClipboardService
{
    private static readonly StringComparer _comparer;
    private readonly string sourceDir;
    private RegistryHive _hive;
    private readonly HashSet<string> _entries;

    public string ExePath { get; }

    public bool DisableFullscreenOptimizations { get; set; }

    public bool HighDpiAware { get; set; }

    /// <summary>
    /// What the rules copied, by kind; one store shared by every rule editor, so a copy in one rule
    /// can be pasted into another.
    /// </summary>
    private static readonly Dictionary<string, object> copied = new Dictionary<string, object>(StringComparer.Ordinal);

    public bool HasAllSettings => copied.ContainsKey("all-settings");

    public bool HasPriority => copied.ContainsKey("priority");

    public bool HasAffinity => copied.ContainsKey("affinity");

    public bool HasStartActions => copied.ContainsKey("start-actions");

    public bool HasExitActions => copied.ContainsKey("exit-actions");

    public void Put(string key, object value) => copied[key] = value;

    public bool TryGet<T>(string key, out T value)
    {
        bool found = copied.TryGetValue(key, out object stored) && stored is T;
        value = found ? (T)stored : default;
        return found;
    }
}
