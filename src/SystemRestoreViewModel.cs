/*
 * Holds everything a WPF view binds to for Windows restore points, local and cloud settings
 * profiles, and side-by-side comparison of profile snapshots. Actions are read-only RelayCommand
 * properties. State is held in plain properties and collections. The comparison flags and texts
 * have private setters, so only this class changes them. The comparison collections have no
 * setter, so the view keeps the same instances for the object's whole life.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using App.Views;
using Material.Icons;

internal sealed class SystemRestoreViewModel : ObservableModel
{
    /// <summary>
    /// Kept in a field so that the exact delegate that was attached can later be removed from its
    /// event.
    /// </summary>
    private EventHandler restorePointsHandler;
    private Task loadTask;
    /// <summary>
    /// Cancelling it signals every holder of its token. In .NET Framework 4.8 a cancelled source
    /// can't be reset, so each new run needs a new source.
    /// </summary>
    private CancellationTokenSource comparisonCancellation;
    private GridState gridState;
    private IReadOnlyDictionary<string, MaterialIconKind> categoryIcons;
    private IReadOnlyDictionary<string, string> baselineValues;
    /// <summary>
    /// Readonly fixes only the reference: entries can still be added and removed, and lookups use
    /// the key type's equality.
    /// </summary>
    private readonly Dictionary<CategoryNode, CategoryItemView> categoryViews;
    private List<ProfileSnapshot2> comparisonSnapshots;
    private EventHandler comparisonHandler;

    /// <summary>
    /// The public setter swaps the whole collection, and a bound view only follows the swap if a
    /// change notification is raised for this property.
    /// </summary>
    private ObservableCollection<RestorePointItem> windowsRestorePoints;
    private bool isSystemRestoreReady;
    private bool isWindowsRestoreLoading;
    private string statusText;
    private bool isComparisonLoading;
    private bool isComparisonResultVisible;
    private bool isComparisonModeActive;
    private string comparisonLoadingText;
    private double comparisonLoadingProgress;
    private bool showOnlyDifferences;
    private int comparisonAddedCount;
    private int comparisonRemovedCount;
    private int comparisonChangedCount;
    private List<CategoryNode> comparisonNodes = new List<CategoryNode>();

    /// <summary>
    /// The most columns a comparison shows.
    /// </summary>
    internal const int MaxComparison = 4;

    private static readonly Dictionary<uint, string> RestorePointTypes = new Dictionary<uint, string>
    {
        [0] = "Application installed",
        [1] = "Application removed",
        [10] = "Device driver installed",
        [12] = "Settings changed",
        [13] = "Operation cancelled"
    };

    public SystemRestoreViewModel()
    {
        WindowsRestorePoints = new ObservableCollection<RestorePointItem>();
        LocalProfiles = new ObservableCollection<CloudFileItem>();
        Profiles = LocalProfiles;
        ComparisonPoints = new ObservableCollection<ProfileListItem>();
        HistoryElements = new ObservableCollection<CategoryItemView>();
        ComparisonHeaders = new ObservableCollection<ProfileSnapshot2>();
        categoryViews = new Dictionary<CategoryNode, CategoryItemView>();
        categoryIcons = new Dictionary<string, MaterialIconKind>
        {
            [nameof(ScanCategory.Windows)] = MaterialIconKind.MicrosoftWindows,
            [nameof(ScanCategory.Hardware)] = MaterialIconKind.Memory,
            [nameof(ScanCategory.Memory)] = MaterialIconKind.Memory,
            [nameof(ScanCategory.PageFile)] = MaterialIconKind.Harddisk,
            [nameof(ScanCategory.RunningServices)] = MaterialIconKind.ApplicationCog,
            [nameof(ScanCategory.Autoruns)] = MaterialIconKind.Application,
            [nameof(ScanCategory.InstalledPrograms)] = MaterialIconKind.Application,
            [nameof(ScanCategory.RunningProcesses)] = MaterialIconKind.Tools
        };
        service = new DownloadService(path => AddProfile(path));
        RefreshWindowsRestorePoints = new RelayCommand(async () => await LoadRestorePointsAsync());
        CreateWindowsRestorePoint = new RelayCommand(async () => await RestoreWorkAsync(() => SystemUtils.CreateRestorePoint("Program " + DateTime.Now.ToString("g")), "Restore point created"));
        EnableWindowsSystemRestore = new RelayCommand(async () => await RestoreWorkAsync(() => SystemUtils.EnableSystemRestore(Environment.GetEnvironmentVariable("SystemDrive") + "\\"), "System Restore is on"));
        TakeSnapshotCmd = new RelayCommand(async () => await TakeSnapshotAsync());
        ImportFileCmd = new RelayCommand(async path => await ImportFileAsync(path as string ?? PickFile()));
        Update = new RelayCommand(async () => await ProfileWorkAsync(async () =>
        {
            CloudProfiles = new ObservableCollection<CloudProfileItem>((await service.ListAsync()).Select(CloudRow));
            OnPropertyChanged(nameof(CloudCount));
            return CloudCount;
        }));
        ImportFromKey = new RelayCommand(async key => await ProfileWorkAsync(async () =>
        {
            await service.DownloadAsync((string)key, "Imported " + key);
            return "Profile imported";
        }));
        EnterComparisonCommand = new RelayCommand(_ =>
        {
            ComparisonPoints.Clear();
            ComparisonPoints.Add(new ProfileListItem(this, new CloudFileItem { Name = "Current system" }, true));
            foreach (CloudFileItem profile in LocalProfiles)
            {
                ComparisonPoints.Add(new ProfileListItem(this, profile, false));
            }
            IsComparisonModeActive = true;
            OnComparisonSelectionChanged();
        }, _ => CanEnterComparison);
        ExitComparisonCommand = new RelayCommand(() =>
        {
            comparisonCancellation?.Cancel();
            IsComparisonResultVisible = IsComparisonLoading = IsComparisonModeActive = false;
            ComparisonPoints.Clear();
            HistoryElements.Clear();
            RaiseComparisonState();
        });
        StartComparisonCommand = new RelayCommand(async _ => await StartComparisonAsync(), _ => CanStartComparison);
        SelectComparisonBaselineCommand = new RelayCommand(header =>
        {
            if (header is ProfileSnapshot2 baseline)
            {
                ShowComparison(comparisonSnapshots.OrderBy(snapshot => snapshot != baseline).ToList());
            }
        });
        BackFromComparisonCommand = new RelayCommand(() =>
        {
            comparisonCancellation?.Cancel();
            IsComparisonResultVisible = IsComparisonLoading = false;
            RaiseComparisonState();
        });
        loadTask = LoadAsync();
    }

    private readonly DownloadService service;

    public ObservableCollection<RestorePointItem> WindowsRestorePoints
    {
        get => windowsRestorePoints;
        set => SetProperty(ref windowsRestorePoints, value);
    }
    public bool IsSystemRestoreReady
    {
        get => isSystemRestoreReady;
        set => SetProperty(ref isSystemRestoreReady, value);
    }
    public bool IsWindowsRestoreLoading
    {
        get => isWindowsRestoreLoading;
        set => SetProperty(ref isWindowsRestoreLoading, value);
    }
    public RelayCommand RefreshWindowsRestorePoints
    {
        get;
    }
    public RelayCommand CreateWindowsRestorePoint
    {
        get;
    }
    public RelayCommand EnableWindowsSystemRestore
    {
        get;
    }
    public string LocalCount => LocalProfiles.Count + " saved";
    public string CloudCount => (CloudProfiles?.Count ?? 0) + " on the server";
    public CloudFileItem ChoosenForImport
    {
        get;
        set;
    }
    public ObservableCollection<CloudFileItem> LocalProfiles
    {
        get;
        set;
    }
    /// <summary>
    /// Listed by Update; none before.
    /// </summary>
    public ObservableCollection<CloudProfileItem> CloudProfiles
    {
        get => cloudProfiles;
        set => SetProperty(ref cloudProfiles, value);
    }
    private ObservableCollection<CloudProfileItem> cloudProfiles;
    public ObservableCollection<CloudFileItem> Profiles
    {
        get;
        set;
    }
    public RelayCommand TakeSnapshotCmd
    {
        get;
    }
    public RelayCommand ImportFileCmd
    {
        get;
    }
    public RelayCommand Update
    {
        get;
    }
    public RelayCommand ImportFromKey
    {
        get;
    }
    public string StatusText
    {
        get => statusText;
        set => SetProperty(ref statusText, value);
    }
    public SolidColorBrush StatusColor
    {
        get;
        set;
    }
    /// <summary>
    /// WPF reads opacity from 0, fully transparent, to 1, fully opaque.
    /// </summary>
    public double StatusOpacity
    {
        get;
        set;
    }
    /// <summary>
    /// With no setter the bound instance is fixed, so it must be refilled through Clear and Add,
    /// which raise the change events the view follows.
    /// </summary>
    public ObservableCollection<ProfileListItem> ComparisonPoints
    {
        get;
    }
    public ObservableCollection<CategoryItemView> HistoryElements
    {
        get;
    }
    public ObservableCollection<ProfileSnapshot2> ComparisonHeaders
    {
        get;
    }
    public bool IsComparisonLoading
    {
        get => isComparisonLoading;
        private set => SetProperty(ref isComparisonLoading, value);
    }
    public bool IsComparisonResultVisible
    {
        get => isComparisonResultVisible;
        private set => SetProperty(ref isComparisonResultVisible, value);
    }
    public bool IsComparisonModeActive
    {
        get => isComparisonModeActive;
        private set => SetProperty(ref isComparisonModeActive, value);
    }
    /// <summary>
    /// A saved profile to set beside the current system.
    /// </summary>
    public bool CanEnterComparison => LocalProfiles.Count > 0;
    /// <summary>
    /// These Visibility values can only be read from outside. Collapsed frees the layout space,
    /// while Hidden keeps it.
    /// </summary>
    public Visibility NormalHistoryVisibility => Show(!IsComparisonModeActive);
    public Visibility ComparisonModeVisibility => Show(IsComparisonModeActive);
    public Visibility ComparisonSelectionToolbarVisibility => Show(IsComparisonModeActive && !IsComparisonResultVisible);
    public Visibility ComparisonSelectionVisibility => Show(IsComparisonModeActive && !IsComparisonResultVisible && !IsComparisonLoading);
    public Visibility ComparisonLoadingVisibility => Show(IsComparisonLoading);
    public Visibility ComparisonResultVisibility => Show(IsComparisonResultVisible);
    public string ComparisonLoadingText
    {
        get => comparisonLoadingText;
        private set => SetProperty(ref comparisonLoadingText, value);
    }
    public double ComparisonLoadingProgress
    {
        get => comparisonLoadingProgress;
        private set => SetProperty(ref comparisonLoadingProgress, value);
    }
    public bool ShowOnlyDifferences
    {
        get => showOnlyDifferences;
        set
        {
            if (SetProperty(ref showOnlyDifferences, value))
            {
                FillHistory();
            }
        }
    }
    public bool CanStartComparison => SelectedComparisonCount >= 2;
    public int SelectedComparisonCount => ComparisonPoints.Count(point => point.IsSelected);
    public string ComparisonSelectionCount => SelectedComparisonCount + " of " + MaxComparison + " chosen";
    public int ComparisonAddedCount
    {
        get => comparisonAddedCount;
        private set => SetProperty(ref comparisonAddedCount, value);
    }
    public int ComparisonRemovedCount
    {
        get => comparisonRemovedCount;
        private set => SetProperty(ref comparisonRemovedCount, value);
    }
    public int ComparisonChangedCount
    {
        get => comparisonChangedCount;
        private set => SetProperty(ref comparisonChangedCount, value);
    }
    public RelayCommand EnterComparisonCommand
    {
        get;
    }
    public RelayCommand ExitComparisonCommand
    {
        get;
    }
    public RelayCommand StartComparisonCommand
    {
        get;
    }
    public RelayCommand SelectComparisonBaselineCommand
    {
        get;
    }
    public RelayCommand BackFromComparisonCommand
    {
        get;
    }

    private static Visibility Show(bool visible) => visible ? Visibility.Visible : Visibility.Collapsed;

    private async Task LoadAsync()
    {
        foreach (string path in CloudState.Files())
        {
            AddProfile(path);
        }
        await LoadRestorePointsAsync();
    }

    /// <summary>
    /// Lists the restore points, newest first, and whether System Restore is on.
    /// </summary>
    private async Task LoadRestorePointsAsync()
    {
        IsWindowsRestoreLoading = true;
        try
        {
            List<(uint SequenceNumber, string Description, DateTime Created, uint Type)> points = await Task.Run(SystemUtils.ListRestorePoints);
            IsSystemRestoreReady = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion\SystemRestore", "RPSessionInterval", 0) is int interval && interval != 0;
            WindowsRestorePoints.Clear();
            foreach (var point in points.OrderByDescending(point => point.Created))
            {
                WindowsRestorePoints.Add(new RestorePointItem(this, point.SequenceNumber, point.Description, point.Created.ToString("g"), RestorePointTypes.TryGetValue(point.Type, out string type) ? type : point.Type.ToString()));
            }
        }
        catch (Exception ex)
        {
            IsSystemRestoreReady = false;
            StatusText = ex.Message;
        }
        finally
        {
            IsWindowsRestoreLoading = false;
        }
    }

    private async Task RestoreWorkAsync(Action work, string done)
    {
        IsWindowsRestoreLoading = true;
        try
        {
            await Task.Run(work);
            StatusText = done;
        }
        catch (Exception ex)
        {
            StatusText = ex.Message;
        }
        await LoadRestorePointsAsync();
    }

    private async Task ProfileWorkAsync(Func<Task<string>> work)
    {
        try
        {
            StatusText = await work();
        }
        catch (Exception ex)
        {
            StatusText = ex.Message;
        }
    }

    /// <summary>
    /// Lists the saved profile of the file; a file that holds no profile is left out.
    /// </summary>
    private void AddProfile(string path)
    {
        try
        {
            LocalProfiles.Add(new CloudFileItem { Name = Path.GetFileNameWithoutExtension(path), cloudState = CloudState.Load(path) });
            OnPropertyChanged(nameof(LocalCount));
            OnPropertyChanged(nameof(CanEnterComparison));
        }
        catch (Exception ex) when (ex is IOException || ex is InvalidDataException || ex is Newtonsoft.Json.JsonException)
        {
            LogHelpers.LogError(ex);
        }
    }

    internal Task TakeSnapshotAsync() => ProfileWorkAsync(async () =>
    {
        CloudState state = await Task.Run(CloudState.Capture);
        AddProfile(state.SaveNew("Snapshot " + DateTime.Now.ToString("yyyy-MM-dd HH-mm")));
        return "Snapshot taken";
    });

    internal Task ImportFileAsync(string path) => path == null ? Task.CompletedTask : ProfileWorkAsync(() =>
    {
        AddProfile(CloudState.Load(path).SaveNew(Path.GetFileNameWithoutExtension(path)));
        return Task.FromResult("Profile imported");
    });

    internal static string PickFile()
    {
        Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog { Filter = "Settings profile (*.json)|*.json" };
        return dialog.ShowDialog() == true ? dialog.FileName : null;
    }

    private CloudProfileItem CloudRow(RecordEntry record)
    {
        DownloadState state = new DownloadState { Key = record.Key, Name = record.Name, CreationDate = record.CreationDate, Id = record.Id };
        CloudProfileItem row = new CloudProfileItem(new SourceItem { Name = record.Name, DateCreated = record.CreationDate }, state);
        state.DeleteCommand = new RelayCommand(async () => await row.RunAsync(async () =>
        {
            await service.DeleteAsync(record.Key);
            CloudProfiles.Remove(row);
            OnPropertyChanged(nameof(CloudCount));
            return "Deleted";
        }));
        state.DownloadCommand = new RelayCommand(async () => await row.RunAsync(async () =>
        {
            await service.DownloadAsync(record.Key, record.Name);
            return "Downloaded";
        }));
        return row;
    }

    internal void OnComparisonSelectionChanged()
    {
        foreach (ProfileListItem point in ComparisonPoints)
        {
            point.RaiseSelection();
        }
        OnPropertyChanged(nameof(SelectedComparisonCount));
        OnPropertyChanged(nameof(ComparisonSelectionCount));
        OnPropertyChanged(nameof(CanStartComparison));
        RaiseComparisonState();
    }

    private void RaiseComparisonState()
    {
        foreach (string name in new[] { nameof(NormalHistoryVisibility), nameof(ComparisonModeVisibility), nameof(ComparisonSelectionToolbarVisibility), nameof(ComparisonSelectionVisibility), nameof(ComparisonLoadingVisibility), nameof(ComparisonResultVisibility) })
        {
            OnPropertyChanged(name);
        }
    }

    /// <summary>
    /// Reads the chosen snapshots (the current system is captured now) and sets them side by side,
    /// the first as the baseline.
    /// </summary>
    internal async Task StartComparisonAsync()
    {
        comparisonCancellation?.Cancel();
        comparisonCancellation = new CancellationTokenSource();
        CancellationToken token = comparisonCancellation.Token;
        List<ProfileListItem> chosen = ComparisonPoints.Where(point => point.IsSelected).ToList();
        IsComparisonLoading = true;
        RaiseComparisonState();
        List<ProfileSnapshot2> snapshots = new List<ProfileSnapshot2>();
        foreach (ProfileListItem point in chosen)
        {
            ComparisonLoadingText = "Reading " + point.Name + "…";
            ComparisonLoadingProgress = (double)snapshots.Count / chosen.Count;
            snapshots.Add(new ProfileSnapshot2 { Name = point.Name, DateCreated = point.DateCreated, State = point.IsCurrent ? await Task.Run(CloudState.Capture) : point.Profile.cloudState });
        }
        if (token.IsCancellationRequested)
        {
            return;
        }
        IsComparisonLoading = false;
        ShowComparison(snapshots);
    }

    /// <summary>
    /// One header a section and one row a setting that any snapshot holds, a cell a snapshot; a
    /// row absent from the baseline counts as added, one that another snapshot lacks as removed,
    /// and one whose values differ as changed.
    /// </summary>
    private void ShowComparison(List<ProfileSnapshot2> snapshots)
    {
        comparisonSnapshots = snapshots;
        ComparisonHeaders.Clear();
        foreach (ProfileSnapshot2 snapshot in snapshots)
        {
            snapshot.IsBaseline = snapshot == snapshots[0];
            ComparisonHeaders.Add(snapshot);
        }
        List<Dictionary<string, string>> values = snapshots.Select(snapshot => snapshot.State.Sections
            .SelectMany(section => (section.Entries ?? new List<ProbeEntry>()).Select(entry => (Key: section.Kind + "/" + entry.FieldId, entry.Value)))
            .GroupBy(cell => cell.Key).ToDictionary(group => group.Key, group => group.First().Value)).ToList();
        baselineValues = values[0];
        comparisonNodes = new List<CategoryNode>();
        int added = 0, removed = 0, changed = 0;
        foreach (IGrouping<ScanCategory, ProbeEntry> section in snapshots.SelectMany(snapshot => snapshot.State.Sections)
            .SelectMany(section => (section.Entries ?? new List<ProbeEntry>()).Select(entry => (section.Kind, entry)))
            .GroupBy(cell => cell.Kind, cell => cell.entry).OrderBy(section => section.Key))
        {
            CategoryNode header = new CategoryNode { SectionKey = section.Key.ToString(), Name = section.Key.ToString(), IconKey = section.Key.ToString(), IsHeader = true, IsExpanded = true };
            comparisonNodes.Add(header);
            foreach (IGrouping<string, ProbeEntry> row in section.GroupBy(entry => entry.FieldId).OrderBy(row => row.Key, StringComparer.OrdinalIgnoreCase))
            {
                string[] cells = values.Select(cell => cell.TryGetValue(section.Key + "/" + row.Key, out string value) ? value : null).ToArray();
                CategoryNode node = new CategoryNode { SectionKey = header.SectionKey, Name = row.First().Name, IconKey = header.IconKey, HasDifference = cells.Distinct().Count() > 1 };
                foreach (string cell in cells)
                {
                    node.Values.Add(new SettingValueCell { DisplayValue = cell ?? "—", ToolTip = cell == null ? "Not in this snapshot" : cell });
                }
                if (node.HasDifference)
                {
                    if (!baselineValues.ContainsKey(section.Key + "/" + row.Key))
                    {
                        added++;
                    }
                    else if (cells.Contains(null))
                    {
                        removed++;
                    }
                    else
                    {
                        changed++;
                    }
                }
                header.Count++;
                header.HasDifference |= node.HasDifference;
                comparisonNodes.Add(node);
            }
        }
        ComparisonAddedCount = added;
        ComparisonRemovedCount = removed;
        ComparisonChangedCount = changed;
        IsComparisonResultVisible = true;
        RaiseComparisonState();
        FillHistory();
    }

    /// <summary>
    /// The comparison's rows under the headers that are open, only those that differ where asked.
    /// </summary>
    private void FillHistory()
    {
        HistoryElements.Clear();
        categoryViews.Clear();
        bool open = true;
        foreach (CategoryNode node in comparisonNodes)
        {
            if (node.IsHeader)
            {
                open = node.IsExpanded;
            }
            else if (!open || (ShowOnlyDifferences && !node.HasDifference))
            {
                continue;
            }
            categoryViews[node] = new CategoryItemView(node, ToggleHeader, categoryIcons);
            HistoryElements.Add(categoryViews[node]);
        }
    }

    private void ToggleHeader(CategoryNode header)
    {
        header.IsExpanded = !header.IsExpanded;
        FillHistory();
    }
}
