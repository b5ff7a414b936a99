/*
 * Describes one installed program: its identity, display details, install and uninstall commands
 * and raw registry values, together with its source kind.
 */
using System.Collections.Generic;
using App.Views;

internal sealed class InstalledProgram
{
    public string StableId { get; set; }

    public ProgramSourceKind Source { get; set; }

    public string DisplayName { get; set; }

    public string Publisher { get; set; }

    public string DisplayVersion { get; set; }

    public string InstallLocation { get; set; }

    public string DisplayIcon { get; set; }

    public string UninstallString { get; set; }

    public string QuietUninstallString { get; set; }

    public string RegistryPath { get; set; }

    public string PackageName { get; set; }

    /// <summary>
    /// Stays 0 unless a size is assigned.
    /// </summary>
    public long EstimatedSizeKb { get; set; }

    /// <summary>
    /// Get-only and created empty, so it is never null; callers add values instead of replacing the
    /// dictionary.
    /// </summary>
    public Dictionary<string, string> RegistryValues { get; } = new Dictionary<string, string>();
}
