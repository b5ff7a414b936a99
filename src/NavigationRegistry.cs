/*
 * Keeps one static list of navigation entries shared by all instances, each with a name, an icon,
 * a private view type and an async loader.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Media;
using App.Views;

internal sealed class NavigationRegistry
{
	private static List<NavigationEntry> _entries = new List<NavigationEntry>
	{
		new NavigationEntry("Process rules", typeof(ProcessPage)),
		new NavigationEntry("Launch options", typeof(LoginPage)),
		new NavigationEntry("Devices", typeof(DeviceSettingsPage)),
		new NavigationEntry("Firmware settings", typeof(ScanControlPage)),
		new NavigationEntry("Curve Optimizer", typeof(TunerPage)),
		new NavigationEntry("Power plan analysis", typeof(PowerPlanPage)),
		new NavigationEntry("Benchmarks", typeof(AdvancedOptionsPage)),
		new NavigationEntry("Services", typeof(ServiceManagerPage)),
		new NavigationEntry("Installed apps", typeof(StorePage)),
		new NavigationEntry("Install apps", typeof(AppInstallPage)),
		new NavigationEntry("Settings", typeof(SettingsPage)),
		new NavigationEntry("PIN", typeof(PinSetupPage)),
		new NavigationEntry("Debloat", typeof(DebloatPage)),
		new NavigationEntry("Clean-up", typeof(CleanupPage)),
		new NavigationEntry("Updates", typeof(ProcessMonitorPage)),
		new NavigationEntry("Game launch options", typeof(GamePage)),
		new NavigationEntry("Console commands", typeof(CommandSearchPage)),
		new NavigationEntry("Tweak warnings", typeof(DashboardPage)),
		new NavigationEntry("Bottleneck estimate", typeof(BottleneckPage)),
		new NavigationEntry("System benchmark", typeof(SystemBenchmarkPage)),
		new NavigationEntry("First-run wizard", typeof(SetupPage)),
		new NavigationEntry("Startup entries", typeof(AutorunsPage)),
		new NavigationEntry("Device interrupts", typeof(ConfigurationPage)),
		new NavigationEntry("Driver profiles", typeof(UserProfilePage)),
		new NavigationEntry("Audio devices", typeof(AudioEndpointPage)),
		new NavigationEntry("Context menu", typeof(ShellMenuEditorPage)),
		new NavigationEntry("Saved commands", typeof(CommandListPage)),
		new NavigationEntry("Launch shortcut", typeof(TweakingView)),
		new NavigationEntry("Problems", typeof(ProblemsPage)),
		new NavigationEntry("Restore points", typeof(SystemRestorePage)),
		new NavigationEntry("Settings profiles", typeof(ProfilePage)),
		new NavigationEntry("Firmware recommendations", typeof(RecommendationsPage)),
		new NavigationEntry("Page file", typeof(PageFilePage)),
	};

	public static IReadOnlyList<NavigationEntry> Entries => _entries;

	public sealed class NavigationEntry
	{
		private Type _viewType;
		private Func<Task> _loadAsync;

		public NavigationEntry(string name, Type viewType, Func<Task> loadAsync = null)
		{
			Name = name;
			_viewType = viewType;
			_loadAsync = loadAsync;
		}

		public string Name { get; set; }

		public DrawingImage Icon { get; set; }

		public async Task OpenAsync()
		{
			if (_loadAsync != null)
			{
				await _loadAsync();
			}
			PageNavigator.Instance.Navigate(_viewType);
		}
	}
}
