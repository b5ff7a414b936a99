/*
 * Backs the panel for adding processes. It holds the configured process list, the running
 * processes and the found games as observable collections, along with the commands the view binds
 * to. Changing AddMode forces the add panel visible and then applies the mode. Making the panel
 * visible again starts a fresh, reset load of running processes on the thread pool.
 * RefreshAllAddProcessSectionsAsync reloads running processes first and games second.
 */
using App.Views;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;

internal sealed partial class AddProcessViewModel : ObservableModel
{
	private readonly FilteredCollection filteredProcesses;

	private readonly IPlatformService platformService;

	private readonly ProcessLauncher processLauncher;

	private List<ExecutableProfile> executableProfiles;

	private readonly IItemProvider itemProvider;

	private readonly IRegistryReader registryReader;

	private readonly SemaphoreSlim refreshLock;

	private ProcessSettingsViewModel selectedProcess;

	private bool isVisible = true;

	private bool isRefreshing;

	private GameSource addMode;

	private string manualExeNameOrPath;

	private bool isAddProcessVisible = true;

	private readonly ObservableCollection<ProcessSettingsViewModel> processes = new ObservableCollection<ProcessSettingsViewModel>();

	private readonly ObservableCollection<ProcessEntry2> runningProcesses = new ObservableCollection<ProcessEntry2>();

	private readonly ObservableCollection<ProcessEntry2> foundGames = new ObservableCollection<ProcessEntry2>();

	private readonly RelayCommand showAddProcessCommand;

	private readonly RelayCommand closeAddProcessCommand;

	private readonly RelayCommand refreshRunningCommand;

	private readonly RelayCommand deleteProcessCommand;

	private readonly RelayCommand setAddModeCommand;

	private readonly RelayCommand addManualCommand;

	private readonly RelayCommand chooseManually;

	private readonly RelayCommand refreshGamesCommand;

	private readonly RelayCommand refreshAllCommand;

	public ObservableCollection<ProcessSettingsViewModel> Processes => processes;

	public ObservableCollection<ProcessEntry2> RunningProcesses => runningProcesses;

	public ObservableCollection<ProcessEntry2> FoundGames => foundGames;

	public ProcessSettingsViewModel SelectedProcess
	{
		get
		{
			return selectedProcess;
		}
		set
		{
			SetProperty(value, ref selectedProcess, "SelectedProcess");
		}
	}

	/// <summary>
	/// Recomputed from the collection's count on each read, so it turns true as soon as one entry
	/// is added.
	/// </summary>
	public bool HasProcesses => processes.Count > 0;

	public bool IsAddProcessVisible
	{
		get
		{
			return isAddProcessVisible;
		}
		set
		{
			// The reload below starts only when SetProperty reports a change and the new value is
			// true, so setting true while already visible does not reload.
			if (SetProperty(value, ref isAddProcessVisible, "IsAddProcessVisible"))
			{
				if (value)
				{
					// Started with Task.Run and not awaited, so the setter returns at once; the
					// default token means this load cannot be cancelled.
					Task.Run(() => PopulateRunningAsync(reset: true, default(CancellationToken)));
				}
			}
		}
	}

	public bool IsVisible
	{
		get
		{
			return isVisible;
		}
		set
		{
			SetProperty(value, ref isVisible, "IsVisible");
		}
	}

	public GameSource AddMode
	{
		get
		{
			return addMode;
		}
		set
		{
			if (SetProperty(value, ref addMode, "AddMode"))
			{
				// Set before ApplyAddMode so the panel is open when the mode is applied; if the
				// panel was hidden, this also starts the running-process reload.
				IsAddProcessVisible = true;
				ApplyAddMode();
			}
		}
	}

	public string ManualExeNameOrPath
	{
		get
		{
			return manualExeNameOrPath;
		}
		set
		{
			SetProperty(value, ref manualExeNameOrPath, "ManualExeNameOrPath");
		}
	}

	public RelayCommand ShowAddProcessCommand => showAddProcessCommand;

	public RelayCommand CloseAddProcessCommand => closeAddProcessCommand;

	public RelayCommand RefreshRunningCommand => refreshRunningCommand;

	public RelayCommand DeleteProcessCommand => deleteProcessCommand;

	public RelayCommand SetAddModeCommand => setAddModeCommand;

	public RelayCommand AddManualCommand => addManualCommand;

	public RelayCommand ChooseManually => chooseManually;

	public RelayCommand RefreshGamesCommand => refreshGamesCommand;

	public RelayCommand RefreshAllCommand => refreshAllCommand;

	public void SelectMode(bool AddGame)
	{
		// true selects GameSource.AddGame and false selects GameSource.AddProcess; choosing the
		// current mode again changes nothing.
		AddMode = (AddGame ? GameSource.AddGame : GameSource.AddProcess);
	}

	public async Task RefreshAllAddProcessSectionsAsync(CancellationToken cancellationToken = default(CancellationToken))
	{
		await PopulateRunningAsync(reset: true, cancellationToken);
		// Checked between the two loads, so a cancellation during the first load stops the method
		// before games are loaded; PopulateGamesAsync itself takes no token.
		cancellationToken.ThrowIfCancellationRequested();
		await PopulateGamesAsync();
	}

	private void Delete(ProcessSettingsViewModel info)
	{
		// Remove on an ObservableCollection returns false and leaves the list unchanged when the
		// entry is not present.
		processes.Remove(info);
	}
}
