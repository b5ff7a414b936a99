/*
 * Holds one game's settings: where it was found, its executable and path, icon, launch delay, CPU
 * affinity text and core options, and switches for DWM, Explorer, thread compatibility and use of
 * the global profile. It derives from ObservableModel.
 */
using System.Collections.Generic;
using System.Windows.Media.Imaging;

internal sealed class GameProfile : ObservableModel
{
    private ProcessProfile2 _profile;

    public List<CoreTopologyItem> Processes;

    public bool DisableCore0 { get; set; }

    public bool DisableHyperThreading { get; set; }

    public bool OnlyPCores { get; set; }

    public bool IsChecked { get; set; }

    /// <summary>
    /// Name has no setter, so it is fixed once the object is built.
    /// </summary>
    public string Name { get; }

    public string FoundIn { get; set; }

    public string ExeName { get; set; }

    public string GamePath { get; set; }

    public string LaunchDelay { get; set; }

    public BitmapSource Icon { get; set; }

    public string Affinity { get; set; }

    /// <summary>
    /// These switches are nullable, so each can hold null as well as true or false.
    /// </summary>
    public bool? DisableDWM { get; set; }

    public bool? ThreadCompatibility { get; set; }

    public bool? DisableExplorer { get; set; }

    public bool? UseGlobalProfile { get; set; }
}
