/*
 * Holds a stored game profile: name, source, executable and path, icon, launch delay, affinity
 * text and core list. It also holds CPU options (turning off core 0, hyper-threading off, P-cores
 * only) and per-game switches for DWM, Explorer and thread compatibility.
 */
using System.Collections.Generic;
using System.Windows.Media.Imaging;

internal sealed class PackageEntry : NotifyingModel
{
    private ProcessProfile _profile;
    public List<CoreItem> CoreList;

    public bool DisableCore0 { get; set; }

    public bool DisableHyperThreading { get; set; }

    public bool OnlyPCores { get; set; }

    public bool IsChecked { get; set; }

    public string Name { get; }

    public string FoundIn { get; set; }

    public string ExeName { get; set; }

    public string GamePath { get; set; }

    /// <summary>
    /// LaunchDelay and Affinity are stored as text, so any code using them as numbers must parse
    /// them.
    /// </summary>
    public string LaunchDelay { get; set; }

    public BitmapSource Icon { get; set; }

    public string Affinity { get; set; }

    public bool? DisableDWM { get; set; }

    public bool? ThreadCompatibility { get; set; }

    public bool? DisableExplorer { get; set; }

    /// <summary>
    /// A nullable switch allows a third, unset state besides on and off.
    /// </summary>
    public bool? UseGlobalProfile { get; set; }
}
