/*
 * Exposes three bindable lists: removable app packages, non-removable ones, and custom debloat
 * tweaks. It also derives display values from the opacity held in the config store.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Management.Automation;
using System.Threading.Tasks;
using System.Windows;

internal sealed class DebloatViewModel : ObservableModel
{
	private readonly ConfigStore _configStore;

	private ObservableCollection<AppxPackageItem> _winUwpAppsModels = [];
	private ObservableCollection<AppxPackageItem> _nonRemovableUwpAppsModels = [];
	private ObservableCollection<TweakViewModel2> _customDebloatList = [];

	public DebloatViewModel()
	{
		_configStore = new ConfigStore();
		ApplyCommand = new RelayCommand(async () => await RunOnChosenAsync("Removed", item => $"Remove-AppxPackage -Package '{item.AppxFullName}'"));
		RestoreCommand = new RelayCommand(async () => await RunOnChosenAsync("Restored", item => $"Add-AppxPackage -DisableDevelopmentMode -Register '{item.AppxLocation}\\AppxManifest.xml'"));
		SelectAllCommand = new RelayCommand(() =>
		{
			bool choose = _winUwpAppsModels.Any(item => !item.ToDelete);
			foreach (AppxPackageItem item in _winUwpAppsModels)
			{
				item.ToDelete = choose;
			}
		});
		RefreshCommand = new RelayCommand(async () => await LoadAsync());
		_ = LoadAsync();
	}

	public RelayCommand ApplyCommand { get; }
	public RelayCommand RestoreCommand { get; }
	public RelayCommand SelectAllCommand { get; }
	public RelayCommand RefreshCommand { get; }

	/// <summary>
	/// Lists this user's app packages (frameworks left out) through the Appx cmdlets: the removable
	/// ones and, apart, the ones Windows marks non-removable.
	/// </summary>
	private async Task LoadAsync()
	{
		List<AppxPackageItem> packages;
		try
		{
			packages = await Task.Run(() => PowerShellRunner.Instance.InvokeAppx("Get-AppxPackage -PackageTypeFilter Main | Select-Object Name, PackageFullName, InstallLocation, NonRemovable")
				.Select(package => new AppxPackageItem
				{
					AppxPackageName = (string)package.Properties["Name"].Value,
					AppxFriendlyName = ((string)package.Properties["Name"].Value).Split('.').Last(),
					AppxFullName = (string)package.Properties["PackageFullName"].Value,
					AppxLocation = package.Properties["InstallLocation"].Value as string,
					IsNonRemovable = package.Properties["NonRemovable"].Value is true
				})
				.OrderBy(package => package.AppxFriendlyName)
				.ToList());
		}
		catch (System.Exception ex)
		{
			LogHelpers.LogError(ex);
			packages = new List<AppxPackageItem> { new AppxPackageItem { AppxFriendlyName = "The app packages could not be listed", Status = ex.Message, StatusOpacity = 1 } };
		}
		_winUwpAppsModels.Clear();
		_nonRemovableUwpAppsModels.Clear();
		foreach (AppxPackageItem package in packages)
		{
			(package.IsNonRemovable ? _nonRemovableUwpAppsModels : _winUwpAppsModels).Add(package);
		}
		_configStore.Opacity = 1;
		OnPropertyChanged(nameof(AnimationOpacity));
		OnPropertyChanged(nameof(AnimationVisibility));
		OnPropertyChanged(nameof(MainOpacity));
	}

	/// <summary>
	/// Runs the script of each chosen package in turn and shows its outcome in the package's row; the
	/// error row, which holds no package, is passed over.
	/// </summary>
	private async Task RunOnChosenAsync(string done, System.Func<AppxPackageItem, string> script)
	{
		foreach (AppxPackageItem item in _winUwpAppsModels.Where(item => item.ToDelete && item.AppxFullName != null).ToList())
		{
			item.StatusOpacity = 1;
			try
			{
				await Task.Run(() => PowerShellRunner.Instance.InvokeAppx(script(item)));
				item.Status = done;
				item.ToDelete = false;
			}
			catch (System.Exception ex)
			{
				item.Status = ex.Message;
			}
		}
	}

	public ObservableCollection<AppxPackageItem> WinUwpAppsModels { get => _winUwpAppsModels; set => _winUwpAppsModels = value; }
	public ObservableCollection<AppxPackageItem> NonRemovableWinUwpAppsModels { get => _nonRemovableUwpAppsModels; set => _nonRemovableUwpAppsModels = value; }
	public ObservableCollection<TweakViewModel2> CustomDebloatList { get => _customDebloatList; set => _customDebloatList = value; }


	public double AnimationOpacity => _configStore.Opacity;

	/// <summary>
	/// For example, an opacity of 1 collapses the animation layer, while any other value, such as
	/// 0.5, leaves it visible.
	/// </summary>
	public Visibility AnimationVisibility => _configStore.Opacity is 1 ? Visibility.Collapsed : Visibility.Visible;

	/// <summary>
	/// Shows main content at 1 only when the opacity is exactly 1, and at 0 otherwise. Exactly one
	/// of the main content and the animation layer is shown.
	/// </summary>
	public double MainOpacity => _configStore.Opacity is 1 ? 1 : 0;
}
