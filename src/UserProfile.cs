/*
 * View-model state for the graphics driver profile editor. It exposes the profile list, the
 * current and base profile, the setting rows behind a collection view, and commands for refresh,
 * profile change, setting change, export, import, optimal values and reset. It also holds
 * status-bar text, colour and opacity, and the opacity and visibility values for the loading
 * animation.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Media;

public sealed class UserProfile : NotifyingModel
{
    /// <summary>
    /// Plain public fields rather than properties, so no change notification is raised when they
    /// are set.
    /// </summary>
    public bool IsBusy;
    public bool IsUpdating;
    private string selectedFilePath;

    public double AnimationOpacity { get; set; }
    public System.Windows.Visibility AnimationVisibility { get; set; }
    public double MainOpacity { get; set; }
    public bool IsHardMode { get; }

    public System.Windows.Visibility IsHardModeVisibility { get; }

    /// <summary>
    /// Private setter, so only this class records whether the predefined-profile scan has run.
    /// </summary>
    public bool IsScannedForPredefined { get; private set; }

    public CatalogItem BaseProfile { get; private set; }

    public CatalogItem CurrentProfile { get; private set; }

    /// <summary>
    /// String-to-string map; its keys and values are never shown being filled here.
    /// </summary>
    public Dictionary<string, string> Applications { get; private set; }

    public int EditCount { get; set; }

    public ObservableCollection<CatalogItem> Profiles { get; private set; }

    public ObservableCollection<TweakSetting> SettingModels { get; private set; }

    /// <summary>
    /// A view over a collection, meant for sorting, filtering or grouping rows without changing the
    /// source collection.
    /// </summary>
    public ICollectionView SettingItemsCollectionView { get; private set; }

    public DelegateCommand RefreshCommand { get; }

    public DelegateCommand OnProfileChangedCommand { get; }

    public DelegateCommand OnSettingValueChangedCommand { get; }

    public bool IsProfileExport { get; set; }

    public DelegateCommand ExportClickCommand { get; }

    public bool IsProfileImport { get; set; }

    public DelegateCommand ImportClickCommand { get; }

    public DelegateCommand OptimalClickCommand { get; }

    public DelegateCommand ResetProfileClickCommand { get; }

    /// <summary>
    /// Private setter, so only this class chooses the reset kind used by the reset command.
    /// </summary>
    public ResetKind ResetType { get; private set; }

    public string StatusText { get; set; }

    public SolidColorBrush StatusColor { get; set; }

    public double StatusOpacity { get; set; }
}
