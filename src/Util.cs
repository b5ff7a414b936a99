using System.Diagnostics;
using System.IO;

/// <summary>
/// Runs command lines: StartCmd writes them to a temporary batch file and starts cmd.exe on it,
/// deleting the file once cmd.exe ends.
/// </summary>
internal static class Util
{
    public static void StartCmd(string commands)
    {
        string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".cmd");
        File.WriteAllText(path, commands);
        Process process = Process.Start(new ProcessStartInfo("cmd.exe", "/c \"" + path + "\"") { UseShellExecute = false });
        process.WaitForExitAsync().ContinueWith(_ => File.Delete(path));
    }
}
