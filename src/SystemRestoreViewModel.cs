/*
 * Holds everything a WPF view binds to for Windows restore points, local and cloud settings
 * profiles, and side-by-side comparison of profile snapshots. Actions are read-only RelayCommand
 * properties. State is held in plain properties and collections. The comparison flags and texts
 * have private setters, so only this class changes them. The comparison collections have no
 * setter, so the view keeps the same instances for the object's whole life.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using Material.Icons;

internal sealed class SystemRestoreViewModel : ObservableModel
{
    /// <summary>
    /// Kept in a field so that the exact delegate that was attached can later be removed from its
    /// event.
    /// </summary>
    private EventHandler restorePointsHandler;
    private Task loadTask;
    /// <summary>
    /// Cancelling it signals every holder of its token. In .NET Framework 4.8 a cancelled source
    /// can't be reset, so each new run needs a new source.
    /// </summary>
    private CancellationTokenSource comparisonCancellation;
    private GridState gridState;
    private IReadOnlyDictionary<string, MaterialIconKind> categoryIcons;
    private IReadOnlyDictionary<string, string> baselineValues;
    /// <summary>
    /// Readonly fixes only the reference: entries can still be added and removed, and lookups use
    /// the key type's equality.
    /// </summary>
    private readonly Dictionary<CategoryNode, CategoryItemView> categoryViews;
    private List<ProfileSnapshot2> comparisonSnapshots;
    private EventHandler comparisonHandler;

    /// <summary>
    /// The public setter swaps the whole collection, and a bound view only follows the swap if a
    /// change notification is raised for this property.
    /// </summary>
    public ObservableCollection<RestorePointItem> WindowsRestorePoints
    {
        get;
        set;
    }
    public bool IsSystemRestoreReady
    {
        get;
        set;
    }
    public bool IsWindowsRestoreLoading
    {
        get;
        set;
    }
    public RelayCommand RefreshWindowsRestorePoints
    {
        get;
    }
    public RelayCommand CreateWindowsRestorePoint
    {
        get;
    }
    public RelayCommand EnableWindowsSystemRestore
    {
        get;
    }
    public string LocalCount
    {
        get;
    }
    public string CloudCount
    {
        get;
    }
    public CloudFileItem ChoosenForImport
    {
        get;
        set;
    }
    public ObservableCollection<CloudFileItem> LocalProfiles
    {
        get;
        set;
    }
    public ObservableCollection<CloudProfileItem> CloudProfiles
    {
        get;
        set;
    }
    public ObservableCollection<CloudFileItem> Profiles
    {
        get;
        set;
    }
    public RelayCommand TakeSnapshotCmd
    {
        get;
    }
    public RelayCommand ImportFileCmd
    {
        get;
    }
    public RelayCommand Update
    {
        get;
    }
    public RelayCommand ImportFromKey
    {
        get;
    }
    public string StatusText
    {
        get;
        set;
    }
    public SolidColorBrush StatusColor
    {
        get;
        set;
    }
    /// <summary>
    /// WPF reads opacity from 0, fully transparent, to 1, fully opaque.
    /// </summary>
    public double StatusOpacity
    {
        get;
        set;
    }
    /// <summary>
    /// With no setter the bound instance is fixed, so it must be refilled through Clear and Add,
    /// which raise the change events the view follows.
    /// </summary>
    public ObservableCollection<ProfileListItem> ComparisonPoints
    {
        get;
    }
    public ObservableCollection<CategoryItemView> HistoryElements
    {
        get;
    }
    public ObservableCollection<ProfileSnapshot2> ComparisonHeaders
    {
        get;
    }
    public bool IsComparisonLoading
    {
        get;
        private set;
    }
    public bool IsComparisonResultVisible
    {
        get;
        private set;
    }
    public bool IsComparisonModeActive
    {
        get;
        private set;
    }
    public bool CanEnterComparison
    {
        get;
    }
    /// <summary>
    /// These Visibility values can only be read from outside. Collapsed frees the layout space,
    /// while Hidden keeps it.
    /// </summary>
    public Visibility NormalHistoryVisibility
    {
        get;
    }
    public Visibility ComparisonModeVisibility
    {
        get;
    }
    public Visibility ComparisonSelectionToolbarVisibility
    {
        get;
    }
    public Visibility ComparisonSelectionVisibility
    {
        get;
    }
    public Visibility ComparisonLoadingVisibility
    {
        get;
    }
    public Visibility ComparisonResultVisibility
    {
        get;
    }
    public string ComparisonLoadingText
    {
        get;
        private set;
    }
    public double ComparisonLoadingProgress
    {
        get;
        private set;
    }
    public bool ShowOnlyDifferences
    {
        get;
        set;
    }
    public bool CanStartComparison
    {
        get;
    }
    public int SelectedComparisonCount
    {
        get;
    }
    public string ComparisonSelectionCount
    {
        get;
    }
    public int ComparisonAddedCount
    {
        get;
    }
    public int ComparisonRemovedCount
    {
        get;
    }
    public int ComparisonChangedCount
    {
        get;
    }
    public RelayCommand EnterComparisonCommand
    {
        get;
    }
    public RelayCommand ExitComparisonCommand
    {
        get;
    }
    public RelayCommand StartComparisonCommand
    {
        get;
    }
    public RelayCommand SelectComparisonBaselineCommand
    {
        get;
    }
    public RelayCommand BackFromComparisonCommand
    {
        get;
    }
}
