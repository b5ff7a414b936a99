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

internal sealed class RegistryTweak2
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
    /// The firmware writes go through the BIOS writer, which this machine lacks (BiosWriterUnavailable).
    /// </summary>
    public RecommendationsViewModel()
    {
        _deviceManager = new DeviceManager(new BiosWriterUnavailable());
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

    private async Task RunAsync(Func<Task<string>> work)
    {
        if (IsBusy)
        {
            return;
        }
        IsBusy = true;
        try
        {
            StatusText = await work();
        }
        catch (Exception ex)
        {
            StatusText = ex.Message;
        }
        finally
        {
            IsBusy = false;
        }
    }
}

internal sealed class CategoryGroup : ObservableModel
{
    public string Title { get; set; } = null!;
    public ObservableCollection<PathDetailsViewModel> Items { get; }
}

internal sealed class StartupEntry : ObservableModel
{
    private static readonly SemaphoreSlim IconLoadLock;
    /// <summary>
    /// Wrapping each Task in Lazy means a racing GetOrAdd that builds two wrappers for one key
    /// starts only the task of the stored one, provided callers read the returned Lazy's Value; the
    /// resulting bitmap may still be null.
    /// </summary>
    private static readonly ConcurrentDictionary<string, Lazy<Task<BitmapSource?>>> IconCache;
    private TimedSource _timedSource;
    public BitmapSource? icon;
    private string? _iconSource;
    private int _iconVersion;
    private RelayCommand? _changeToTaskCmd;
    private CancellationTokenSource? _statusCancellation;
    public ArtifactKind Type { get; set; }
    public string CategoryHeader { get; set; } = null!;
    public string Name { get; set; } = null!;
    public string? ARPath { get; set; }
    public string? Description { get; set; }
    public string? Runs { get; set; }
    public Visibility SearchVisibility { get; set; }
    public bool StartupApprovedDisabled { get; set; }
    public bool? Status { get; set; }
    /// <summary>
    /// Status and NewStatus are both nullable, so compare them with null in mind: null differs from
    /// false.
    /// </summary>
    public bool? NewStatus { get; set; }
    public bool ToDelete { get; set; }
    public string? StatusText { get; set; }
    public SolidColorBrush StatusForeground { get; set; } = null!;
    public double StatusOpacity { get; set; }
}
