/*
 * Builds one ProcessViewModel editor per stored rule, keeps a list of running processes and one of
 * found games, and turns a picked row or typed path into a new rule. The editors in Processes are
 * kept in the same order as processModel.Rules, and Delete relies on that to remove both by one
 * index. Every change locks processModel.Rules and then calls MarkModified. The IsAdded flags on
 * rows in both lists are kept in step with the rules. The row lists are refilled by async methods
 * whose file and process work runs on a worker thread, and each method has a flag that stops a
 * second run of the same kind.
 */
using App.Views;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json;

/// <summary>
/// The list of process rules (kept by ProcessModel in the program's folder) with the panel that adds
/// a rule from a running process, a found game or a path; it starts the process watcher.
/// </summary>

internal sealed class ProcessMonitorViewModel : NotifyingModel
{
    private readonly ObservableSettings settings;
    private readonly ProcessModel processModel;
    private readonly ProcessScanner processScanner;
    private System.Collections.Generic.List<ProcessMonitorViewModel.ProcessProfile> profiles;
    private readonly IDataContext dataContext;
    private readonly IRegistryOpener registryOpener;
    private ProcessViewModel selectedProcess;
    private bool isAddProcessVisible;
    private bool isVisible;
    /// <summary>
    /// Starts on running processes, the same list that opening the panel refreshes.
    /// </summary>
    private GameSource addMode = GameSource.RunningProcesses;
    private string manualExeNameOrPath;
    /// <summary>
    /// While one of these flags is set, a refresh of the same kind returns at once instead of
    /// queuing.
    /// </summary>
    private bool isRefreshingRunning;
    private bool isRefreshingGames;
    private readonly System.Collections.ObjectModel.ObservableCollection<ProcessViewModel> processes;
    private readonly System.Collections.ObjectModel.ObservableCollection<ProcessEntry> runningProcesses;
    private readonly System.Collections.ObjectModel.ObservableCollection<ProcessEntry> foundGames;
    private readonly DelegateCommand showAddProcessCommand;
    private readonly DelegateCommand closeAddProcessCommand;
    private readonly DelegateCommand refreshRunningCommand;
    private readonly DelegateCommand deleteProcessCommand;
    private readonly DelegateCommand setAddModeCommand;
    private readonly DelegateCommand addManualCommand;
    private readonly DelegateCommand chooseManually;
    private readonly DelegateCommand refreshGamesCommand;
    private readonly DelegateCommand refreshAllCommand;
    /// <summary>
    /// These three lists are built once and shared by every editor that CreateEditor makes.
    /// </summary>
    private readonly IReadOnlyList<PriorityOption> cpuOptions;
    private readonly IReadOnlyList<PriorityOption> ioOptions;
    private readonly IReadOnlyList<PriorityOption> pageOptions;

    /// <summary>
    /// Loads the rules kept in the folder (the program's folder when none is given).
    /// </summary>
    public ProcessMonitorViewModel(string folder = null)
    {
        processModel = new ProcessModel(folder ?? ProcessModel.DefaultFolder);
        PriorityOptionsViewModel tables = new PriorityOptionsViewModel();
        cpuOptions = tables.CpuPriorityOptions.Select(option => new PriorityOption(option)).ToList();
        ioOptions = tables.IoPriorityOptions.Select(option => new PriorityOption(option)).ToList();
        pageOptions = tables.PagePriorityOptions.Select(option => new PriorityOption(option)).ToList();
        // Editors are created in Rules order, which keeps the two collections parallel by index.
        processes = new System.Collections.ObjectModel.ObservableCollection<ProcessViewModel>(processModel.Rules.Select(CreateEditor));
        runningProcesses = new System.Collections.ObjectModel.ObservableCollection<ProcessEntry>();
        foundGames = new System.Collections.ObjectModel.ObservableCollection<ProcessEntry>();
        showAddProcessCommand = new DelegateCommand(_ => IsAddProcessVisible = true);
        closeAddProcessCommand = new DelegateCommand(_ => IsAddProcessVisible = false);
        // The task is discarded, so the command returns before the refresh ends.
        refreshRunningCommand = new DelegateCommand(parameter => _ = PopulateRunningAsync());
        // Deletes the editor passed as the parameter, or the selected editor when the parameter is
        // not one.
        deleteProcessCommand = new DelegateCommand(parameter => Delete(parameter as ProcessViewModel ?? SelectedProcess));
        // The parameter must be non-null and its text must name a GameSource member, for example
        // "FoundGames"; otherwise this throws.
        setAddModeCommand = new DelegateCommand(parameter => AddMode = (GameSource)Enum.Parse(typeof(GameSource), parameter.ToString()));
        addManualCommand = new DelegateCommand(_ => AddManual(ManualExeNameOrPath));
        chooseManually = new DelegateCommand(_ => ChooseFile());
        refreshGamesCommand = new DelegateCommand(parameter => _ = PopulateGamesAsync());
        // Starts both refreshes side by side without waiting for either.
        refreshAllCommand = new DelegateCommand(_ =>
        {
            _ = PopulateRunningAsync();
            _ = PopulateGamesAsync();
        });
        // Preselects the first rule, or null when there are none.
        selectedProcess = processes.FirstOrDefault();
        // The watcher is given the same model instance whose Rules list the methods below lock and
        // edit.
        ProcessWatcher.GetDefault().Start(processModel);
    }

    public System.Collections.ObjectModel.ObservableCollection<ProcessViewModel> Processes => processes;
    public System.Collections.ObjectModel.ObservableCollection<ProcessEntry> RunningProcesses => runningProcesses;
    public System.Collections.ObjectModel.ObservableCollection<ProcessEntry> FoundGames => foundGames;

    public ProcessViewModel? SelectedProcess
    {
        get => selectedProcess;
        set
        {
            if (ReferenceEquals(selectedProcess, value))
                return;

            selectedProcess = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// This value is computed, not stored, so AddRule and Delete raise its change notice
    /// themselves.
    /// </summary>
    public bool HasProcesses => Processes.Count > 0;

    public bool IsAddProcessVisible
    {
        get => isAddProcessVisible;
        set
        {
            if (isAddProcessVisible == value)
                return;

            isAddProcessVisible = value;
            OnPropertyChanged();

            // The running list is reloaded every time the panel opens, not only the first time.
            if (value)
                RefreshRunningCommand.Execute(null);
        }
    }

    public bool IsVisible
    {
        get => isVisible;
        set
        {
            if (isVisible == value)
                return;

            isVisible = value;
            OnPropertyChanged();
        }
    }

    public GameSource AddMode
    {
        get => addMode;
        set
        {
            if (addMode == value)
                return;

            addMode = value;
            OnPropertyChanged();
            // Example: with the panel closed, choosing RunningProcesses opens it and starts a
            // running refresh. That refresh sets its flag before its first await, so the call from
            // ApplyAddMode returns at once.
            IsAddProcessVisible = true;
            ApplyAddMode();
        }
    }

    public string ManualExeNameOrPath
    {
        get => manualExeNameOrPath;
        set
        {
            if (manualExeNameOrPath == value)
                return;

            manualExeNameOrPath = value;
            OnPropertyChanged();
        }
    }

    public DelegateCommand ShowAddProcessCommand => showAddProcessCommand;
    public DelegateCommand CloseAddProcessCommand => closeAddProcessCommand;
    public DelegateCommand RefreshRunningCommand => refreshRunningCommand;
    public DelegateCommand DeleteProcessCommand => deleteProcessCommand;
    public DelegateCommand SetAddModeCommand => setAddModeCommand;
    public DelegateCommand AddManualCommand => addManualCommand;
    public DelegateCommand ChooseManually => chooseManually;
    public DelegateCommand RefreshGamesCommand => refreshGamesCommand;
    public DelegateCommand RefreshAllCommand => refreshAllCommand;

    private sealed record ProcessProfile(string Profile, string Exe);

    private ProcessViewModel CreateEditor(ProcessTarget rule) => new ProcessViewModel(rule, processModel, cpuOptions, ioOptions, pageOptions, null, null);

    /// <summary>
    /// The comparison ignores case, so "Game.EXE" and "game.exe" count as one rule.
    /// </summary>
    private bool HasRule(string exeName) => processes.Any(process => string.Equals(process.ExeName, exeName, StringComparison.OrdinalIgnoreCase));

    /// <summary>
    /// Makes a rule from a picked program, enabled, unless one is there for its executable; either way
    /// the program's rule is selected.
    /// </summary>
    private void AddRule(ProcessEntry entry, string gameName)
    {
        // If a rule already exists for this executable, no second rule is added; only the flags
        // and the selection below change.
        if (!HasRule(entry.ExeName))
        {
            ProcessTarget rule = new ProcessTarget { ExeName = entry.ExeName, Path = entry.ProcessPath, Name = entry.Name, Kind = entry.ProcessType, Description = entry.FoundIn, GameName = gameName, Enabled = true };
            lock (processModel.Rules)
            {
                processModel.Rules.Add(rule);
            }
            processModel.MarkModified();
            processes.Add(CreateEditor(rule));
            OnPropertyChanged(nameof(HasProcesses));
        }
        // A program can appear in both lists, for example a game that is also running, so matching
        // rows in both lists are flagged.
        foreach (ProcessEntry row in runningProcesses.Concat(foundGames).Where(row => string.Equals(row.ExeName, entry.ExeName, StringComparison.OrdinalIgnoreCase)))
            row.IsAdded = true;
        // First cannot fail here, because a rule for this executable either existed already or was
        // just added.
        SelectedProcess = processes.First(process => string.Equals(process.ExeName, entry.ExeName, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// A name ("game" or "game.exe") or a full path; a name without extension is taken as an .exe.
    /// </summary>
    private void AddManual(string exeNameOrPath)
    {
        if (string.IsNullOrWhiteSpace(exeNameOrPath))
            return;

        // Example: a pasted " "C:\Games\Foo\foo.exe" " becomes C:\Games\Foo\foo.exe, giving
        // exeName foo.exe and a kept path because it is rooted. Typing "game" gives game.exe and a
        // null path. Any extension is kept as typed, so "tool.bat" stays tool.bat.
        string text = exeNameOrPath.Trim().Trim('"');
        string exeName = Path.HasExtension(text) ? Path.GetFileName(text) : Path.GetFileName(text) + ".exe";
        string path = Path.IsPathRooted(text) ? text : null;
        // The display name is the file name without its extension, and the kind is Standard when
        // there is no path.
        AddRule(new ProcessEntry(path, exeName, Path.GetFileNameWithoutExtension(exeName), "Manual", KindOf(path), null), null);
        // The input box is cleared even when the rule already existed.
        ManualExeNameOrPath = string.Empty;
    }

    private void ChooseFile()
    {
        Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog { Filter = "Programs (*.exe)|*.exe|All files (*.*)|*.*" };
        // ShowDialog returns a nullable bool, and it is true only when the user confirms a file.
        if (dialog.ShowDialog() == true)
            AddManual(dialog.FileName);
    }

    private void Delete(ProcessViewModel process)
    {
        // The editor is found by reference, and an editor that is not in the list returns -1.
        int index = processes.IndexOf(process);
        if (index < 0)
            return;

        processes.RemoveAt(index);
        lock (processModel.Rules)
        {
            // The same index removes the matching rule, because the two collections are kept
            // parallel.
            processModel.Rules.RemoveAt(index);
        }
        processModel.MarkModified();
        foreach (ProcessEntry row in runningProcesses.Concat(foundGames).Where(row => string.Equals(row.ExeName, process.ExeName, StringComparison.OrdinalIgnoreCase)))
            row.IsAdded = false;
        if (ReferenceEquals(SelectedProcess, process))
            SelectedProcess = processes.FirstOrDefault();
        OnPropertyChanged(nameof(HasProcesses));
    }

    private void ApplyAddMode()
    {
        // Found games are scanned only while their list is empty, but running processes are
        // reloaded on every switch to that mode.
        if (AddMode == GameSource.FoundGames && foundGames.Count == 0)
            _ = PopulateGamesAsync();
        else if (AddMode == GameSource.RunningProcesses)
            _ = PopulateRunningAsync();
    }

    /// <summary>
    /// A program under the Windows folder is the system's, one under WindowsApps a registered (UWP) app.
    /// </summary>
    private static ProcessKind KindOf(string path)
    {
        string windows = Environment.GetFolderPath(Environment.SpecialFolder.Windows);
        // An empty Windows folder path is skipped, because every path starts with the empty
        // string. Example: C:\Windows\System32\notepad.exe is classed as System.
        if (path != null && windows.Length > 0 && path.StartsWith(windows, StringComparison.OrdinalIgnoreCase))
            return ProcessKind.System;
        return path != null && path.Contains(@"\WindowsApps\", StringComparison.OrdinalIgnoreCase) ? ProcessKind.Registered : ProcessKind.Standard;
    }

    /// <summary>
    /// One row per running program, by name; the path stays empty where the process refuses access.
    /// </summary>
    private async Task PopulateRunningAsync()
    {
        if (isRefreshingRunning)
            return;

        isRefreshingRunning = true;
        try
        {
            // Processes are grouped by name ignoring case. Ordering on Path == null puts entries
            // with a readable path first, since false sorts before true. Example: of two "chrome"
            // processes, one denied and one readable, the readable one's path is kept.
            List<(string Path, string Name)> found = await Task.Run(() => Process.GetProcesses()
                .Select(process => (Path: ModulePath(process), Name: process.ProcessName))
                .GroupBy(process => process.Name, StringComparer.OrdinalIgnoreCase)
                .Select(group => group.OrderBy(process => process.Path == null).First())
                .OrderBy(process => process.Name, StringComparer.OrdinalIgnoreCase)
                .ToList());
            // The collection is refilled after the await, once the scan has finished.
            runningProcesses.Clear();
            foreach ((string path, string name) in found)
            {
                // When the path was refused, the executable name is guessed as the process name
                // plus ".exe".
                string exeName = path != null ? Path.GetFileName(path) : name + ".exe";
                // Each row's callback adds a rule with no game name, and the row starts flagged if
                // a rule already exists.
                runningProcesses.Add(new ProcessEntry(path, exeName, name, "Running", KindOf(path), entry => AddRule(entry, null)) { IsAdded = HasRule(exeName) });
            }
        }
        finally
        {
            // The flag is cleared even when the scan throws, so later refreshes can still run.
            isRefreshingRunning = false;
        }
    }

    private static string ModulePath(Process process)
    {
        try
        {
            // Reading MainModule can throw for processes that deny access or have exited, and any
            // such exception is returned as a null path.
            return process.MainModule?.FileName;
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// The games of the Steam libraries (libraryfolders.vdf, and each game's appmanifest) and of the
    /// Epic Games launcher (one InstalledGame manifest per game); a game's program is the largest .exe
    /// in its folder.
    /// </summary>
    private async Task PopulateGamesAsync()
    {
        if (isRefreshingGames)
            return;

        isRefreshingGames = true;
        try
        {
            // Games whose folder is missing or holds no .exe are dropped here.
            List<(string Name, string Exe, string FoundIn)> found = await Task.Run(() => FindGameFolders()
                .Select(game => (game.Name, Exe: LargestExe(game.Folder), game.FoundIn))
                .Where(game => game.Exe != null)
                .ToList());
            foundGames.Clear();
            foreach ((string name, string exe, string foundIn) in found)
                foundGames.Add(new ProcessEntry(exe, Path.GetFileName(exe), name, foundIn, ProcessKind.Standard, entry => AddRule(entry, entry.Name)) { IsAdded = HasRule(Path.GetFileName(exe)) });
        }
        finally
        {
            isRefreshingGames = false;
        }
    }

    private static IEnumerable<(string Name, string Folder, string FoundIn)> FindGameFolders()
    {
        // The Steam folder is read from the current user's registry only on Windows. When the
        // value is absent, the Steam part is skipped.
        string steam = OperatingSystem.IsWindows() ? Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\Software\Valve\Steam", "SteamPath", null) as string : null;
        if (steam != null)
        {
            // The library paths listed in libraryfolders.vdf are joined with the Steam folder
            // itself, without repeats by case-insensitive comparison.
            foreach (string library in VdfValues(Path.Combine(steam, "steamapps", "libraryfolders.vdf"), "path").Append(steam).Distinct(StringComparer.OrdinalIgnoreCase))
            {
                string apps = Path.Combine(library, "steamapps");
                foreach (string manifest in Directory.Exists(apps) ? Directory.GetFiles(apps, "appmanifest_*.acf") : Array.Empty<string>())
                    yield return (VdfValues(manifest, "name").FirstOrDefault(), Path.Combine(apps, "common", VdfValues(manifest, "installdir").FirstOrDefault() ?? string.Empty), "Steam");
            }
        }

        string epic = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Epic", "EpicGamesLauncher", "Data", "Manifests");
        foreach (string item in Directory.Exists(epic) ? Directory.GetFiles(epic, "*.item") : Array.Empty<string>())
        {
            // Each .item file is JSON, and only its display name and install folder are used.
            InstalledGame game = JsonConvert.DeserializeObject<InstalledGame>(File.ReadAllText(item));
            yield return (game.DisplayName, game.InstallLocation, "Epic Games");
        }
    }

    /// <summary>
    /// The values of a key in a Valve KeyValues (VDF) file, where each pair is written "key" "value".
    /// </summary>
    private static IEnumerable<string> VdfValues(string file, string key) => !File.Exists(file) ? Enumerable.Empty<string>()
        : Regex.Matches(File.ReadAllText(file), "\"" + key + "\"\\s+\"((?:[^\"\\\\]|\\\\.)*)\"", RegexOptions.IgnoreCase).Select(match => Regex.Unescape(match.Groups[1].Value)).ToList();

    /// <summary>
    /// The search goes through all subfolders and picks the largest file by size in bytes. It
    /// returns null for an empty or missing folder, or a folder with no .exe.
    /// </summary>
    internal static string LargestExe(string folder) => string.IsNullOrEmpty(folder) || !Directory.Exists(folder) ? null
        : new DirectoryInfo(folder).EnumerateFiles("*.exe", new EnumerationOptions { RecurseSubdirectories = true }).OrderByDescending(file => file.Length).FirstOrDefault()?.FullName;
}
