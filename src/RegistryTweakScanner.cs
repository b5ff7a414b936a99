/*
 * Changes to an entry start from the registry key name that Scan stored in it: Split turns that
 * name back into a hive and a path, and the values captured in the entry decide which value a
 * change touches. Scan also rebuilds an index of its entries under entriesLock, which Find and
 * InAllHives read. Delete captures the key's whole tree into the entry, appends the entry to the
 * JSON backup file and only then deletes the key; Restore replays those records for a target and
 * drops them from the file. Flags such as LegacyDisable and Extended are values whose presence
 * alone counts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;
using Newtonsoft.Json;

/// <summary>
/// Reads and changes the Explorer context-menu entries of the registry classes that it knows: the
/// verbs under a class's shell key (with their submenus) and the handlers under
/// shellex\ContextMenuHandlers, for this user and for the machine. Deleted entries are backed up
/// to a JSON file first and can be restored from it.
/// </summary>
public sealed class RegistryTweakScanner
{
    /// <summary>
    /// The current user's hive comes first, so in a scan each class lists this user's verbs and
    /// handlers before the machine's.
    /// </summary>
    private static readonly RegistryHive[] scanHives = { RegistryHive.CurrentUser, RegistryHive.LocalMachine };
    /// <summary>
    /// The hives IsMachineEntry counts as machine-wide.
    /// </summary>
    private static readonly RegistryHive[] machineHives = { RegistryHive.LocalMachine };
    /// <summary>
    /// Each known class key with its label and target kind, in the order Targets lists them.
    /// </summary>
    private static readonly IReadOnlyList<FirmwareEntry> knownEntries = new[]
    {
        new FirmwareEntry { Id = "*", DisplayName = "All files", Kind = App.Views.ContextMenuTarget.AllFiles },
        new FirmwareEntry { Id = "Directory", DisplayName = "Folders", Kind = App.Views.ContextMenuTarget.Directory },
        new FirmwareEntry { Id = @"Directory\Background", DisplayName = "Folder background", Kind = App.Views.ContextMenuTarget.DirectoryBackground },
        new FirmwareEntry { Id = "DesktopBackground", DisplayName = "Desktop", Kind = App.Views.ContextMenuTarget.DesktopBackground },
        new FirmwareEntry { Id = "Drive", DisplayName = "Drives", Kind = App.Views.ContextMenuTarget.Drive },
    };
    /// <summary>
    /// Value names under this key are handler class ids; IsDisabled counts any value present for an
    /// id as a block, and SetDisabled adds or removes that value.
    /// </summary>
    private const string BlockedPath = @"Software\Microsoft\Windows\CurrentVersion\Shell Extensions\Blocked";
    /// <summary>
    /// Where this key stands (empty), Windows 11 shows the full context menu instead of its short one.
    /// </summary>
    private const string FullMenuPath = @"Software\Classes\CLSID\{86ca1aa0-34aa-4e8b-a509-50c905bae2a2}\InprocServer32";
    private readonly IRegistryAccessor2 registry;
    private readonly Func<bool> isElevated;
    private readonly Func<bool> isRebootPending;
    private readonly Func<DateTime> clock;
    private readonly string rootPath;
    private readonly string backupPath;
    private readonly string logPath;
    private readonly IHealthProbe healthProbe;
    private readonly Func<string, string> pathResolver;
    private readonly object syncRoot = new object();
    /// <summary>
    /// Guards pathEntries, which Scan replaces whole while Find and InAllHives read it.
    /// </summary>
    private readonly object entriesLock = new object();
    /// <summary>
    /// Index of the last scan's entries by full key name; empty until Scan runs.
    /// </summary>
    private List<RegistryPathEntry> pathEntries = new List<RegistryPathEntry>();

    /// <summary>
    /// The clock is fixed to UTC now, which stamps backups made by Delete.
    /// </summary>
    public RegistryTweakScanner(string backupPath, Func<bool> isElevated)
    {
        this.backupPath = backupPath;
        this.isElevated = isElevated;
        clock = () => DateTime.UtcNow;
    }

    /// <summary>
    /// A new ShellTarget is made for each known entry on every enumeration.
    /// </summary>
    public IEnumerable<ShellTarget> Targets => knownEntries.Select(entry => new ShellTarget(entry));

    /// <summary>
    /// Calls the supplied check each time rather than keeping its first answer.
    /// </summary>
    public bool IsElevated => isElevated();

    /// <summary>
    /// Whether changing the entry writes to the machine's hive.
    /// </summary>
    public static bool IsMachineEntry(ShellMenuEntry entry) => machineHives.Contains(Split(entry.ItemId).Hive);

    /// <summary>
    /// Answers from the values captured at scan time, not from the registry now; an entry with null
    /// Values is never hidden.
    /// </summary>
    public static bool IsHidden(ShellMenuEntry entry) => HasValue(entry, "Extended");

    /// <summary>
    /// Reads the target's entries, each verb followed by its submenu's entries.
    /// </summary>
    public List<ShellMenuEntry> Scan(ShellTarget target)
    {
        // Entries of both hives share one list, so a verb present in both hives appears twice with
        // the same CanonicalId, which InAllHives relies on.
        List<ShellMenuEntry> entries = new List<ShellMenuEntry>();
        foreach (RegistryHive hive in scanHives)
        {
            // Top-level verbs get no parent id; ReadVerbs recurses for submenus.
            ReadVerbs(hive, $@"Software\Classes\{target.ClassKey}\shell", target.ClassKey, null, entries);
            string handlersPath = $@"Software\Classes\{target.ClassKey}\shellex\ContextMenuHandlers";
            using RegistryKey handlers = Base(hive).OpenSubKey(handlersPath);
            // A missing handlers key gives no names, so that hive adds only its verbs.
            foreach (string name in handlers?.GetSubKeyNames() ?? Array.Empty<string>())
            {
                using RegistryKey key = handlers.OpenSubKey(name);
                // The class id comes from the key's default value, else from the key name when
                // that is a GUID, and is formatted with braces and lowercase hex; a key that
                // failed to open can still yield an id from its name.
                string clsid = Guid.TryParse(key?.GetValue(null) as string, out Guid id) || Guid.TryParse(name, out id) ? id.ToString("B") : null;
                // Handlers that cannot be opened or have no GUID either way are skipped.
                if (key == null || clsid == null)
                {
                    continue;
                }
                using RegistryKey server = Registry.ClassesRoot.OpenSubKey($@"CLSID\{clsid}");
                using RegistryKey module = server?.OpenSubKey("InprocServer32");
                // A handler named by its GUID takes its class's default value under CLSID as
                // title, falling back to the name; CommandPath is the in-process server module,
                // both read through ClassesRoot rather than the scanned hive.
                entries.Add(new ShellMenuEntry
                {
                    TargetId = target.ClassKey,
                    ItemId = key.Name,
                    CanonicalId = $@"{target.ClassKey}\shellex\ContextMenuHandlers\{name}",
                    Title = Guid.TryParse(name, out _) ? server?.GetValue(null) as string ?? name : name,
                    Clsid = clsid,
                    CommandPath = module?.GetValue(null) as string,
                    Values = ReadValues(hive, $@"{handlersPath}\{name}", key),
                });
            }
        }
        // The index is replaced in one assignment under the lock, so readers see either the old
        // scan or the new one.
        lock (entriesLock)
        {
            pathEntries = entries.Select(entry => new RegistryPathEntry(entry)).ToList();
        }
        return entries;
    }

    /// <summary>
    /// Adds each verb under shellPath and, right after it, the verbs of its submenus, depth first;
    /// parentId carries the owning verb's key name.
    /// </summary>
    private static void ReadVerbs(RegistryHive hive, string shellPath, string targetId, string parentId, List<ShellMenuEntry> entries)
    {
        using RegistryKey shell = Base(hive).OpenSubKey(shellPath);
        foreach (string verb in shell?.GetSubKeyNames() ?? Array.Empty<string>())
        {
            using RegistryKey key = shell.OpenSubKey(verb);
            using RegistryKey commandKey = key?.OpenSubKey("command");
            // A subkey that cannot be opened is skipped; commandKey is already null then.
            if (key == null)
            {
                continue;
            }
            // MUIVerb is preferred over the default value; with neither, the verb's key name
            // becomes the title.
            string title = key.GetValue("MUIVerb") as string ?? key.GetValue(null) as string;
            // Read unexpanded so %variables% stay as written; a verb without a command key yields
            // an empty string.
            string command = commandKey?.GetValue(null, null, RegistryValueOptions.DoNotExpandEnvironmentNames) as string ?? "";
            // Where the program ends: after the closing quote if the command starts with one, else
            // at the first space, else at the end. For "C:\x.exe" %1 this gives 10, so the path is
            // C:\x.exe and the arguments %1; for notepad.exe %1 it gives 11. An unclosed quote
            // gives 0, so the whole command becomes arguments.
            int split = command.StartsWith('"') ? command.IndexOf('"', 1) + 1 : command.IndexOf(' ') is int space and >= 0 ? space : command.Length;
            ShellMenuEntry entry = new ShellMenuEntry
            {
                TargetId = targetId,
                ItemId = key.Name,
                CanonicalId = $@"{shellPath}\{verb}".Substring(@"Software\Classes\".Length),
                ParentItemId = parentId,
                ItemKind = App.Views.MenuItemKind.Item,
                Title = LoadIndirect(string.IsNullOrEmpty(title) ? verb : title),
                IconPath = key.GetValue("Icon", null, RegistryValueOptions.DoNotExpandEnvironmentNames) as string,
                CommandPath = command.Substring(0, Math.Max(split, 0)).Trim('"'),
                CommandArguments = command.Substring(Math.Max(split, 0)).Trim(),
                Values = ReadValues(hive, $@"{shellPath}\{verb}", key),
            };
            entries.Add(entry);
            // Any SubCommands value means the submenu's verbs sit in a shell key under this verb.
            if (key.GetValue("SubCommands") != null)
            {
                ReadVerbs(hive, $@"{shellPath}\{verb}\shell", targetId, entry.ItemId, entries);
            }
            // ExtendedSubCommandsKey names another class key in the same hive whose shell key
            // holds the submenu.
            if (key.GetValue("ExtendedSubCommandsKey") is string subCommands)
            {
                ReadVerbs(hive, $@"Software\Classes\{subCommands}\shell", targetId, entry.ItemId, entries);
            }
        }
    }

    /// <summary>
    /// One existing-value record per value of the open key, read unexpanded and with its kind, so
    /// Restore can write it back the same way; the default value has an empty name.
    /// </summary>
    private static List<ScanFilter> ReadValues(RegistryHive hive, string subKeyPath, RegistryKey key) =>
        key.GetValueNames().Select(name => new ScanFilter { Hive = hive, SubKeyPath = subKeyPath, Name = name, Exists = true, Kind = key.GetValueKind(name), Value = key.GetValue(name, null, RegistryValueOptions.DoNotExpandEnvironmentNames) }).ToList();

    /// <summary>
    /// The key and every key and value below it; an entry with no name stands for a key.
    /// </summary>
    private static void ReadTree(RegistryHive hive, string subKeyPath, List<ScanFilter> values)
    {
        using RegistryKey key = Base(hive).OpenSubKey(subKeyPath);
        // A missing key adds nothing, not even a key record.
        if (key == null)
        {
            return;
        }
        // The key record has no name and Exists false, so Restore recreates the key even when it
        // holds no values.
        values.Add(new ScanFilter { Hive = hive, SubKeyPath = subKeyPath });
        values.AddRange(ReadValues(hive, subKeyPath, key));
        foreach (string name in key.GetSubKeyNames())
        {
            // Depth first, each key's record and values before its subkeys.
            ReadTree(hive, $@"{subKeyPath}\{name}", values);
        }
    }

    /// <summary>
    /// The entry of the last scan whose key stands at path.
    /// </summary>
    public ShellMenuEntry Find(string path)
    {
        lock (entriesLock)
        {
            // Compares the full key name exactly, hive and case included, so the same verb in the
            // other hive is a separate path.
            return pathEntries.FirstOrDefault(entry => entry.Path == path)?.Entry;
        }
    }

    /// <summary>
    /// The entries of the last scan that stand at the same place as entry, in each hive.
    /// </summary>
    public List<ShellMenuEntry> InAllHives(ShellMenuEntry entry)
    {
        lock (entriesLock)
        {
            // Matches on CanonicalId, which carries no hive, so this finds the entry's copies from
            // the last scan in every hive.
            return pathEntries.Select(path => path.Entry).Where(other => other.CanonicalId == entry.CanonicalId).ToList();
        }
    }

    /// <summary>
    /// A verb is disabled by its LegacyDisable value, a handler by its class id in the blocked list.
    /// </summary>
    public bool IsDisabled(ShellMenuEntry entry)
    {
        // Only handlers carry a class id; a verb answers from the LegacyDisable value captured at
        // scan time.
        if (entry.Clsid == null)
        {
            return HasValue(entry, "LegacyDisable");
        }
        // A handler blocked in either hive counts as disabled.
        foreach (RegistryHive hive in scanHives)
        {
            using RegistryKey blocked = Base(hive).OpenSubKey(BlockedPath);
            if (blocked?.GetValue(entry.Clsid) != null)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Verbs toggle LegacyDisable on their own key. Disabling a handler blocks its id only in the
    /// entry's hive, while enabling clears the block in each hive that has one, matching
    /// IsDisabled's either-hive rule.
    /// </summary>
    public void SetDisabled(ShellMenuEntry entry, bool disabled)
    {
        (RegistryHive hive, string path) = Split(entry.ItemId);
        if (entry.Clsid == null)
        {
            SetFlag(hive, path, "LegacyDisable", disabled);
            return;
        }
        foreach (RegistryHive blockedHive in disabled ? new[] { hive } : scanHives)
        {
            using RegistryKey blocked = Base(blockedHive).OpenSubKey(BlockedPath);
            // When enabling, only hives already holding the id are touched, so SetFlag's
            // CreateSubKey does not make a Blocked key where none exists.
            if (disabled || blocked?.GetValue(entry.Clsid) != null)
            {
                SetFlag(blockedHive, BlockedPath, entry.Clsid, disabled);
            }
        }
    }

    /// <summary>
    /// A hidden verb (Extended) shows only when Shift is held.
    /// </summary>
    public void SetHidden(ShellMenuEntry entry, bool hidden)
    {
        (RegistryHive hive, string path) = Split(entry.ItemId);
        SetFlag(hive, path, "Extended", hidden);
    }

    /// <summary>
    /// Writes the verb's title, icon and command; a null leaves that part as it is.
    /// </summary>
    public void SaveVerb(ShellMenuEntry entry, string title, string iconPath, string commandPath, string arguments)
    {
        (RegistryHive hive, string path) = Split(entry.ItemId);
        using RegistryKey key = Base(hive).CreateSubKey(path, true);
        // The title goes to MUIVerb when the scan found one, else to the default value, the same
        // order ReadVerbs reads them in.
        if (title != null)
        {
            key.SetValue(HasValue(entry, "MUIVerb") ? "MUIVerb" : "", title);
        }
        // An empty icon path deletes the Icon value, with no error if absent; null leaves it.
        if (iconPath == "")
        {
            key.DeleteValue("Icon", false);
        }
        else if (iconPath != null)
        {
            key.SetValue("Icon", iconPath);
        }
        // A change to either part keeps the other from the scanned entry; the path is always
        // quoted and a trailing space trimmed. Path C:\x.exe with null arguments and scanned %1
        // writes "C:\x.exe" %1.
        if (commandPath != null || arguments != null)
        {
            using RegistryKey command = key.CreateSubKey("command", true);
            command.SetValue("", $"\"{commandPath ?? entry.CommandPath}\" {arguments ?? entry.CommandArguments}".TrimEnd());
        }
    }

    /// <summary>
    /// Backs the entry's key up, then deletes it.
    /// </summary>
    public void Delete(ShellMenuEntry entry)
    {
        (RegistryHive hive, string path) = Split(entry.ItemId);
        // The whole tree is captured, not only the top-level values the scan read, so every subkey
        // and value can come back.
        List<ScanFilter> values = new List<ScanFilter>();
        ReadTree(hive, path, values);
        // The entry's scanned values are replaced by the full tree, and a new id and UTC time mark
        // it as a backup record.
        entry.Values = values;
        entry.SnapshotId = Guid.NewGuid().ToString("N");
        entry.CreatedUtc = clock();
        entry.CreatedByDangerousAction = true;
        // The file is rewritten with this entry appended before the key is deleted, so a failure
        // while saving leaves the key in place.
        List<ShellMenuEntry> backups = Backups();
        backups.Add(entry);
        SaveBackups(backups);
        // A key that is already gone is not an error here.
        Base(hive).DeleteSubKeyTree(path, false);
    }

    /// <summary>
    /// Reads and parses the backup file on each call.
    /// </summary>
    public bool HasBackups(string targetId) => Backups().Any(backup => backup.TargetId == targetId);

    /// <summary>
    /// Writes back every deleted entry of the target; answers how many.
    /// </summary>
    public int Restore(string targetId)
    {
        List<ShellMenuEntry> backups = Backups();
        List<ShellMenuEntry> restored = backups.Where(backup => backup.TargetId == targetId).ToList();
        // Key records only create their key; value records also write their data with the saved
        // kind.
        foreach (ScanFilter value in restored.SelectMany(backup => backup.Values))
        {
            using RegistryKey key = Base(value.Hive).CreateSubKey(value.SubKeyPath, true);
            if (value.Exists)
            {
                // Values come back from JSON in other shapes: binary data, saved by Json.NET as
                // Base64 text, is decoded, and a multi-string comes back as a JSON array and is
                // turned into a string array; all else passes through.
                key.SetValue(value.Name, value.Value switch
                {
                    string text when value.Kind == RegistryValueKind.Binary => Convert.FromBase64String(text),
                    Newtonsoft.Json.Linq.JArray lines => lines.ToObject<string[]>(),
                    _ => value.Value,
                }, value.Kind);
            }
        }
        // restored holds the very objects read from backups, so Except finds them there and the
        // file keeps only the other targets' records.
        SaveBackups(backups.Except(restored).ToList());
        // The count is of backup records, not of values written.
        return restored.Count;
    }

    public bool ShowsFullMenu
    {
        get
        {
            using RegistryKey key = Base(RegistryHive.CurrentUser).OpenSubKey(FullMenuPath);
            // True when the key exists in this user's hive; its value is not checked.
            return key != null;
        }
    }

    public void ShowFullMenu()
    {
        using RegistryKey key = Base(RegistryHive.CurrentUser).CreateSubKey(FullMenuPath, true);
        // Writing the empty default value again on a later call changes nothing.
        key.SetValue("", "");
    }

    /// <summary>
    /// No file means no backups; otherwise the whole file is read and parsed.
    /// </summary>
    private List<ShellMenuEntry> Backups() =>
        File.Exists(backupPath) ? JsonConvert.DeserializeObject<List<ShellMenuEntry>>(File.ReadAllText(backupPath)) : new List<ShellMenuEntry>();

    private void SaveBackups(List<ShellMenuEntry> backups)
    {
        // Creates the folder if needed, then replaces the file with the indented list.
        Directory.CreateDirectory(Path.GetDirectoryName(backupPath));
        File.WriteAllText(backupPath, JsonConvert.SerializeObject(backups, Formatting.Indented));
    }

    /// <summary>
    /// Looks only at values captured in the entry, with an exact, case-sensitive name match; null
    /// Values count as no match.
    /// </summary>
    private static bool HasValue(ShellMenuEntry entry, string name) => entry.Values?.Any(value => value.Exists && value.Name == name) == true;

    /// <summary>
    /// Setting writes an empty string, clearing deletes the value and ignores one that is missing;
    /// CreateSubKey opens the key for writing and creates it if absent.
    /// </summary>
    private static void SetFlag(RegistryHive hive, string path, string name, bool set)
    {
        using RegistryKey key = Base(hive).CreateSubKey(path, true);
        if (set)
        {
            key.SetValue(name, "");
        }
        else
        {
            key.DeleteValue(name, false);
        }
    }

    /// <summary>
    /// Opens the hive in the default registry view on every call.
    /// </summary>
    private static RegistryKey Base(RegistryHive hive) => RegistryKey.OpenBaseKey(hive, RegistryView.Default);

    /// <summary>
    /// The hive and the path in it of a key's full name (HKEY_CURRENT_USER\...).
    /// </summary>
    private static (RegistryHive Hive, string Path) Split(string keyName) =>
        (keyName.StartsWith("HKEY_LOCAL_MACHINE", StringComparison.OrdinalIgnoreCase) ? RegistryHive.LocalMachine : RegistryHive.CurrentUser, keyName.Substring(keyName.IndexOf('\\') + 1));

    /// <summary>
    /// Resolves an indirect resource string into output; 0 means success.
    /// </summary>
    [DllImport("shlwapi.dll", CharSet = CharSet.Unicode)]
    private static extern int SHLoadIndirectString(string source, StringBuilder output, int size, IntPtr reserved);

    /// <summary>
    /// The text of an indirect string such as "@shell32.dll,-8506"; other text as it is.
    /// </summary>
    private static string LoadIndirect(string text)
    {
        StringBuilder output = new StringBuilder(1024);
        // Only text starting with @ is looked up, into a 1024-character buffer; a failed lookup
        // returns the text unchanged.
        return text.StartsWith('@') && SHLoadIndirectString(text, output, output.Capacity, IntPtr.Zero) == 0 ? output.ToString() : text;
    }

    private sealed class RegistryKeySpec
    {
        private RegistryHive hive;
        private string subKey;
        private string valueName;
        private int order;

        public IReadOnlyDictionary<string, RegistryValue> Values { get; set; }
        public string Mode { get; set; }
        public bool IsDisabled { get; set; }
    }

    /// <summary>
    /// Ties an entry to its full key name at scan time, the name Find matches on.
    /// </summary>
    private sealed class RegistryPathEntry
    {
        private readonly ShellMenuEntry entry;

        public RegistryPathEntry(ShellMenuEntry entry)
        {
            this.entry = entry;
            // The path is copied once, so a later change to entry.ItemId does not move it in the
            // index.
            Path = entry.ItemId;
        }

        public ShellMenuEntry Entry => entry;

        public string Path { get; }
    }

    private sealed class TextPair
    {
        private string first;
        private string second;
    }

    private sealed class KeyName
    {
        private string keyName;
        private string displayName;
    }
}
