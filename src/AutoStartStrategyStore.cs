using System;
using System.IO;

/// <summary>
/// Keeps the auto-tuning start strategy the user chose between runs of the program.
/// </summary>
internal static class AutoStartStrategyStore
{
    internal static string StrategyFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Program", "auto-start-strategy.txt");

    public static void SaveSelectedAutoStartStrategy(int strategy)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(StrategyFile));
        File.WriteAllText(StrategyFile, strategy.ToString());
    }

    public static int LoadSelectedAutoStartStrategy() =>
        File.Exists(StrategyFile) && int.TryParse(File.ReadAllText(StrategyFile), out int strategy) ? strategy : 0;
}
