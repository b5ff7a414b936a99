/*
 * Holds registry compatibility options for one executable: its path, a registry hive, a set of
 * flag strings, and switches for fullscreen optimizations and high-DPI awareness.
 */
using Microsoft.Win32;
using System.Collections.Generic;

internal sealed class PowerSchemeService {
    /// <summary>
    /// Static, so every instance shares one comparer for path strings.
    /// </summary>
    private static readonly System.StringComparer pathComparer;
    private readonly string exePath;
    private RegistryHive hive;
    private readonly HashSet<string> flags;
    private bool disableFullscreenOptimizations;
    private bool highDpiAware;

    public string ExePath { get; }
    public bool DisableFullscreenOptimizations { get; set; }
    public bool HighDpiAware { get; set; }
}
