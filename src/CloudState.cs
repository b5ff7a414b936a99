/*
 * A captured state snapshot: schema version, UTC capture time, app version string and a list of
 * probe report sections, under camelCase JSON names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using App.Views;
using Microsoft.Win32;
using Newtonsoft.Json;

internal sealed class CloudState
{
    /// <summary>
    /// Where the saved settings profiles are kept, one JSON file a profile named after it.
    /// </summary>
    internal static string Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Program", "Profiles");

    [SerializedName("schemaVersion")]
    public int SchemaVersion { get; set; }

    [SerializedName("capturedAtUtc")]
    public DateTime CapturedAtUtc { get; set; }

    [SerializedName("ixvoZaVersion")]
    public string IxvoZaVersion { get; set; }

    [SerializedName("sections")]
    public List<ProbeReport> Sections { get; set; }

    /// <summary>
    /// Reads this machine's settings, one section a probe; a probe that fails keeps its error.
    /// </summary>
    internal static CloudState Capture() => new CloudState
    {
        SchemaVersion = 1,
        CapturedAtUtc = DateTime.UtcNow,
        IxvoZaVersion = typeof(CloudState).Assembly.GetName().Version?.ToString(),
        Sections = new List<ProbeReport>
        {
            Probe(ScanCategory.Windows, () => Values(Registry.LocalMachine, @"SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ProductName", "DisplayVersion", "CurrentBuild", "UBR", "EditionID")),
            Probe(ScanCategory.Hardware, () => Values(Registry.LocalMachine, @"HARDWARE\DESCRIPTION\System\CentralProcessor\0", "ProcessorNameString", "~MHz")
                .Append(Entry("cores", "Logical processors", Environment.ProcessorCount.ToString()))),
            Probe(ScanCategory.Memory, () => new[] { Entry("total", "Total memory (MB)", (GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / 1048576).ToString()) }),
            Probe(ScanCategory.PageFile, () => Values(Registry.LocalMachine, @"SYSTEM\CurrentControlSet\Control\Session Manager\Memory Management", "PagingFiles", "ClearPageFileAtShutdown")),
            Probe(ScanCategory.RunningServices, () => System.ServiceProcess.ServiceController.GetServices().Select(service => Entry(service.ServiceName, service.DisplayName, service.StartType.ToString()))),
            Probe(ScanCategory.Autoruns, () => Values(Registry.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\Run").Concat(Values(Registry.LocalMachine, @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run"))),
            Probe(ScanCategory.InstalledPrograms, () => Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall").GetSubKeyNames()
                .SelectMany(name => Values(Registry.LocalMachine, @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + name, "DisplayVersion")
                    .Select(entry => Entry(name, name, entry.Value)))),
            Probe(ScanCategory.RunningProcesses, () => System.Diagnostics.Process.GetProcesses().Select(process => process.ProcessName).Distinct().Select(name => Entry(name, name, "running")))
        }
    };

    private static ProbeReport Probe(ScanCategory kind, Func<IEnumerable<ProbeEntry>> read)
    {
        try
        {
            return new ProbeReport { Kind = kind, State = ProbeState.Succeeded, Entries = read().OrderBy(entry => entry.FieldId, StringComparer.OrdinalIgnoreCase).ToList() };
        }
        catch (Exception ex)
        {
            return new ProbeReport { Kind = kind, State = ProbeState.Failed, ErrorCode = ex.Message, Entries = new List<ProbeEntry>() };
        }
    }

    private static ProbeEntry Entry(string id, string name, string value) => new ProbeEntry { FieldId = id, Name = name, Value = value };

    /// <summary>
    /// The named values of the key, or all of them where none is named.
    /// </summary>
    private static IEnumerable<ProbeEntry> Values(RegistryKey hive, string path, params string[] names)
    {
        using RegistryKey key = hive.OpenSubKey(path);
        if (key == null)
        {
            return Enumerable.Empty<ProbeEntry>();
        }
        return (names.Length > 0 ? names : key.GetValueNames()).Where(name => key.GetValue(name) != null)
            .Select(name => Entry(name, name, key.GetValue(name) is string[] lines ? string.Join("; ", lines) : key.GetValue(name).ToString())).ToList();
    }

    /// <summary>
    /// The profile file's snapshot; a file that holds none is refused.
    /// </summary>
    internal static CloudState Load(string path) => Parse(File.ReadAllText(path));

    internal static CloudState Parse(string json) =>
        JsonConvert.DeserializeObject<CloudState>(json, SerializedNameContractResolver.Settings) is { Sections: not null } state
            ? state
            : throw new InvalidDataException("This is not a settings profile.");

    internal string ToJson() => JsonConvert.SerializeObject(this, Formatting.Indented, SerializedNameContractResolver.Settings);

    internal static string PathOf(string name) => Path.Combine(Folder, name + ".json");

    /// <summary>
    /// Keeps the snapshot as a new profile under the name, numbered where the name is taken; the
    /// profile's file path.
    /// </summary>
    internal string SaveNew(string name)
    {
        Directory.CreateDirectory(Folder);
        string unique = name;
        for (int number = 2; File.Exists(PathOf(unique)); number++)
        {
            unique = name + " (" + number + ")";
        }
        File.WriteAllText(PathOf(unique), ToJson());
        return PathOf(unique);
    }

    /// <summary>
    /// The saved profiles' files, oldest first.
    /// </summary>
    internal static IEnumerable<string> Files() =>
        Directory.Exists(Folder) ? Directory.GetFiles(Folder, "*.json").OrderBy(File.GetCreationTimeUtc) : Enumerable.Empty<string>();

    /// <summary>
    /// Gives a saved profile another name; the new file path. A name that is empty, holds a
    /// character a file name can't, or is taken is refused.
    /// </summary>
    internal static string Rename(string path, string name)
    {
        if (string.IsNullOrWhiteSpace(name) || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
        {
            throw new ArgumentException("A profile name can't be empty or hold \\ / : * ? \" < > |.");
        }
        string target = PathOf(name.Trim());
        if (!string.Equals(target, path, StringComparison.OrdinalIgnoreCase))
        {
            if (File.Exists(target))
            {
                throw new ArgumentException("A profile of that name exists.");
            }
            File.Move(path, target);
        }
        return target;
    }
}
