using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;

internal sealed partial class ServiceRowViewModel : ObservableModel, IDisposable
{
	private readonly ContentProvider contentProvider;

	private readonly ServiceStatusSource statusSource;

	private readonly RelayCommand toggleCommand;

	private readonly RelayCommand deleteCommand;

	private readonly string registryPath;

	private readonly bool isReadOnly;

	private bool disposed;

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
		Icon = await Task.Run(() => IconCache.CurrentInstance.GetIcon(ExecutablePath));
	}
}
