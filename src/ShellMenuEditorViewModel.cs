/*
 * Declares the bindable state of a WPF view model for Explorer context-menu and New-menu entries;
 * it derives from ObservableModel. It holds a scanner, a text matcher, a private list of all menu
 * items, load and snapshot fields, and public collections, commands and flags that a view binds
 * to. Most public members are get-only auto-properties, so they can be assigned only in a
 * constructor or initializer. The settable ones carry the user's choices and edits.
 */
using System.Windows.Input;
using System.Windows.Media.Imaging;

/// <summary>
/// Sealed, so no class can derive from this view model.
/// </summary>
public sealed class ShellMenuEditorViewModel : ObservableModel
{
    private readonly RegistryTweakScanner scanner;
    /// <summary>
    /// Takes two strings and returns a bool; it is readonly, so the delegate given at construction
    /// is kept for the object's lifetime.
    /// </summary>
    private readonly System.Func<string, string, bool> textMatcher;
    private readonly bool primaryOption;
    private readonly bool secondaryOption;
    /// <summary>
    /// Readonly fixes only which List instance is held; items can still be added to it or removed
    /// from it.
    /// </summary>
    private readonly System.Collections.Generic.List<App.Views.MenuItemViewModel> allItems;
    /// <summary>
    /// Not readonly, unlike the scanner above, so the source held here can be replaced after
    /// construction.
    /// </summary>
    private System.Threading.CancellationTokenSource loadCancellation;
    private int loadVersion;
    private string pendingText;
    private ShellTarget previewTarget;
    private App.Views.MenuItemViewModel pendingSelection;
    private App.Views.MenuItemViewModel previewParent;
    /// <summary>
    /// Five snapshot strings; four share a suffix with an Editable property below, and snapshotNote
    /// has none.
    /// </summary>
    private string snapshotTitle;
    private string snapshotIconPath;
    private string snapshotCommandPath;
    private string snapshotCommandArguments;
    private string snapshotNote;
    private bool isRefreshing;
    private bool isInitialized;
    private Scanner primaryScanner;
    private Scanner previewScanner;
    /// <summary>
    /// Each readonly field here and below sits beside a public property of the same type and a
    /// similar name, but those properties are separate auto-properties, not wrappers around these
    /// fields.
    /// </summary>
    private readonly System.Collections.ObjectModel.ObservableCollection<ShellTarget> targets;
    private readonly System.Collections.ObjectModel.ObservableCollection<DisplayLabel> menuSurfaceOptions;
    private readonly System.Collections.ObjectModel.ObservableCollection<App.Views.MenuItemViewModel> previewItems;
    private readonly System.Collections.ObjectModel.ObservableCollection<App.Views.MenuItemViewModel> currentPreviewItems;
    private readonly ICommand refreshCommand;
    private readonly ICommand disableCurrentCommand;
    private readonly ICommand enableCurrentCommand;
    private readonly ICommand disableAllCommand;
    private readonly ICommand enableAllCommand;
    private readonly ICommand toggleVisibilityCommand;
    private readonly ICommand toggleCurrentVisibilityCommand;
    private readonly ICommand toggleAllVisibilityCommand;
    private readonly ICommand deleteCurrentCommand;
    private readonly ICommand deleteAllCommand;
    private readonly ICommand restoreCommand;
    private readonly ICommand saveCommand;
    private readonly ICommand showInWindows11MenuCommand;
    private readonly ICommand restartExplorerCommand;
    private readonly ICommand previewBackCommand;
    private readonly ICommand clearSearchCommand;
    /// <summary>
    /// ObservableCollection raises CollectionChanged on add, remove and clear, so bound lists
    /// update without the instance being replaced.
    /// </summary>
    public System.Collections.ObjectModel.ObservableCollection<ShellTarget> Targets { get; }
    public System.Collections.ObjectModel.ObservableCollection<DisplayLabel> MenuSurfaceOptions { get; }
    public System.Collections.ObjectModel.ObservableCollection<App.Views.MenuItemViewModel> PreviewItems { get; }
    public System.Collections.ObjectModel.ObservableCollection<App.Views.MenuItemViewModel> CurrentPreviewItems { get; }
    /// <summary>
    /// A WPF button or menu binding calls the CanExecute and Execute members of the ICommand it is
    /// bound to.
    /// </summary>
    public ICommand RefreshCommand { get; }
    public ICommand DisableCurrentCommand { get; }
    public ICommand EnableCurrentCommand { get; }
    public ICommand DisableAllCommand { get; }
    public ICommand EnableAllCommand { get; }
    public ICommand ToggleVisibilityCommand { get; }
    public ICommand ToggleCurrentVisibilityCommand { get; }
    public ICommand ToggleAllVisibilityCommand { get; }
    public ICommand DeleteCurrentCommand { get; }
    public ICommand DeleteAllCommand { get; }
    public ICommand RestoreCommand { get; }
    public ICommand SaveCommand { get; }
    public ICommand ShowInWindows11MenuCommand { get; }
    public ICommand RestartExplorerCommand { get; }
    public ICommand PreviewBackCommand { get; }
    public ICommand ClearSearchCommand { get; }
    public bool IsWindows11 { get; }
    public bool IsWindows11SurfaceSelectorVisible { get; }
    public DisplayLabel SelectedMenuSurfaceOption { get; set; }
    /// <summary>
    /// IsClassicMenuSelected and IsWindows11MenuSelected are two independent bools; the
    /// declarations do not keep them from being set to the same value.
    /// </summary>
    public bool IsClassicMenuSelected { get; set; }
    public bool IsWindows11MenuSelected { get; set; }
    public string SearchText { get; set; }
    public ShellTarget SelectedTarget { get; set; }
    /// <summary>
    /// With a private setter only this class can change SelectedItem, whereas a binding can set
    /// PreviewSelectedItem.
    /// </summary>
    public App.Views.MenuItemViewModel SelectedItem { get; private set; }
    public App.Views.MenuItemViewModel PreviewSelectedItem { get; set; }
    /// <summary>
    /// StatusText and IsBusy also have private setters, so only this class can change the reported
    /// status and busy state.
    /// </summary>
    public string StatusText { get; private set; }
    public bool IsBusy { get; private set; }
    public string CurrentTargetTitle { get; }
    public string PreviewNavigationTitle { get; }
    public string PreviewPathText { get; }
    public bool CanNavigatePreviewBack { get; }
    public bool IsAdministrator { get; }
    public bool DangerousActionsAllowed { get; }
    public string SafetyText { get; }
    /// <summary>
    /// The two scope choices are separate settable bools that sit beside the get-only
    /// CanUseCurrentScope and CanUseAllScopes flags below.
    /// </summary>
    public bool ApplyToCurrentScope { get; set; }
    public bool ApplyToAllScopes { get; set; }
    public string EditableTitle { get; set; }
    public string EditableIconPath { get; set; }
    public string EditableCommandPath { get; set; }
    public string EditableCommandArguments { get; set; }
    /// <summary>
    /// The Has, Can and Is flags from here down are get-only, so each keeps the value assigned at
    /// construction.
    /// </summary>
    public bool HasSelectedItem { get; }
    public bool HasEditableShellVerb { get; }
    public bool CanSave { get; }
    public bool CanDisableCurrent { get; }
    public bool CanEnableCurrent { get; }
    public bool CanDisableAll { get; }
    public bool CanEnableAll { get; }
    public bool CanUseAllScopes { get; }
    public bool CanUseCurrentScope { get; }
    public bool CanDeleteCurrent { get; }
    public bool CanDeleteAll { get; }
    public bool CanRestore { get; }
    public bool IsWindows11MenuActionVisible { get; }
    public bool CanShowInWindows11Menu { get; }
    public string Windows11MenuActionHint { get; }
    public bool CanToggleCurrentVisibility { get; }
    public bool CanToggleAllVisibility { get; }
    public bool CanToggleVisibility { get; }
    public string CurrentVisibilityActionText { get; }
    public string AllVisibilityActionText { get; }
    public string VisibilityActionText { get; }
    public bool HasActionUnavailableHint { get; }
    public string ActionUnavailableHint { get; }
    public string SelectedDisplayTitle { get; }
    public string SelectedPreviewHint { get; }
    public string SelectedKindText { get; }
    public string SelectedScopeText { get; }
    public string SelectedSourceText { get; }
    public string SelectedClsidText { get; }
    public string SelectedProgIdText { get; }
    public string SelectedShellNewModeText { get; }
    /// <summary>
    /// BitmapSource comes from System.Windows.Media.Imaging and can be used directly as the source
    /// of a WPF Image.
    /// </summary>
    public BitmapSource SelectedIconSource { get; }
    public bool SelectedHasIcon { get; }
    public string SelectedCommandText { get; }
}
