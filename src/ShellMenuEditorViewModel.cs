/*
 * Declares the bindable state of a WPF view model for Explorer context-menu and New-menu entries;
 * it derives from ObservableModel. It holds a scanner, a text matcher, a private list of all menu
 * items, load and snapshot fields, and public collections, commands and flags that a view binds
 * to. Most public members are computed from the scanned rows and the selected entry. The settable
 * ones carry the user's choices and edits; each change refreshes what the view shows.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security;
using System.Security.Principal;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using App.Views;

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
    /// Each readonly field here and below backs the public property of the same type and a
    /// similar name.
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
    public System.Collections.ObjectModel.ObservableCollection<ShellTarget> Targets => targets;
    public System.Collections.ObjectModel.ObservableCollection<DisplayLabel> MenuSurfaceOptions => menuSurfaceOptions;
    public System.Collections.ObjectModel.ObservableCollection<App.Views.MenuItemViewModel> PreviewItems => previewItems;
    public System.Collections.ObjectModel.ObservableCollection<App.Views.MenuItemViewModel> CurrentPreviewItems => currentPreviewItems;
    /// <summary>
    /// A WPF button or menu binding calls the CanExecute and Execute members of the ICommand it is
    /// bound to.
    /// </summary>
    public ICommand RefreshCommand => refreshCommand;
    public ICommand DisableCurrentCommand => disableCurrentCommand;
    public ICommand EnableCurrentCommand => enableCurrentCommand;
    public ICommand DisableAllCommand => disableAllCommand;
    public ICommand EnableAllCommand => enableAllCommand;
    public ICommand ToggleVisibilityCommand => toggleVisibilityCommand;
    public ICommand ToggleCurrentVisibilityCommand => toggleCurrentVisibilityCommand;
    public ICommand ToggleAllVisibilityCommand => toggleAllVisibilityCommand;
    public ICommand DeleteCurrentCommand => deleteCurrentCommand;
    public ICommand DeleteAllCommand => deleteAllCommand;
    public ICommand RestoreCommand => restoreCommand;
    public ICommand SaveCommand => saveCommand;
    public ICommand ShowInWindows11MenuCommand => showInWindows11MenuCommand;
    public ICommand RestartExplorerCommand => restartExplorerCommand;
    public ICommand PreviewBackCommand => previewBackCommand;
    public ICommand ClearSearchCommand => clearSearchCommand;
    public bool IsWindows11 { get; }
    public bool IsWindows11SurfaceSelectorVisible => IsWindows11;
    public DisplayLabel SelectedMenuSurfaceOption { get; set { field = value; ShowRows(); } }
    /// <summary>
    /// IsClassicMenuSelected and IsWindows11MenuSelected follow the chosen menu surface, so one
    /// of them holds at a time.
    /// </summary>
    public bool IsClassicMenuSelected { get => SelectedMenuSurfaceOption == menuSurfaceOptions[0]; set { if (value) SelectedMenuSurfaceOption = menuSurfaceOptions[0]; } }
    public bool IsWindows11MenuSelected { get => SelectedMenuSurfaceOption == menuSurfaceOptions.ElementAtOrDefault(1); set { if (value && IsWindows11) SelectedMenuSurfaceOption = menuSurfaceOptions[1]; } }
    public string SearchText { get => pendingText; set { pendingText = value; ShowRows(); } }
    public ShellTarget SelectedTarget { get => previewTarget; set { previewTarget = value; previewParent = null; Refresh(); } }
    /// <summary>
    /// With a private setter only this class can change SelectedItem, whereas a binding can set
    /// PreviewSelectedItem.
    /// </summary>
    public App.Views.MenuItemViewModel SelectedItem { get; private set; }
    public App.Views.MenuItemViewModel PreviewSelectedItem { get => pendingSelection; set => Select(pendingSelection = value); }
    /// <summary>
    /// StatusText and IsBusy also have private setters, so only this class can change the reported
    /// status and busy state.
    /// </summary>
    public string StatusText { get; private set; }
    public bool IsBusy { get; private set; }
    public string CurrentTargetTitle => SelectedTarget?.DisplayName;
    public string PreviewNavigationTitle => previewParent?.DisplayTitle ?? CurrentTargetTitle;
    public string PreviewPathText => string.Join(" > ", Ancestors(previewParent).Reverse().Select(row => row.DisplayTitle).Prepend(CurrentTargetTitle));
    public bool CanNavigatePreviewBack => previewParent != null;
    public bool IsAdministrator { get; }
    public bool DangerousActionsAllowed => IsAdministrator;
    public string SafetyText => (IsAdministrator ? "The entries of this user and of the machine can change." : "Only this user's entries can change; run as administrator for the machine's.") + " Deleted entries are backed up and can be restored.";
    /// <summary>
    /// The two scope choices: the selected entry's own key, or its keys for this user and for the
    /// machine alike.
    /// </summary>
    public bool ApplyToCurrentScope { get => !ApplyToAllScopes; set => ApplyToAllScopes = !value; }
    public bool ApplyToAllScopes { get; set { field = value; Update(); } }
    public string EditableTitle { get; set { field = value; Update(); } }
    public string EditableIconPath { get; set { field = value; Update(); } }
    public string EditableCommandPath { get; set { field = value; Update(); } }
    public string EditableCommandArguments { get; set { field = value; Update(); } }
    /// <summary>
    /// The Has, Can and Is flags from here down follow the selected entry and the scanned rows.
    /// </summary>
    public bool HasSelectedItem => SelectedEntry != null;
    public bool HasEditableShellVerb => HasSelectedItem && SelectedEntry.Clsid == null;
    public bool CanSave => HasEditableShellVerb && CanChange(SelectedItem) && (EditableTitle != snapshotTitle || EditableIconPath != snapshotIconPath || EditableCommandPath != snapshotCommandPath || EditableCommandArguments != snapshotCommandArguments);
    public bool CanDisableCurrent => CanChange(SelectedItem) && SelectedItem.Descriptor.IsEnabled;
    public bool CanEnableCurrent => CanChange(SelectedItem) && !SelectedItem.Descriptor.IsEnabled;
    public bool CanDisableAll => AllRows.Any(row => CanChange(row) && row.Descriptor.IsEnabled);
    public bool CanEnableAll => AllRows.Any(row => CanChange(row) && !row.Descriptor.IsEnabled);
    public bool CanUseAllScopes => HasSelectedItem && scanner.InAllHives(SelectedEntry).Count > 1;
    public bool CanUseCurrentScope => HasSelectedItem;
    public bool CanDeleteCurrent => CanChange(SelectedItem);
    public bool CanDeleteAll => DangerousActionsAllowed && allItems.Count > 0;
    public bool CanRestore => SelectedTarget != null && scanner.HasBackups(SelectedTarget.ClassKey);
    public bool IsWindows11MenuActionVisible => IsWindows11;
    public bool CanShowInWindows11Menu => IsWindows11 && !scanner.ShowsFullMenu;
    public string Windows11MenuActionHint => "Windows 11 shows these entries under Show more options; this shows its full menu at once, once Explorer restarts.";
    public bool CanToggleCurrentVisibility => HasEditableShellVerb && CanChange(SelectedItem);
    public bool CanToggleAllVisibility => VerbRows.Any();
    public bool CanToggleVisibility => CanToggleAllVisibility;
    public string CurrentVisibilityActionText => SelectedItem?.Descriptor.IsVisible == false ? "Show" : "Hide (Shift only)";
    public string AllVisibilityActionText => VerbRows.Any(row => row.Descriptor.IsVisible) ? "Hide all (Shift only)" : "Show all";
    public string VisibilityActionText => CurrentVisibilityActionText;
    public bool HasActionUnavailableHint => HasSelectedItem && !CanChange(SelectedItem);
    public string ActionUnavailableHint => "This entry is the machine's: run as administrator to change it.";
    public string SelectedDisplayTitle => SelectedItem?.DisplayTitle;
    public string SelectedPreviewHint => SelectedItem == null ? "Pick an entry to see it here." : SelectedItem.HasChildren ? "Opens a submenu." : SelectedItem.IsDimmed ? "Disabled: the menu leaves it out." : null;
    public string SelectedKindText => !HasSelectedItem ? null : SelectedEntry.Clsid == null ? "Shell verb" : "Shell extension handler";
    public string SelectedScopeText => !HasSelectedItem ? null : RegistryTweakScanner.IsMachineEntry(SelectedEntry) ? "All users" : "This user";
    public string SelectedSourceText => SelectedEntry?.ItemId;
    public string SelectedClsidText => SelectedEntry?.Clsid;
    public string SelectedProgIdText => SelectedEntry?.ProgId;
    public string SelectedShellNewModeText => SelectedEntry?.ShellNewMode;
    /// <summary>
    /// BitmapSource comes from System.Windows.Media.Imaging and can be used directly as the source
    /// of a WPF Image.
    /// </summary>
    public BitmapSource SelectedIconSource => SelectedItem?.IconSource;
    public bool SelectedHasIcon => SelectedItem?.HasIcon == true;
    public string SelectedCommandText => HasSelectedItem ? $"{SelectedEntry.CommandPath} {SelectedEntry.CommandArguments}".Trim() : null;

    /// <summary>
    /// The scanned entry behind the selected row.
    /// </summary>
    private ShellMenuEntry SelectedEntry => SelectedItem?.Descriptor.RegistryPath == null ? null : scanner.Find(SelectedItem.Descriptor.RegistryPath);

    private IEnumerable<App.Views.MenuItemViewModel> AllRows => Flatten(allItems);

    private IEnumerable<App.Views.MenuItemViewModel> VerbRows => AllRows.Where(row => row.Descriptor.CanToggle && CanChange(row));

    public ShellMenuEditorViewModel()
    {
        scanner = new RegistryTweakScanner(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Program", "shell-menu-backup.json"),
            () => new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator));
        textMatcher = (text, query) => text?.IndexOf(query, StringComparison.CurrentCultureIgnoreCase) >= 0;
        allItems = new List<App.Views.MenuItemViewModel>();
        targets = new System.Collections.ObjectModel.ObservableCollection<ShellTarget>(scanner.Targets);
        IsWindows11 = OperatingSystem.IsWindowsVersionAtLeast(10, 0, 22000);
        menuSurfaceOptions = new System.Collections.ObjectModel.ObservableCollection<DisplayLabel> { new DisplayLabel("Classic menu") };
        if (IsWindows11)
        {
            menuSurfaceOptions.Add(new DisplayLabel("Windows 11 menu"));
        }
        previewItems = new System.Collections.ObjectModel.ObservableCollection<App.Views.MenuItemViewModel>();
        currentPreviewItems = new System.Collections.ObjectModel.ObservableCollection<App.Views.MenuItemViewModel>();
        IsAdministrator = scanner.IsElevated;
        refreshCommand = new RelayCommand(() => Refresh());
        disableCurrentCommand = new RelayCommand(_ => Change(Scope(), entry => scanner.SetDisabled(entry, true), "Disabled."), _ => CanDisableCurrent);
        enableCurrentCommand = new RelayCommand(_ => Change(Scope(), entry => scanner.SetDisabled(entry, false), "Enabled."), _ => CanEnableCurrent);
        disableAllCommand = new RelayCommand(_ => Change(Entries(AllRows.Where(CanChange)), entry => scanner.SetDisabled(entry, true), "All disabled."), _ => CanDisableAll);
        enableAllCommand = new RelayCommand(_ => Change(Entries(AllRows.Where(CanChange)), entry => scanner.SetDisabled(entry, false), "All enabled."), _ => CanEnableAll);
        toggleVisibilityCommand = new RelayCommand(row => SetHidden(Row(row).Descriptor.IsVisible, Entries(new[] { Row(row) })), row => VerbRows.Contains(Row(row)));
        toggleCurrentVisibilityCommand = new RelayCommand(_ => SetHidden(SelectedItem.Descriptor.IsVisible, Scope()), _ => CanToggleCurrentVisibility);
        toggleAllVisibilityCommand = new RelayCommand(_ => SetHidden(VerbRows.Any(row => row.Descriptor.IsVisible), Entries(VerbRows)), _ => CanToggleAllVisibility);
        deleteCurrentCommand = new RelayCommand(_ => Change(Scope(), scanner.Delete, "Deleted; Restore brings it back."), _ => CanDeleteCurrent);
        deleteAllCommand = new RelayCommand(_ => Change(Entries(allItems), scanner.Delete, "All deleted; Restore brings them back."), _ => CanDeleteAll);
        restoreCommand = new RelayCommand(_ => Change(() => scanner.Restore(SelectedTarget.ClassKey), "The deleted entries are back."), _ => CanRestore);
        saveCommand = new RelayCommand(_ => Change(new[] { SelectedEntry }, entry => scanner.SaveVerb(entry, Edited(EditableTitle, snapshotTitle), Edited(EditableIconPath, snapshotIconPath), Edited(EditableCommandPath, snapshotCommandPath), Edited(EditableCommandArguments, snapshotCommandArguments)), "Saved."), _ => CanSave);
        showInWindows11MenuCommand = new RelayCommand(_ => Change(scanner.ShowFullMenu, "Windows 11 shows the full menu once Explorer restarts."), _ => CanShowInWindows11Menu);
        restartExplorerCommand = new RelayCommand(() => RestartExplorer());
        previewBackCommand = new RelayCommand(_ => OpenPreview(previewParent?.Parent), _ => CanNavigatePreviewBack);
        clearSearchCommand = new RelayCommand(() => SearchText = string.Empty);
        SelectedMenuSurfaceOption = menuSurfaceOptions[0];
        SelectedTarget = targets[0];
    }

    /// <summary>
    /// The rows of the scanned entries; an entry whose parent was scanned before it is that row's child.
    /// </summary>
    internal static List<App.Views.MenuItemViewModel> CreateRows(IEnumerable<ShellMenuEntry> entries, RegistryTweakScanner scanner)
    {
        List<ShellMenuEntry> list = entries.ToList();
        Dictionary<string, App.Views.MenuItemViewModel> rows = new Dictionary<string, App.Views.MenuItemViewModel>();
        List<App.Views.MenuItemViewModel> top = new List<App.Views.MenuItemViewModel>();
        foreach (ShellMenuEntry entry in list)
        {
            bool hidden = RegistryTweakScanner.IsHidden(entry);
            App.Views.MenuItemViewModel row = new App.Views.MenuItemViewModel(new MenuDescriptor(entry.ItemId, entry.IconPath, entry.Clsid ?? $"{entry.CommandPath} {entry.CommandArguments}".Trim(), hidden ? "Shift+right-click" : null, RegistryTweakScanner.IsMachineEntry(entry), !hidden)
            {
                Kind = entry.ItemKind,
                Title = entry.Title,
                IsEnabled = !scanner.IsDisabled(entry),
                CanToggle = entry.Clsid == null,
                ShowsSubmenuIndicator = list.Any(child => child.ParentItemId == entry.ItemId),
            });
            if (entry.ParentItemId != null && rows.TryGetValue(entry.ParentItemId, out App.Views.MenuItemViewModel parent))
            {
                row.Parent = parent;
                parent.Children.Add(row);
            }
            else
            {
                top.Add(row);
            }
            rows[entry.ItemId] = row;
        }
        return top;
    }

    private async void Refresh(string status = null)
    {
        ShellTarget target = SelectedTarget;
        int version = ++loadVersion;
        string selectedPath = SelectedItem?.Descriptor.RegistryPath;
        string openPath = previewParent?.Descriptor.RegistryPath;
        IsBusy = isRefreshing = true;
        Update();
        try
        {
            List<App.Views.MenuItemViewModel> rows = await Task.Run(() => CreateRows(scanner.Scan(target), scanner));
            if (version != loadVersion)
            {
                return;
            }
            allItems.Clear();
            allItems.AddRange(rows);
            StatusText = status ?? $"{AllRows.Count()} entries for {target.DisplayName}.";
        }
        catch (Exception e)
        {
            StatusText = e.Message;
        }
        IsBusy = isRefreshing = false;
        isInitialized = true;
        SelectedItem = AllRows.FirstOrDefault(row => row.Descriptor.RegistryPath == selectedPath);
        Select(SelectedItem, false);
        previewParent = AllRows.FirstOrDefault(row => row.Descriptor.RegistryPath == openPath);
        ShowRows();
    }

    /// <summary>
    /// Shows the rows that match the search; the Windows 11 menu, short of its full form, holds
    /// them under Show more options.
    /// </summary>
    private void ShowRows()
    {
        bool Matches(App.Views.MenuItemViewModel row) => string.IsNullOrEmpty(SearchText) || textMatcher(row.DisplayTitle, SearchText) || row.Children.Any(Matches);
        List<App.Views.MenuItemViewModel> rows = allItems.Where(Matches).ToList();
        App.Views.MenuItemViewModel more = null;
        if (IsWindows11MenuSelected && !scanner.ShowsFullMenu)
        {
            more = new App.Views.MenuItemViewModel(new MenuDescriptor { Title = "Show more options", IsEnabled = true, ShowsSubmenuIndicator = true });
            rows.ForEach(more.Children.Add);
        }
        allItems.ForEach(row => row.Parent = more);
        previewItems.Clear();
        foreach (App.Views.MenuItemViewModel row in more == null ? rows : new List<App.Views.MenuItemViewModel> { more })
        {
            previewItems.Add(row);
        }
        OpenPreview(previewParent != null && rows.Contains(Ancestors(previewParent).Last()) ? previewParent : null);
    }

    private void OpenPreview(App.Views.MenuItemViewModel parent)
    {
        previewParent = parent;
        currentPreviewItems.Clear();
        foreach (App.Views.MenuItemViewModel row in parent?.Children ?? previewItems)
        {
            currentPreviewItems.Add(row);
        }
        Update();
    }

    /// <summary>
    /// Selects the row, takes its verb's parts to edit, and opens its submenu.
    /// </summary>
    private void Select(App.Views.MenuItemViewModel row, bool open = true)
    {
        if (row == null)
        {
            return;
        }
        SelectedItem = row;
        ShellMenuEntry entry = SelectedEntry;
        EditableTitle = snapshotTitle = entry?.Title;
        EditableIconPath = snapshotIconPath = entry?.IconPath;
        EditableCommandPath = snapshotCommandPath = entry?.CommandPath;
        EditableCommandArguments = snapshotCommandArguments = entry?.CommandArguments;
        if (open && row.HasChildren)
        {
            OpenPreview(row);
        }
        Update();
    }

    private IEnumerable<ShellMenuEntry> Scope() =>
        !HasSelectedItem ? Array.Empty<ShellMenuEntry>() : ApplyToAllScopes ? scanner.InAllHives(SelectedEntry) : new[] { SelectedEntry };

    private IEnumerable<ShellMenuEntry> Entries(IEnumerable<App.Views.MenuItemViewModel> rows) =>
        rows.Select(row => scanner.Find(row.Descriptor.RegistryPath)).Where(entry => entry != null);

    private bool CanChange(App.Views.MenuItemViewModel row) =>
        row?.Descriptor.RegistryPath != null && (IsAdministrator || !row.Descriptor.RequiresAdmin);

    /// <summary>
    /// The row a row's own button hands over, else the selected one.
    /// </summary>
    private App.Views.MenuItemViewModel Row(object row) => row as App.Views.MenuItemViewModel ?? SelectedItem;

    private void SetHidden(bool hide, IEnumerable<ShellMenuEntry> entries) =>
        Change(entries, entry => scanner.SetHidden(entry, hide), hide ? "Hidden: Shift+right-click shows it." : "Shown.");

    private void Change(IEnumerable<ShellMenuEntry> entries, Action<ShellMenuEntry> change, string done) =>
        Change(() =>
        {
            foreach (ShellMenuEntry entry in entries.ToList())
            {
                change(entry);
            }
        }, done);

    /// <summary>
    /// Makes the change, then scans again; a change that fails says why in the status.
    /// </summary>
    private void Change(Action change, string done)
    {
        string status = done;
        try
        {
            change();
        }
        catch (Exception e) when (e is UnauthorizedAccessException or SecurityException)
        {
            status = "Run as administrator to change the machine's entries.";
        }
        catch (Exception e)
        {
            status = e.Message;
        }
        Refresh(status);
    }

    private static string Edited(string value, string snapshot) => value == snapshot ? null : value ?? string.Empty;

    private async void RestartExplorer()
    {
        foreach (Process explorer in Process.GetProcessesByName("explorer"))
        {
            explorer.Kill();
        }
        await Task.Delay(2000);
        if (Process.GetProcessesByName("explorer").Length == 0)
        {
            Process.Start(new ProcessStartInfo("explorer.exe") { UseShellExecute = true });
        }
        StatusText = "Explorer restarted.";
        Update();
    }

    private static IEnumerable<App.Views.MenuItemViewModel> Flatten(IEnumerable<App.Views.MenuItemViewModel> rows) =>
        rows.SelectMany(row => Flatten(row.Children).Prepend(row));

    private static IEnumerable<App.Views.MenuItemViewModel> Ancestors(App.Views.MenuItemViewModel row)
    {
        for (; row != null; row = row.Parent)
        {
            yield return row;
        }
    }

    /// <summary>
    /// Every binding reads the view model again.
    /// </summary>
    private void Update() => OnPropertyChanged(string.Empty);
}
