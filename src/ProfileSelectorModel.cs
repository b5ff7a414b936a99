/*
 * Finds the Steam account profiles under a Steam install and tracks which one is selected. The
 * constructor scans the userdata folder once, keeps only the account folders that contain
 * config/localconfig.vdf, wraps each in a GameLaunchProfile and selects the first one found.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

public sealed class ProfileSelectorModel : ObservableModel
{
    /// <summary>
    /// The profiles of the Steam accounts on this machine (Steam's folder is SteamPath under
    /// HKCU\Software\Valve\Steam).
    /// </summary>
    public ProfileSelectorModel() : this(Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\Software\Valve\Steam", "SteamPath", null) as string)
    {
    }

    public ProfileSelectorModel(string steamPath)
    {
        SteamPath = steamPath;
        // A null path gives a null userData, and Directory.Exists returns false for null, so
        // Profiles stays empty and SelectedProfile ends up null.
        string userData = steamPath == null ? null : Path.Combine(steamPath, "userdata");
        if (Directory.Exists(userData))
        {
            Profiles.AddRange(Directory.GetDirectories(userData).Where(folder => File.Exists(Path.Combine(folder, "config", "localconfig.vdf"))).Select(folder => new GameLaunchProfile(folder)));
        }
        SelectedProfile = Profiles.FirstOrDefault();
    }

    public string SteamPath { get; }

    public List<GameLaunchProfile> Profiles { get; } = new List<GameLaunchProfile>();

    public GameLaunchProfile SelectedProfile { get; set => SetProperty(ref field, value); }
}
