/*
 * Backs a profile import view: local and downloadable cloud profiles, the one chosen for import,
 * import and snapshot commands, and a status line.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media;

internal sealed class ProfileImportViewModel : NotifyingModel
{
    private bool _busy;
    private ItemViewModel _choosen;
    private string _statusText;

    public ProfileImportViewModel()
    {
        Service = new DownloadService(path => Add(path));
        LocalProfiles = new ObservableCollection<ItemViewModel>();
        foreach (string path in CloudState.Files())
        {
            Add(path);
        }
        TakeSnapshotCmd = new DelegateCommand(async _ => await RunAsync(async () =>
        {
            Add((await Task.Run(CloudState.Capture)).SaveNew("Snapshot " + DateTime.Now.ToString("yyyy-MM-dd HH-mm")));
            return "Snapshot taken";
        }));
        ImportFileCmd = new DelegateCommand(async path => await RunAsync(() =>
        {
            string file = path as string ?? SystemRestoreViewModel.PickFile();
            if (file != null)
            {
                Add(CloudState.Load(file).SaveNew(Path.GetFileNameWithoutExtension(file)));
            }
            return Task.FromResult(file == null ? null : "Profile imported");
        }));
        Update = new DelegateCommand(async _ => await RunAsync(async () =>
        {
            CloudProfiles = new ObservableCollection<DownloadItemViewModel>((await Service.ListAsync()).Select(record => new DownloadItemViewModel(Service, record)));
            OnPropertyChanged(nameof(CloudCount));
            return CloudCount;
        }));
        ImportFromKey = new DelegateCommand(async key => await RunAsync(async () =>
        {
            await Service.DownloadAsync((string)key, "Imported " + key);
            return "Profile imported";
        }));
    }

    /// <summary>
    /// The server's profiles, for the rows' uploads and downloads.
    /// </summary>
    internal DownloadService Service { get; }

    public string CloudCount => (CloudProfiles?.Count ?? 0) + " on the server";
    public ItemViewModel ChoosenForImport { get => _choosen; set => Set(ref _choosen, value); }
    public ObservableCollection<ItemViewModel> LocalProfiles { get; set; }
    private ObservableCollection<DownloadItemViewModel> _cloudProfiles;

    /// <summary>
    /// Listed by Update; none before.
    /// </summary>
    public ObservableCollection<DownloadItemViewModel> CloudProfiles { get => _cloudProfiles; set => Set(ref _cloudProfiles, value); }

    public DelegateCommand TakeSnapshotCmd { get; }
    public DelegateCommand ImportFileCmd { get; }
    public DelegateCommand Update { get; }
    public DelegateCommand ImportFromKey { get; }

    public string StatusText { get => _statusText; set => Set(ref _statusText, value); }
    public SolidColorBrush StatusColor { get; set; }
    public double StatusOpacity { get; set; }

    /// <summary>
    /// Lists the saved profile of the file; a file that holds no profile is left out.
    /// </summary>
    private void Add(string path)
    {
        try
        {
            LocalProfiles.Add(new ItemViewModel(this, new ScheduleSettings { FilePath = path, State = CloudState.Load(path) }));
        }
        catch (Exception ex) when (ex is IOException || ex is InvalidDataException || ex is Newtonsoft.Json.JsonException)
        {
            LogHelpers.LogError(ex);
        }
    }

    /// <summary>
    /// Runs one profile task at a time and shows its outcome or error; a task that comes to no
    /// outcome leaves the status as it is.
    /// </summary>
    private Task RunAsync(Func<Task<string>> work) => BusyRunner.RunAsync(() => _busy, busy => _busy = busy, text => StatusText = text ?? StatusText, work);
}
