using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

/// <summary>
/// Keeps the process rules as JSON in the program's folder; every edit of a rule saves them.
/// </summary>
public class ProcessModel
{
    private readonly string file;

    public ProcessModel(string folder)
    {
        file = Path.Combine(folder, "process-rules.json");
        Rules = File.Exists(file) ? JsonConvert.DeserializeObject<List<ProcessTarget>>(File.ReadAllText(file)) ?? new List<ProcessTarget>() : new List<ProcessTarget>();
    }

    public static string DefaultFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Program");

    /// <summary>
    /// Locked while it changes, as the process watcher reads it from its own thread.
    /// </summary>
    public List<ProcessTarget> Rules { get; }

    public void MarkModified()
    {
        lock (Rules)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, JsonConvert.SerializeObject(Rules, Formatting.Indented));
        }
    }
}
