/*
 * Presents one Windows service as a list row. The constructor reads names, status, start mode,
 * process id, CPU cycles and memory once from the ServiceController and ServiceStatusSource. From
 * these it derives texts, visibilities and the allowed actions, and nothing is read again later.
 * Toggle and Delete each run sc.exe, wait for it, and then change only the row's own flags. The
 * icon is fetched on the thread pool after construction.
 */
using System;
using System.Diagnostics;
using System.ServiceProcess;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Microsoft.Win32;

internal sealed partial class ServiceRowViewModel : ObservableModel, IDisposable
{
	private readonly ContentProvider contentProvider;

	private readonly ServiceStatusSource statusSource;

	private readonly RelayCommand toggleCommand;

	private readonly RelayCommand deleteCommand;

	private readonly string registryPath;

	private readonly bool isReadOnly;

	private bool disposed;

	private readonly ServiceStartMode startMode;

	public ServiceRowViewModel(ServiceStatusSource source, ServiceController controller, ServiceDisplaySettings settings, string description)
	{
		statusSource = source;
		Controller = controller;
		ServiceName = controller.ServiceName;
		DisplayName = controller.DisplayName;
		Key = ServiceName;
		DeleteTweakKey = "delete:" + ServiceName;
		// Chosen once here from the settings; a later change to ShowDisplayName leaves this row's
		// name as it is.
		ServiceViewName = settings.ShowDisplayName ? DisplayName : ServiceName;
		Description = description;
		ExecutablePath = source.ExecutablePath;
		StatusText = controller.Status.ToString();
		startMode = controller.StartType;
		StartupTypeText = startMode.ToString();
		ProcessId = source.ProcessId;
		CpuCycles = source.CycleCount;
		MemoryBytes = source.MemoryBytes;
		// Divides by 1e9 as a double and keeps up to two decimals, so 2,500,000,000 cycles show as
		// "2.5 G cycles".
		CpuCyclesText = $"{CpuCycles / 1e9:0.##} G cycles";
		// 1048576 is 1024 times 1024, so 1,572,864 bytes show as "1.5 MB", with at most one
		// decimal.
		MemoryText = $"{MemoryBytes / 1048576.0:0.#} MB";
		CpuCyclesVisibility = Shown(CpuCycles > 0);
		MemoryVisibility = Shown(MemoryBytes > 0);
		IsSharedHost = (controller.ServiceType & ServiceType.Win32ShareProcess) != 0;
		SharedHostText = IsSharedHost ? $"Shares process {ProcessId} with other services" : null;
		IsSystemService = AppListViewModel.IsInFolder(ExecutablePath, ServicesViewModel.WindowsFolder);
		registryPath = @"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Services\" + ServiceName;
		// Boot and System start modes make the row read-only, which turns off CanToggle and so
		// disables the toggle command.
		isReadOnly = startMode is ServiceStartMode.Boot or ServiceStartMode.System;
		CanToggle = !isReadOnly;
		CanDelete = !IsSystemService;
		ToggleToolTip = CanToggle ? "On: the service may start; off: it is disabled" : "A boot or system driver keeps its start mode";
		DeleteToolTip = CanDelete ? "Deletes the service" : "A service of Windows is not deleted";
		DeleteButtonText = "Delete";
		DescriptionVisibility = Shown(!string.IsNullOrEmpty(Description));
		ExecutablePathVisibility = Shown(!string.IsNullOrEmpty(ExecutablePath));
		ProcessIdVisibility = Shown(ProcessId > 0);
		SharedHostVisibility = Shown(IsSharedHost);
		IsDisabled = startMode == ServiceStartMode.Disabled;
		IsEnabledSwitch = !IsDisabled;
		// The canExecute checks read CanToggle and CanDelete, which are get-only and never change
		// after construction.
		toggleCommand = new RelayCommand(_ => Toggle(), _ => CanToggle);
		deleteCommand = new RelayCommand(_ => Delete(), _ => CanDelete);
		OpenRegistryLocationCommand = new RelayCommand(OpenRegistryLocation);
		OpenFileLocationCommand = new RelayCommand(() => PathDetailsViewModel.Open(ExecutablePath, PathTargetKind.File));
		// Not awaited: the constructor returns before the icon arrives, and Icon raises its change
		// when the icon does arrive.
		_ = LoadIconAsync();
	}

	internal ServiceController Controller { get; }

	public RelayCommand ToggleCommand => toggleCommand;

	public RelayCommand DeleteCommand => deleteCommand;

	private static Visibility Shown(bool shown) => shown ? Visibility.Visible : Visibility.Collapsed;

	/// <summary>
	/// The switch was flipped: off disables the service, on gives back its start mode (Manual where it
	/// was disabled). Where sc.exe refuses, the switch goes back.
	/// </summary>
	private void Toggle()
	{
		// startMode is the mode read at construction. Switch off gives Disabled, switch on with a
		// Disabled start mode gives Manual, and switch on with Automatic keeps Automatic.
		ServiceStartMode mode = !IsEnabledSwitch ? ServiceStartMode.Disabled : startMode == ServiceStartMode.Disabled ? ServiceStartMode.Manual : startMode;
		// Any mode other than Automatic and Manual maps to "disabled".
		string start = mode switch { ServiceStartMode.Automatic => "auto", ServiceStartMode.Manual => "demand", _ => "disabled" };
		// sc.exe needs the space after "start="; the name is quoted so a name with spaces stays
		// one argument.
		if (RunSc($"config \"{ServiceName}\" start= {start}"))
		{
			IsDisabled = !IsEnabledSwitch;
			return;
		}
		// The switch has already moved when this runs, so it is flipped back. As a plain
		// auto-property it raises no change itself, hence the explicit notification.
		IsEnabledSwitch = !IsEnabledSwitch;
		OnPropertyChanged(nameof(IsEnabledSwitch));
	}

	private void Delete()
	{
		if (RunSc($"delete \"{ServiceName}\""))
		{
			// The row stays in its collections; only ToDelete and its notification tell listeners
			// that the service is gone.
			ToDelete = true;
			OnPropertyChanged(nameof(ToDelete));
		}
	}

	/// <summary>
	/// Starts sc.exe without a window, blocks the calling thread until it exits, and counts only
	/// exit code 0 as success.
	/// </summary>
	private static bool RunSc(string arguments)
	{
		using Process sc = Process.Start(new ProcessStartInfo("sc.exe", arguments) { UseShellExecute = false, CreateNoWindow = true });
		sc.WaitForExit();
		return sc.ExitCode == 0;
	}

	/// <summary>
	/// Opens Registry Editor at the service's key (the key that it shows first is its LastKey).
	/// </summary>
	private void OpenRegistryLocation()
	{
		// Written before regedit.exe is started, since Registry Editor takes the key to show from
		// this value when it opens.
		Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Applets\Regedit", "LastKey", @"Computer\" + registryPath);
		Process.Start(new ProcessStartInfo("regedit.exe", "-m") { UseShellExecute = true });
	}

	public void Dispose() => disposed = true;

	private BitmapSource icon;

	private Visibility cpuCyclesVisibility;

	private Visibility memoryVisibility;

	public string Key { get; }

	public string DeleteTweakKey { get; }

	public string ServiceViewName { get; }

	public string DisplayName { get; }

	public string ServiceName { get; }

	public string Description { get; }

	public string ExecutablePath { get; }

	public string StatusText { get; }

	public string StartupTypeText { get; }

	public int ProcessId { get; }

	public ulong CpuCycles { get; }

	public long MemoryBytes { get; }

	public string CpuCyclesText { get; }

	public string MemoryText { get; }

	public BitmapSource Icon
	{
		get
		{
			return icon;
		}
		private set
		{
			SetProperty(value, ref icon, "Icon");
		}
	}

	public Visibility CpuCyclesVisibility
	{
		get
		{
			return cpuCyclesVisibility;
		}
		private set
		{
			SetProperty(value, ref cpuCyclesVisibility, "CpuCyclesVisibility");
		}
	}

	public Visibility MemoryVisibility
	{
		get
		{
			return memoryVisibility;
		}
		private set
		{
			SetProperty(value, ref memoryVisibility, "MemoryVisibility");
		}
	}

	public bool IsCatalogManaged { get; }

	public bool IsSharedHost { get; }

	public string SharedHostText { get; }

	public bool IsSystemService { get; }

	public bool IsTweakerModeEnabled { get; }

	public bool CanToggle { get; }

	public bool HasPendingChange { get; }

	public bool CanDelete { get; }

	public string ToggleToolTip { get; }

	public string DeleteToolTip { get; }

	public string DeleteButtonText { get; }

	public Visibility DescriptionVisibility { get; }

	public Visibility ExecutablePathVisibility { get; }

	public Visibility ProcessIdVisibility { get; }

	public Visibility SharedHostVisibility { get; }

	public RelayCommand OpenRegistryLocationCommand { get; }

	public RelayCommand OpenFileLocationCommand { get; }

	public bool IsDisabled { get; set; }

	public bool IsEnabledSwitch { get; set; }

	public Style CheckBoxStyle { get; }

	public bool ToDelete { get; set; }

	private async Task LoadIconAsync()
	{
		// GetIcon runs on the thread pool. The assignment after await runs on the context that
		// started the load, so when the row is built on the UI thread, Icon changes there.
		Icon = await Task.Run(() => IconCache.CurrentInstance.GetIcon(ExecutablePath));
	}
}
