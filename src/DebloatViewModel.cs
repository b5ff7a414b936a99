/*
 * Exposes three bindable lists: removable app packages, non-removable ones, and custom debloat
 * tweaks. It also derives display values from the opacity held in the config store.
 */
using System.Collections.ObjectModel;
using System.Windows;

internal sealed class DebloatViewModel : ObservableModel
{
	private readonly ConfigStore _configStore;

	private ObservableCollection<AppxPackageItem> _winUwpAppsModels = [];
	private ObservableCollection<AppxPackageItem> _nonRemovableUwpAppsModels = [];
	private ObservableCollection<TweakViewModel2> _customDebloatList = [];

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
