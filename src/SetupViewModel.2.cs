/*
 * Holds setup state: candidate games and installed apps to add, key binding pairs, and stored
 * per-game and per-app settings. It also holds global switches for DWM, Explorer, mouse hooks,
 * cache cleaning at start and SnapTap, shortcut strings, and the power schemes picked for gaming
 * and game-off.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

internal sealed partial class SetupViewModel : NotifyingModel
{
    #region Fields
    public App.Views.SetupPage2 PrimaryCommand;
    private readonly SystemSettings _systemSettings;
    private readonly ServiceHost _serviceHost;
    /// <summary>
    /// Pairs a profile name with an executable, one GameProfileEntry per pair.
    /// </summary>
    private List<GameProfileEntry> _gameProfiles;
    private readonly IDataContext _dataContext;
    private readonly IRegistryOpener _registryOpener;
    private bool _isRefreshing;
    private bool _isInitialized;
    private ObservableCollection<GameCandidate> _addGameVMs;
    private ObservableCollection<InstalledAppViewModel> _addAppsVMs;
    private ObservableCollection<KeyBindingViewModel> _stPairs;
    #endregion

    #region Properties
    public ObservableCollection<GameCandidate> GMXAddGameVMs => _addGameVMs;

    public ObservableCollection<InstalledAppViewModel> GMXAddAppsVMs => _addAppsVMs;

    /// <summary>
    /// STPairs is the only collection here with a setter. Assigning it replaces the whole
    /// collection object rather than its items.
    /// </summary>
    public ObservableCollection<KeyBindingViewModel> STPairs
    {
        get { return _stPairs; }
        set { _stPairs = value; }
    }

    public ObservableCollection<PackageEntry> GMXStoredSettingsGamesVMs { get; }

    public ObservableCollection<ShortcutEntry> GMXStoredSettingsAppsVMs { get; }

    public string OnOffShortcut { get; set; }

    /// <summary>
    /// These nullable switches have three states: true, false or null for unset.
    /// </summary>
    public bool? DisableDWM { get; set; }

    public bool? DisableExplorer { get; set; }

    public bool? DisableMouseHooks { get; set; }

    public string CleanCacheShortcut { get; set; }

    public bool? CleanCacheAtStart { get; set; }

    public bool? SnapTap { get; set; }

    /// <summary>
    /// The list has a getter only, so the setting code picks PSGaming and PSGameOff from this one
    /// list.
    /// </summary>
    public List<SystemSettings.PowerScheme> PowerSchemes { get; }

    public SystemSettings.PowerScheme PSGaming { get; set; }

    public SystemSettings.PowerScheme PSGameOff { get; set; }
    #endregion

    /// <summary>
    /// Being a record with init-only members, two entries with the same Profile and Exe compare
    /// equal by value and cannot change after creation.
    /// </summary>
    private sealed record GameProfileEntry
    {
        public string Profile { get; init; }

        public string Exe { get; init; }
    }
}
