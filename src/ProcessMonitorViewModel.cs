using App.Views;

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
    private GameSource addMode;
    private string manualExeNameOrPath;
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
        }
    }

    public bool HasProcesses => Processes.Count > 0;

    public bool IsAddProcessVisible
    {
        get => isAddProcessVisible;
        set
        {
            if (isAddProcessVisible == value)
                return;

            isAddProcessVisible = value;

            if (value)
                ChooseManually.Execute(null);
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
}
