using System.Diagnostics;
using System.IO;

/// <summary>
/// Starts the game of a launch profile through Steam, with the profile's checked launch options.
/// </summary>
public class ProcessLauncher
{
    public void Launch(string steamPath, GameLaunchProfile profile) =>
        Process.Start(new ProcessStartInfo(Path.Combine(steamPath, "steam.exe"), $"-applaunch 730 {profile.CheckedLaunchOptions}") { UseShellExecute = false });
}
