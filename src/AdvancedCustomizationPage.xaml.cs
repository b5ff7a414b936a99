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
}
