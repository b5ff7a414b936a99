/*
 * Holds static state shared by every caller in the process for loading startup entries and junk
 * file records. That state is a single view model slot with its own lock object, cached lists of
 * junk files and directories, the tasks that produce those lists, and one flag per cleanup area.
 * It reads the startup entries (Run keys, startup folders, logon and boot tasks) and their
 * StartupApproved state. The nested AutorunsViewModel exposes startup entries through a list
 * collection view, grouped by where they are kept. LogRecord
 * describes one entry, and its setters skip writes that leave a value unchanged.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using App.Views;
using Microsoft.Win32;

internal sealed class AutorunsLoader
{
    /// <summary>
    /// Static, so one slot is shared by all code in the process. syncLock is a private object, so
    /// outside code cannot take the same lock.
    /// </summary>
    private static AutorunsViewModel instance;
    private static readonly object syncLock = new object();
    private static List<LogRecord> junkFiles;
    private static List<LogRecord> junkDirectories;
    /// <summary>
    /// The producing tasks are kept apart from the result lists, so a list and its task are
    /// separate pieces of state.
    /// </summary>
    private static Task<List<LogRecord>> filesTask;
    private static Task<List<LogRecord>> directoriesTask;
    /// <summary>
    /// Static flags start false and persist for the process, independent of any view model
    /// instance.
    /// </summary>
    private static bool isRegistryClean;
    private static bool isUwpClean;
    private static bool isDevicesClean;
    private static bool isFilesClean;

    private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";

    /// <summary>
    /// The startup entries' view model, created on first use and shared from then on.
    /// </summary>
    public static AutorunsViewModel Instance
    {
        get
        {
            lock (syncLock)
            {
                return instance ??= new AutorunsViewModel();
            }
        }
    }

    /// <summary>
    /// The programs that start with Windows: the values of the Run keys (the user's, the machine's
    /// and its 32-bit one), the files of the user's and the common startup folders, and the tasks
    /// that start at logon or boot. Each is on unless its StartupApproved value (or the task) says off.
    /// </summary>
    internal static List<LogRecord> ReadAll()
    {
        List<LogRecord> records = new List<LogRecord>();
        foreach ((RegistryKey hive, string path) in new[] { (Registry.CurrentUser, RunKey), (Registry.LocalMachine, RunKey), (Registry.LocalMachine, @"Software\WOW6432Node\Microsoft\Windows\CurrentVersion\Run") })
        {
            using RegistryKey key = hive.OpenSubKey(path);
            foreach (string name in key?.GetValueNames() ?? Array.Empty<string>())
            {
                string command = key.GetValue(name) as string ?? "";
                records.Add(new LogRecord { Type = ArtifactKind.RunKey, Name = LabelOf(key.Name) + " :: " + name, ARPath = key.Name, Runs = command, IconSource = SplitCommand(command).File, Status = IsApproved(ApprovedValue(ArtifactKind.RunKey, key.Name, name)) });
            }
        }
        foreach (string folder in new[] { Environment.GetFolderPath(Environment.SpecialFolder.Startup), Environment.GetFolderPath(Environment.SpecialFolder.CommonStartup) })
        {
            foreach (string file in Directory.Exists(folder) ? Directory.GetFiles(folder).Where(file => !file.EndsWith("desktop.ini", StringComparison.OrdinalIgnoreCase)) : Array.Empty<string>())
            {
                records.Add(new LogRecord { Type = ArtifactKind.StartupFolder, Name = LabelOf(folder) + " :: " + Path.GetFileName(file), ARPath = folder, Runs = file, IconSource = file, Status = IsApproved(ApprovedValue(ArtifactKind.StartupFolder, folder, Path.GetFileName(file))) });
            }
        }
        foreach (ScheduledTaskHost.ScheduledTaskInfo task in ScheduledTaskHost.GetStartupTasks())
        {
            records.Add(new LogRecord { Type = ArtifactKind.Task, Name = "Task :: " + task.Name, ARPath = task.Path, Description = task.Description, Runs = task.Command, IconSource = SplitCommand(task.Command ?? "").File, Status = task.IsEnabled });
        }
        return records;
    }

    /// <summary>
    /// A short label of where an entry is kept: the hive and key of a Run key, or the folder's name
    /// (the common startup folder is the machine's).
    /// </summary>
    private static string LabelOf(string location)
    {
        if (IsMachineWide(location))
        {
            return location.Contains("WOW6432Node") ? "HKLM Run32" : location.StartsWith("HKEY_") ? "HKLM Run" : "Common Startup";
        }
        return location.StartsWith("HKEY_") ? "HKCU Run" : "Startup";
    }

    internal static bool IsMachineWide(string location)
        => location.StartsWith("HKEY_LOCAL_MACHINE") || string.Equals(location, Environment.GetFolderPath(Environment.SpecialFolder.CommonStartup), StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// The key under Explorer\StartupApproved that holds the on/off state of the entries of a Run
    /// key or startup folder: the machine's or the user's, Run32 for the 32-bit Run key.
    /// </summary>
    internal static RegistryKey OpenApprovedKey(ArtifactKind type, string location, bool writable)
    {
        string name = type == ArtifactKind.StartupFolder ? "StartupFolder" : location.Contains("WOW6432Node") ? "Run32" : "Run";
        string path = @"Software\Microsoft\Windows\CurrentVersion\Explorer\StartupApproved\" + name;
        RegistryKey hive = IsMachineWide(location) ? Registry.LocalMachine : Registry.CurrentUser;
        return writable ? hive.CreateSubKey(path) : hive.OpenSubKey(path);
    }

    private static byte[] ApprovedValue(ArtifactKind type, string location, string name)
    {
        using RegistryKey key = OpenApprovedKey(type, location, false);
        return key?.GetValue(name) as byte[];
    }

    /// <summary>
    /// A StartupApproved value is on where it is missing or its first byte is even (2 or 6), off
    /// where it is odd (3 or 7).
    /// </summary>
    internal static bool IsApproved(byte[] value) => value == null || value.Length == 0 || (value[0] & 1) == 0;

    /// <summary>
    /// The 12 bytes that Windows writes: 2 and zeros for on; 3 and the time it was turned off (a
    /// FILETIME from the fifth byte) for off.
    /// </summary>
    internal static byte[] ApprovedBytes(bool on, DateTime now)
    {
        byte[] value = new byte[12];
        value[0] = on ? (byte)2 : (byte)3;
        if (!on)
        {
            BitConverter.GetBytes(now.ToFileTimeUtc()).CopyTo(value, 4);
        }
        return value;
    }

    /// <summary>
    /// Splits a command line into its file and arguments: a quoted file, or one that ends at ".exe",
    /// else at the first space.
    /// </summary>
    internal static (string File, string Arguments) SplitCommand(string command)
    {
        command = Environment.ExpandEnvironmentVariables(command ?? "").Trim();
        if (command.StartsWith('"'))
        {
            int close = command.IndexOf('"', 1);
            return close < 0 ? (command.Trim('"'), "") : (command.Substring(1, close - 1), command.Substring(close + 1).Trim());
        }
        int exe = command.IndexOf(".exe", StringComparison.OrdinalIgnoreCase);
        int end = exe >= 0 ? exe + 4 : command.IndexOf(' ');
        return end < 0 || end >= command.Length ? (command, "") : (command.Substring(0, end), command.Substring(end).Trim());
    }

    public sealed class AutorunsViewModel : ObservableModel
    {
        private readonly ConfigStore configStore;
        /// <summary>
        /// Nullable, so having no selected kind is distinct from every ArtifactKind value.
        /// </summary>
        private ArtifactKind? selectedKind;
        private readonly ObservableCollection<StartupEntry> allAutoruns;
        /// <summary>
        /// Readonly and returned directly, so sorting or filtering set on this view persists for
        /// the view model's lifetime.
        /// </summary>
        private readonly ListCollectionView autorunsView;

        public AutorunsViewModel()
        {
            allAutoruns = new ObservableCollection<StartupEntry>();
            autorunsView = new ListCollectionView(allAutoruns);
            autorunsView.GroupDescriptions.Add(new PropertyGroupDescription(nameof(StartupEntry.CategoryHeader)));
            MainOpacity = 1;
            _ = LoadAsync();
        }

        private async Task LoadAsync()
        {
            foreach (LogRecord record in await Task.Run(ReadAll))
            {
                allAutoruns.Add(new StartupEntry(record));
            }
        }

        public ObservableCollection<StartupEntry> AllAutoruns => allAutoruns;
        public ListCollectionView AutorunsView => autorunsView;
        public double AnimationOpacity { get; }
        public Visibility AnimationVisibility { get; }
        public double MainOpacity { get; }
    }

    /// <summary>
    /// The explicit values 0 to 4 keep each member's number fixed if members are reordered, which
    /// matters wherever the category is stored or compared as an integer.
    /// </summary>
    public enum AutorunCategory
    {
        File = 0,
        Registry = 1,
        Appx = 2,
        Task = 3,
        Service = 4,
    }

    /// <summary>
    /// A plain class rather than an ObservableModel. Each setter only stores the value, and returns
    /// early when the new value equals the old one.
    /// </summary>
    public sealed class LogRecord
    {
        private AutorunCategory category;
        private ArtifactKind type;
        private string name;
        private string arPath;
        private string description;
        private string runs;
        private string iconSource;
        private bool? status;
        private bool isChecked;

        public ArtifactKind Type
        {
            get => type;
            set
            {
                if (type == value)
                {
                    return;
                }

                type = value;
            }
        }

        public string Name
        {
            get => name;
            set
            {
                // Ordinal comparison is case-sensitive, so "App" and "app" differ and the new
                // value is stored. Two nulls compare equal and are skipped.
                if (string.Equals(name, value, StringComparison.Ordinal))
                {
                    return;
                }

                name = value;
            }
        }

        public string ARPath
        {
            get => arPath;
            set
            {
                if (string.Equals(arPath, value, StringComparison.Ordinal))
                {
                    return;
                }

                arPath = value;
            }
        }

        public string Description
        {
            get => description;
            set
            {
                if (string.Equals(description, value, StringComparison.Ordinal))
                {
                    return;
                }

                description = value;
            }
        }

        public string Runs
        {
            get => runs;
            set
            {
                if (string.Equals(runs, value, StringComparison.Ordinal))
                {
                    return;
                }

                runs = value;
            }
        }

        public string IconSource
        {
            get => iconSource;
            set
            {
                if (string.Equals(iconSource, value, StringComparison.Ordinal))
                {
                    return;
                }

                iconSource = value;
            }
        }

        public bool? Status
        {
            get => status;
            set
            {
                // Nullable equality treats null and false as different, so moving from null to
                // false is stored, while null to null is skipped.
                if (status == value)
                {
                    return;
                }

                status = value;
            }
        }
    }
}
