using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;

/// <summary>
/// The power service of the process rules: the machine's power plans and the switch between them,
/// through powercfg.
/// </summary>
internal sealed class SettingsDefaults
{
    private static readonly DefaultSettings _defaults;
    private static readonly SettingsDefaults defaultInstance = new SettingsDefaults();

    public static SettingsDefaults GetDefault() => defaultInstance;

    /// <summary>
    /// The lines of "powercfg /list" give each plan's GUID and name; a star marks the active one.
    /// </summary>
    public IReadOnlyList<PowerScheme> GetPowerSchemes() => !OperatingSystem.IsWindows() ? Array.Empty<PowerScheme>()
        : Regex.Matches(RunPowercfg("/list"), @"([0-9a-fA-F-]{36})\s+\((.+)\)(\s*\*)?").Select(match => new PowerScheme(match.Groups[2].Value, match.Groups[1].Value, match.Groups[3].Success)).ToList();

    public void SetActive(string guid) => RunPowercfg("/setactive " + guid);

    private static string RunPowercfg(string arguments)
    {
        using Process process = Process.Start(new ProcessStartInfo("powercfg", arguments) { RedirectStandardOutput = true, UseShellExecute = false, CreateNoWindow = true });
        string output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        return output;
    }
}
