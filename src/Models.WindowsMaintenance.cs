/*
 * View models and records for Windows maintenance: a service start-mode change holding current
 * status and a pending mode, registry tweak descriptors, firmware setting recommendations with
 * reload and apply commands, grouped path items, and startup entries. Startup entries share one
 * static icon cache and semaphore across all instances, so icon loading state outlives any single
 * entry.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using App.Views;

internal sealed class ServiceStartModeChange : SettingsViewModelBase
{
    private PackageEntry _entry;
    private readonly bool _isRequired;
    private ServiceControllerStatus? _status;
    /// <summary>
    /// Nullable, so having no new mode is a distinct state from any ServiceStartMode value.
    /// </summary>
    public ServiceStartMode? NewStartMode { get; set; }

    protected override void OnValueChanged(object value) => NewStartMode = value as ServiceStartMode?;
}

internal sealed partial class RegistryTweak2
{
    [SerializedName("TweakType")]
    internal string TweakType { get; set; } = null!;
    [SerializedName("Path")]
    internal string Path { get; set; } = null!;
    [SerializedName("Key")]
    internal string Key { get; set; } = null!;
    [SerializedName("ValueFormat")]
    internal string ValueFormat { get; set; } = null!;
    [SerializedName("Values")]
    internal List<ValueDescriptor> Values { get; set; } = null!;
}

public sealed class RecommendationsViewModel : ObservableModel
{
    private readonly DeviceManager _deviceManager;
    private bool _isBusy;
    private string _statusText;

    /// <summary>
    /// The firmware writes go through the firmware settings screen's BIOS link.
    /// </summary>
    public RecommendationsViewModel()
    {
        _deviceManager = new DeviceManager(new PackageService(DeviceSettingsViewModel.FirmwareLink));
        Definitions = new ObservableCollection<BiosSetting>();
        ReloadCommand = new RelayCommand(async () => await RunAsync(async () =>
        {
            List<BiosSetting> definitions = await _deviceManager.LoadRecommendationsAsync();
            Definitions.Clear();
            foreach (BiosSetting definition in definitions)
            {
                Definitions.Add(definition);
            }
            return definitions.Count + " recommendations";
        }));
        ApplyRecommendedCommand = new RelayCommand(async () => await RunAsync(() => _deviceManager.ApplyAsync(Definitions.Where(definition => definition.Enabled).ToList())));
        ReloadCommand.Execute(null);
    }

    public ObservableCollection<BiosSetting> Definitions { get; }
    public RelayCommand ReloadCommand { get; }
    public RelayCommand ApplyRecommendedCommand { get; }
    /// <summary>
    /// Private setter: only this view model can change the busy flag.
    /// </summary>
    public bool IsBusy { get => _isBusy; private set => SetProperty(ref _isBusy, value); }

    /// <summary>
    /// What the last reload or apply came to, or why it failed.
    /// </summary>
    public string StatusText { get => _statusText; private set => SetProperty(ref _statusText, value); }

    private Task RunAsync(Func<Task<string>> work) => BusyRunner.RunAsync(() => IsBusy, busy => IsBusy = busy, text => StatusText = text, work);
}

internal sealed class CategoryGroup : ObservableModel
{
    public CategoryGroup(string title, IEnumerable<PathDetailsViewModel> items)
    {
        Title = title;
        Items = new ObservableCollection<PathDetailsViewModel>(items);
    }

    public string Title { get; set; } = null!;
    public ObservableCollection<PathDetailsViewModel> Items { get; }
}

internal sealed class StartupEntry : ObservableModel
{
    private static readonly SemaphoreSlim IconLoadLock = new SemaphoreSlim(1, 1);
    /// <summary>
    /// Wrapping each Task in Lazy means a racing GetOrAdd that builds two wrappers for one key
    /// starts only the task of the stored one, provided callers read the returned Lazy's Value; the
    /// resulting bitmap may still be null.
    /// </summary>
    private static readonly ConcurrentDictionary<string, Lazy<Task<BitmapSource?>>> IconCache = new ConcurrentDictionary<string, Lazy<Task<BitmapSource?>>>(StringComparer.OrdinalIgnoreCase);
    private TimedSource _timedSource;
    public BitmapSource? icon;
    private string? _iconSource;
    private int _iconVersion;
    private RelayCommand? _changeToTaskCmd;
    private CancellationTokenSource? _statusCancellation;
    private ArtifactKind _type;
    private string _name = null!;
    private string? _arPath;
    private string? _description;
    private string? _runs;
    private bool? _status;
    private bool? _newStatus;
    private bool _toDelete;

    public StartupEntry(AutorunsLoader.LogRecord record)
    {
        Type = record.Type;
        Name = record.Name;
        ARPath = record.ARPath;
        Description = record.Description;
        Runs = record.Runs;
        IconSource = record.IconSource;
        Status = record.Status;
        StartupApprovedDisabled = Type != ArtifactKind.Task && Status == false;
        CategoryHeader = Type switch { ArtifactKind.RunKey => "Run keys", ArtifactKind.StartupFolder => "Startup folders", _ => "Scheduled tasks" };
    }

    public ArtifactKind Type
    {
        get => _type;
        set
        {
            if (SetProperty(ref _type, value))
            {
                OnPropertyChanged(nameof(NameClean));
            }
        }
    }

    public string CategoryHeader { get; set; } = null!;

    public string Name
    {
        get => _name;
        set
        {
            if (SetProperty(ref _name, value))
            {
                OnPropertyChanged(nameof(NameClean));
            }
        }
    }

    /// <summary>
    /// The name without the label of where the entry is kept ("HKCU Run :: "): the value, file or
    /// task name.
    /// </summary>
    public string NameClean => _name.Contains(" :: ") ? _name.Substring(_name.IndexOf(" :: ") + 4) : _name;

    public string? ARPath { get => _arPath; set => SetProperty(ref _arPath, value); }
    public string? Description { get => _description; set => SetProperty(ref _description, value); }
    public string? Runs { get => _runs; set => SetProperty(ref _runs, value); }
    public BitmapSource? Icon => icon;

    public string? IconSource
    {
        set
        {
            _iconSource = value;
            _ = SetIconAsync(value);
        }
    }

    public Visibility SearchVisibility { get; set; }
    public bool StartupApprovedDisabled { get; set; }

    public bool? Status
    {
        get => _status;
        set
        {
            if (SetProperty(ref _status, value))
            {
                OnPropertyChanged(nameof(ChangeToTaskVisibility));
            }
        }
    }

    /// <summary>
    /// Status and NewStatus are both nullable, so compare them with null in mind: null differs from
    /// false.
    /// </summary>
    public bool? NewStatus
    {
        get => _newStatus;
        set
        {
            if (SetProperty(ref _newStatus, value))
            {
                OnPropertyChanged(nameof(HasChanges));
                OnPropertyChanged(nameof(ChangeToTaskVisibility));
            }
        }
    }

    public bool ToDelete { get => _toDelete; set => SetProperty(ref _toDelete, value); }
    public bool HasChanges => NewStatus != null;

    /// <summary>
    /// A Run key's entry can move to a scheduled task; a startup folder's file and a task cannot.
    /// </summary>
    internal bool CanChangeToTask => Type == ArtifactKind.RunKey;

    public Visibility ChangeToTaskVisibility => HasChanges && CanChangeToTask ? Visibility.Visible : Visibility.Collapsed;
    public RelayCommand ChangeToTaskCmd => _changeToTaskCmd ??= new RelayCommand(ChangeToTask);
    public string? StatusText { get; set; }
    public SolidColorBrush StatusForeground { get; set; } = null!;
    public double StatusOpacity { get; set; }

    private async Task SetIconAsync(string? path)
    {
        int version = ++_iconVersion;
        if (string.IsNullOrEmpty(path))
        {
            return;
        }
        Lazy<Task<BitmapSource?>> load = IconCache.GetOrAdd(path, key => new Lazy<Task<BitmapSource?>>(() => Task.Run(async () =>
        {
            await IconLoadLock.WaitAsync();
            try
            {
                return global::IconCache.CurrentInstance.GetIcon(key);
            }
            finally
            {
                IconLoadLock.Release();
            }
        })));
        BitmapSource? loaded = await load.Value;
        if (version == _iconVersion)
        {
            icon = loaded;
            OnPropertyChanged(nameof(Icon));
        }
    }

    /// <summary>
    /// Writes the pending change: deletes the entry (its Run value, file or task), or turns it on or
    /// off (its StartupApproved value, or the task's Enabled). A failure is told in StatusText.
    /// </summary>
    internal bool Apply()
    {
        try
        {
            if (ToDelete)
            {
                Delete();
            }
            else if (NewStatus is bool on)
            {
                if (Type == ArtifactKind.Task)
                {
                    ScheduledTaskHost.SetEnabled(ARPath!, on);
                }
                else
                {
                    using Microsoft.Win32.RegistryKey key = AutorunsLoader.OpenApprovedKey(Type, ARPath!, true);
                    key.SetValue(NameClean, AutorunsLoader.ApprovedBytes(on, DateTime.Now), Microsoft.Win32.RegistryValueKind.Binary);
                }
                Status = on;
                StartupApprovedDisabled = Type != ArtifactKind.Task && !on;
                NewStatus = null;
            }
            return true;
        }
        catch (Exception e) when (e is UnauthorizedAccessException or System.Security.SecurityException or System.IO.IOException or System.Runtime.InteropServices.COMException)
        {
            StatusText = e.Message;
            OnPropertyChanged(nameof(StatusText));
            return false;
        }
    }

    private void Delete()
    {
        if (Type == ArtifactKind.Task)
        {
            ScheduledTaskHost.Delete(ARPath!);
        }
        else if (Type == ArtifactKind.StartupFolder)
        {
            System.IO.File.Delete(Runs!);
        }
        else
        {
            string path = ARPath!.Substring(ARPath.IndexOf('\\') + 1);
            using Microsoft.Win32.RegistryKey key = (AutorunsLoader.IsMachineWide(ARPath) ? Microsoft.Win32.Registry.LocalMachine : Microsoft.Win32.Registry.CurrentUser).OpenSubKey(path, true);
            key?.DeleteValue(NameClean, false);
        }
    }

    /// <summary>
    /// Moves a Run key's entry to a scheduled task that runs it at logon (the user's, or every user's
    /// for the machine's key), on or off as chosen, and deletes the Run value; the entry then stands
    /// for the task.
    /// </summary>
    private void ChangeToTask()
    {
        bool enabled = NewStatus ?? Status ?? true;
        try
        {
            (string file, string arguments) = AutorunsLoader.SplitCommand(Runs);
            string taskPath = ScheduledTaskHost.CreateLogonTask(NameClean, file, arguments, enabled, AutorunsLoader.IsMachineWide(ARPath!));
            Delete();
            Type = ArtifactKind.Task;
            Name = "Task :: " + NameClean;
            ARPath = taskPath;
            Status = enabled;
            NewStatus = null;
        }
        catch (Exception e) when (e is UnauthorizedAccessException or System.Security.SecurityException or System.IO.IOException or System.Runtime.InteropServices.COMException)
        {
            StatusText = e.Message;
            OnPropertyChanged(nameof(StatusText));
        }
    }
}
