using System;
using System.Diagnostics;

/// <summary>
/// Reads the power plans through powercfg: the text it prints for the given arguments.
/// </summary>
public class ReadingLoader
{
    private readonly Func<string, string> read;

    public ReadingLoader() : this(Run)
    {
    }

    internal ReadingLoader(Func<string, string> read)
    {
        this.read = read;
    }

    public string Read(string arguments) => this.read(arguments);

    private static string Run(string arguments)
    {
        using Process process = Process.Start(new ProcessStartInfo("powercfg", arguments) { RedirectStandardOutput = true, UseShellExecute = false, CreateNoWindow = true });
        string output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        return process.ExitCode == 0 ? output : throw new InvalidOperationException(output.Trim());
    }
}
