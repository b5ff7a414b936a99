/*
 * Presents one tweak definition as a switch with force-on, force-off and custom-value commands,
 * and runs an in-place editor for it. Every action that touches the machine goes through RunAsync,
 * which does the work on a worker thread and then reads back the state, the first step's value and
 * a status. Edit is called twice: first it fills the B buffers and a deep copy of the steps, then
 * it writes them back, saves the file, calls the saved callback and reads the tweak again. The
 * icon picker loads a distinct list of icon kinds into AllIcons one page at a time.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using Material.Icons;
using Newtonsoft.Json;

/// <summary>
/// One of the user's own tweaks: its switch, force on and off, a custom value, and its editor
/// (name, description, an icon picked by page, and registry, task, bcdedit and device steps),
/// saved with the program's data.
/// </summary>
internal sealed class TweakViewModel2 : ObservableModel
{
    /// <summary>
    /// Page size for the picker. With N icon kinds there are ceil(N / 60) pages, so 125 kinds give
    /// 3 pages, the last holding 5.
    /// </summary>
    private const int IconsPerPage = 60;
    /// <summary>
    /// GetValues returns one entry per enum name, so aliases sharing a value would repeat; Distinct
    /// keeps each value once, which keeps paging and IndexOf consistent.
    /// </summary>
    private static readonly MaterialIconKind[] IconKinds = Enum.GetValues<MaterialIconKind>().Distinct().ToArray();
    /// <summary>
    /// Called with this instance after Edit has saved the definition to its file.
    /// </summary>
    private readonly Action<TweakViewModel2> saved;
    private string nameB;
    private string descB;
    private MaterialIconKind iconB;
    private bool choosingIcon;
    private int iconPage;
    private ObservableCollection<TweakEditorViewModel> tweakStepsScript;
    private ObservableCollection<TweakEditorViewModel> tweakStepsDouble;
    private bool onEdit;
    private bool? isChecked;
    private string currentCustomValue;
    private bool? isScript;
    private Visibility addVisibility;

    /// <summary>
    /// Builds every command from the definition, then starts a read of the machine's current state
    /// without awaiting it.
    /// </summary>
    internal TweakViewModel2(TweakDefinition definition, Action<TweakViewModel2> saved)
    {
        this.definition = definition;
        this.saved = saved;
        tweakKey = definition.Id.ToString();
        // A name the enum does not know falls back to Puzzle; TryParse also accepts a numeric
        // string, which parses even when no named kind has that value.
        Icon = Enum.TryParse(definition.IconPath, out MaterialIconKind icon) ? icon : MaterialIconKind.Puzzle;
        IsEditable = definition.IsEditable;
        AddVisibility = Visibility.Collapsed;
        DoubleCBVisibility = definition.IsScript ? Visibility.Collapsed : Visibility.Visible;
        ScriptVisibility = definition.IsScript ? Visibility.Visible : Visibility.Collapsed;
        // WarnText depends on WillBrake, so this visibility reflects the list as it is at
        // construction.
        WarnTextVisibility = string.IsNullOrEmpty(WarnText) ? Visibility.Collapsed : Visibility.Visible;
        // Stays empty until the picker is first opened, so the icon list is not built for tweaks
        // that are never edited.
        AllIcons = new ObservableCollection<MaterialIconKind>();
        // These type strings are the ones AddStep switches on; any string other than Registry or
        // Bcdedit gets the Disabled and Enabled values.
        addRegistryCommand = new RelayCommand(() => AddStep("Registry"));
        addTaskCommand = new RelayCommand(() => AddStep("Task"));
        addBcdeditCommand = new RelayCommand(() => AddStep("Bcdedit"));
        addDeviceCommand = new RelayCommand(() => AddStep("Device"));
        ChangeIcon = new RelayCommand(() =>
        {
            ChoosingIcon = !ChoosingIcon;
            // The page is loaded only on the first opening; later openings show whatever page was
            // last viewed.
            if (ChoosingIcon && AllIcons.Count == 0)
            {
                // The first page shown is the one holding the current choice: index 130 with 60
                // per page gives page 2. An unknown kind gives IndexOf -1, and -1 / 60 truncates
                // to page 0.
                ShowIconPage(Array.IndexOf(IconKinds, IconB) / IconsPerPage);
            }
        });
        // Both buttons can step past the ends, because ShowIconPage clamps the page anyway; the
        // CanExecute checks only keep the buttons disabled at the limits.
        PreviousIconPageCommand = new RelayCommand(_ => ShowIconPage(IconPage - 1), _ => HasPreviousIconPage);
        NextIconPageCommand = new RelayCommand(_ => ShowIconPage(IconPage + 1), _ => HasNextIconPage);
        IconChangeRequest = new RelayCommand(kind =>
        {
            // Only the editor buffer changes; Icon itself is updated when the edit is saved.
            IconB = (MaterialIconKind)kind;
            ChoosingIcon = false;
        });
        EditCommand = new RelayCommand(_ => Edit(), _ => IsEditable);
        // Cancel leaves the B buffers and step lists as they are; the next Edit overwrites them
        // from the definition, so nothing carries over.
        CancelEditCommand = new RelayCommand(() =>
        {
            ChoosingIcon = false;
            OnEdit = false;
        });
        // Applies regardless of the current state, then reads the result back, so it can also
        // repair a partly applied tweak.
        ForceOn = new RelayCommand(() => _ = RunAsync(() => definition.Apply(true)));
        ForceOff = new RelayCommand(() => _ = RunAsync(() => definition.Apply(false)));
        CustomOkCmd = new RelayCommand(() =>
        {
            // The value is copied to a local before the work is queued, so the worker thread
            // writes what was confirmed even if CustomValue changes later.
            string value = CustomValue;
            CustomValueChangerVisible = false;
            // The same value is written to every step; a definition without steps writes nothing,
            // and RunAsync returns early for it anyway.
            _ = RunAsync(() => (definition.Tweaks ?? new List<RegistryTweak2>()).ForEach(t => t.Write(value)));
        });
        // Reads the state only; a null action means nothing is applied.
        _ = RunAsync(null);
    }

    /// <summary>
    /// These public fields are exposed again through the AddRegistry, AddTask, AddBcdedit and
    /// AddDevice properties further down.
    /// </summary>
    public RelayCommand addRegistryCommand;
    public RelayCommand addTaskCommand;
    public RelayCommand addBcdeditCommand;
    public RelayCommand addDeviceCommand;
    private bool initialized;
    private readonly TweakDefinition definition;
    private readonly List<RegistryTweak2> registryTweaks;
    private readonly bool isChildTweak;
    internal ProfileSelectionModel cacheEntry;
    internal Type targetType;
    private readonly string tweakKey;
    internal bool isRestored;
    private Task loadTask;
    private Task refreshTask;
    private byte[] iconData;
    private string iconPath;
    private bool iconsLoaded;
    private bool childrenLoaded;
    public List<TweakViewModel2> childrenList;
    public List<TweakViewModel> tweakInfoList;
    private bool interactionEnabled;
    public Visibility warnVisibility;
    public string warnTextField;
    public MaterialIconKind alertIconField;
    public bool? doubleCheckState;
    public Visibility descriptionVisibilityField;
    private Visibility childListVisibility;
    public string statusText;
    private bool? previousCheckState;
    private bool isApplying;
    private CancellationTokenSource ramUsageCancellation;
    private bool isUpdatingCheck;
    private bool suppressApply;
    public bool customValueChangerOpen;
    public string customValueText;
    private CancellationTokenSource statusCancellation;

    public string NameB { get => nameB; set => SetProperty(ref nameB, value); }

    public string DescB { get => descB; set => SetProperty(ref descB, value); }

    public ObservableCollection<MaterialIconKind> AllIcons { get; }

    public int IconPage
    {
        get => iconPage;
        private set
        {
            // The page number drives the display text and both boundary checks, so each of them is
            // notified along with it.
            SetProperty(ref iconPage, value);
            OnPropertyChanged(nameof(IconPageDisplay));
            OnPropertyChanged(nameof(HasPreviousIconPage));
            OnPropertyChanged(nameof(HasNextIconPage));
        }
    }

    /// <summary>
    /// This is integer ceiling division: (N + 59) / 60, so 120 kinds give 2 pages and 121 give 3.
    /// </summary>
    private int IconPageCount => (IconKinds.Length + IconsPerPage - 1) / IconsPerPage;

    /// <summary>
    /// Shown one-based, so page 0 of 3 reads "1 / 3".
    /// </summary>
    public string IconPageDisplay => $"{IconPage + 1} / {IconPageCount}";

    public bool HasPreviousIconPage => IconPage > 0;

    public bool HasNextIconPage => IconPage < IconPageCount - 1;

    public MaterialIconKind IconB { get => iconB; set => SetProperty(ref iconB, value); }

    public bool ChoosingIcon { get => choosingIcon; set => SetProperty(ref choosingIcon, value); }

    public bool? IsScript { get => isScript; set => SetProperty(ref isScript, value); }

    public RelayCommand ChangeIcon { get; }

    public RelayCommand PreviousIconPageCommand { get; }

    public RelayCommand NextIconPageCommand { get; }

    public RelayCommand IconChangeRequest { get; }

    public RelayCommand CancelEditCommand { get; }

    public ObservableCollection<TweakEditorViewModel> TweakStepsScript { get => tweakStepsScript; set => SetProperty(ref tweakStepsScript, value); }

    public ObservableCollection<TweakEditorViewModel> TweakStepsDouble { get => tweakStepsDouble; set => SetProperty(ref tweakStepsDouble, value); }

    public RelayCommand AddRegistry => addRegistryCommand;

    public RelayCommand AddTask => addTaskCommand;

    public RelayCommand AddBcdedit => addBcdeditCommand;

    public RelayCommand AddDevice => addDeviceCommand;

    public string WikiArticlePath { get; }

    public ObservableCollection<TweakViewModel2> Childs { get; set; }

    /// <summary>
    /// Name and Description read through the definition, so they have no backing field and Edit
    /// raises their change by hand after saving.
    /// </summary>
    public string Name => definition.Name;

    public string QuickDesk { get; }

    public bool HasQuickDesk { get; }

    public bool HasSimpleDesk { get; }

    public string DescriptionShort { get; }

    public string DescriptionLong { get; }

    public string Recommendation { get; }

    public string Consider { get; }

    public string GroupName { get; }

    public string CategoryGroupKey { get; }

    public Visibility ModeVisibility { get; }

    public string CategoryHeader { get; set; }

    public Visibility CategoryHeaderVisibility { get; }

    public bool ShowIncluded { get; }

    public MaterialIconKind Icon { get; set; }

    public Brush ModeIconBrush { get; }

    public string ModeIconToolTip { get; }

    public List<TweakViewModel> TweakInfoVMs { get; }

    public string CurrentValueType { get; set; }

    internal bool hasWarnings { get; }

    internal bool hasDescriptionExtra { get; }

    internal bool hasInfoNotes { get; }

    public bool IsInteractionEnabled { get; }

    public Visibility AlertVisibility { get; set; }

    public string AlertText { get; set; }

    public string NoSupportText { get; set; }

    public MaterialIconKind AlertIcon { get; set; }

    public bool ShowFullDescription { get; set; }

    public Visibility ConsiderVisibility { get; }

    public List<string> WillBrake => definition.WillBrake;

    public Visibility WarnTextVisibility { get; set; }

    public Visibility DescriptionVisibility { get; set; }

    public Visibility DescriptionVisibilityReverted { get; }

    /// <summary>
    /// A list such as Store and Xbox gives "Stops working: Store, Xbox"; a null or empty list gives
    /// null.
    /// </summary>
    public string WarnText => WillBrake?.Count > 0 ? "Stops working: " + string.Join(", ", WillBrake) : null;

    public string Description => definition.Description;

    public string TmType { get; }

    public bool IsCheckReversed { get; }

    public bool ShowDescription { get; set; }

    public string CurrentRamUsageText { get; private set; }

    public Visibility CurrentRamUsageVisibility { get; private set; }

    public string CurrentRamUsageToolTip { get; private set; }

    public bool IsCurrentRamUsageApproximate { get; private set; }

    public bool ShowTweaks { get; set; }

    public bool OnEdit { get => onEdit; set => SetProperty(ref onEdit, value); }

    public Visibility AddVisibility { get => addVisibility; set => SetProperty(ref addVisibility, value); }

    public Visibility ApplyVisibility { get; set; }

    public Visibility DoubleCBVisibility { get; set; }

    public Style DoubleCheckBoxStyle { get; private set; }

    public Visibility MultiVisibility { get; set; }

    public Visibility CustomVisibility { get; set; }

    public Visibility ImportVisibility { get; set; }

    public Visibility ScriptVisibility { get; set; }

    public Visibility DebloatVisibility { get; set; }

    public Visibility NoSupportVisibility { get; }

    public Visibility ProVisibility { get; }

    public Visibility ExpVisibility { get; }

    public string ExpToolTip { get; }

    public Visibility ForceOnOffVisibility { get; }

    public bool SignVisibility { get; }

    public bool ShowChildList { get; set; }

    public bool? CurrentStatusDouble { get; set; }

    public bool? DoubleSwitchIsChecked { get; set; }

    /// <summary>
    /// The tweak's state on the machine; setting it switches the tweak on or off.
    /// </summary>
    public bool? IsChecked
    {
        get => isChecked;
        set
        {
            // Applies only when SetProperty reports a change and the value is not null. It also
            // skips while isUpdatingCheck is set, so RunAsync's read-back does not apply the tweak
            // again.
            if (SetProperty(ref isChecked, value) && value.HasValue && !isUpdatingCheck)
            {
                // RunAsync runs the apply on a worker thread and then sets IsChecked to the state
                // it actually reads back.
                _ = RunAsync(() => definition.Apply(value.Value));
            }
        }
    }

    public ObservableCollection<MultiValue> MultiValues { get; set; }

    public ObservableCollection<LabelItem> CustomValues { get; set; }

    public LabelItem CurrentCustomSelectedValue { get; set; }

    public LabelItem CustomSelectedValue { get; set; }

    public int? CurrentSelectedIndex { get; set; }

    public int? SelectedIndex { get; set; }

    public bool HasChanges { get; }

    public bool CustomValueChangerVisible { get => customValueChangerOpen; set => SetProperty(ref customValueChangerOpen, value); }

    /// <summary>
    /// The value the machine holds for the tweak's first step.
    /// </summary>
    public string CurrentCustomValue { get => currentCustomValue; set => SetProperty(ref currentCustomValue, value); }

    public string CustomValue { get => customValueText; set => SetProperty(ref customValueText, value); }

    public RelayCommand CustomOkCmd { get; }

    public bool IsEditable { get; set; }

    public RelayCommand ForceOn { get; }

    public RelayCommand ForceOff { get; }

    public RelayCommand EditCommand { get; }

    public string Status { get => statusText; set => SetProperty(ref statusText, value); }

    public SolidColorBrush StatusForeground { get; set; }

    public double StatusOpacity { get; set; }

    internal void RemoveStep(TweakEditorViewModel step)
    {
        // A step lives in only one list, and removing it from the other does nothing. The null
        // checks cover lists that no Edit has created yet.
        TweakStepsScript?.Remove(step);
        TweakStepsDouble?.Remove(step);
    }

    /// <summary>
    /// A new step of the type, with the values that switch it on and off, in the list of the kind
    /// of tweak being edited.
    /// </summary>
    private void AddStep(string tweakType)
    {
        (string on, string off) = tweakType switch
        {
            "Registry" => ("1", "0"),
            "Bcdedit" => ("Yes", null),
            _ => ("Disabled", "Enabled"),
        };
        // Registry steps switch between 1 and 0 in the handler format at HandlerNames[1]. Bcdedit
        // turns on with Yes, and its Off entry names DeleteValue instead of holding a value. Path
        // and Key start empty for the editor to fill in. The step joins the script list only when
        // IsScript is true, so null goes to the double list.
        RegistryTweak2 step = new RegistryTweak2
        {
            TweakType = tweakType,
            Path = "",
            Key = "",
            ValueFormat = tweakType == "Registry" ? SettingConstants.HandlerNames[1] : null,
            Values =
            [
                new ValueDescriptor { ValueTypes = ["On"], Value = on },
                off == null ? new ValueDescriptor { ValueTypes = ["Off"], ValueName = SettingConstants.DeleteValue } : new ValueDescriptor { ValueTypes = ["Off"], Value = off },
            ],
        };
        (IsScript == true ? TweakStepsScript : TweakStepsDouble).Add(new TweakEditorViewModel(step, this));
    }

    private void ShowIconPage(int page)
    {
        // Out-of-range pages are pulled back: -1 becomes 0, and 5 of 3 pages becomes 2.
        IconPage = Math.Clamp(page, 0, IconPageCount - 1);
        AllIcons.Clear();
        // The slice for page 2 with 125 kinds skips 120 and takes the remaining 5.
        foreach (MaterialIconKind kind in IconKinds.Skip(IconPage * IconsPerPage).Take(IconsPerPage))
        {
            AllIcons.Add(kind);
        }
    }

    /// <summary>
    /// Opens the editor on a copy of the tweak's steps; a second Edit saves the edits into the
    /// tweak and its file (Cancel drops them).
    /// </summary>
    private void Edit()
    {
        // On the first call, the buffers are loaded from the definition and the method returns
        // without saving.
        if (!OnEdit)
        {
            NameB = definition.Name;
            DescB = definition.Description;
            IconB = Icon;
            IsScript = definition.IsScript;
            // A JSON round trip with the same settings gives independent copies, so editing steps
            // leaves definition.Tweaks untouched until the save.
            List<RegistryTweak2> steps = JsonConvert.DeserializeObject<List<RegistryTweak2>>(JsonConvert.SerializeObject(definition.Tweaks ?? new List<RegistryTweak2>(), SerializedNameContractResolver.Settings), SerializedNameContractResolver.Settings);
            ObservableCollection<TweakEditorViewModel> editors = new ObservableCollection<TweakEditorViewModel>(steps.Select(t => new TweakEditorViewModel(t, this)));
            // All copied steps start in the list that matches the current type, and the other list
            // starts empty.
            TweakStepsScript = definition.IsScript ? editors : new ObservableCollection<TweakEditorViewModel>();
            TweakStepsDouble = definition.IsScript ? new ObservableCollection<TweakEditorViewModel>() : editors;
            OnEdit = true;
            return;
        }
        definition.Name = NameB;
        definition.Description = DescB;
        definition.IconPath = IconB.ToString();
        definition.Type = IsScript == true ? "Script" : "Double";
        // Steps from both lists are kept, double steps first. The first of them becomes Tweaks[0],
        // which RunAsync reads for CurrentCustomValue.
        definition.Tweaks = TweakStepsDouble.Concat(TweakStepsScript).Select(t => t.registryTarget).ToList();
        definition.Save(TweakDefinition.CustomFolder);
        Icon = IconB;
        DoubleCBVisibility = definition.IsScript ? Visibility.Collapsed : Visibility.Visible;
        ScriptVisibility = definition.IsScript ? Visibility.Visible : Visibility.Collapsed;
        OnEdit = false;
        ChoosingIcon = false;
        // These properties have no SetProperty backing, or read through the definition, so the
        // view learns of their new values only through these calls.
        foreach (string name in new[] { nameof(Name), nameof(Description), nameof(Icon), nameof(DoubleCBVisibility), nameof(ScriptVisibility) })
        {
            OnPropertyChanged(name);
        }
        saved?.Invoke(this);
        // Reads the state again because the saved steps may differ from the ones last read.
        _ = RunAsync(null);
    }

    /// <summary>
    /// Does the work, if any, then reads the tweak back: its state, the value of its first step,
    /// and the status (or the error).
    /// </summary>
    private async System.Threading.Tasks.Task RunAsync(Action work)
    {
        // With no steps there is nothing to read, so the work is skipped as well; this also keeps
        // Tweaks[0] below in range.
        if ((definition.Tweaks ?? new List<RegistryTweak2>()).Count == 0)
        {
            return;
        }
        try
        {
            (bool? state, string current) = await System.Threading.Tasks.Task.Run(() =>
            {
                // The work and both reads run on the thread pool; the assignments after the await
                // resume on the awaiting context.
                work?.Invoke();
                return (definition.ReadState(), definition.Tweaks[0].Read());
            });
            // The guard stops the IsChecked setter from applying the state it has just read. If
            // the worker throws, the await throws before the flag is ever set.
            isUpdatingCheck = true;
            IsChecked = state;
            isUpdatingCheck = false;
            CurrentCustomValue = current;
            // For script tweaks the status is empty after a plain read and Done after work.
            // Otherwise true shows lang.Enabled, false shows lang.Disabled, and null shows Partly
            // applied.
            Status = definition.IsScript ? (work == null ? null : "Done") : state == true ? lang.Enabled : state == false ? lang.Disabled : "Partly applied";
        }
        catch (Exception e)
        {
            // Any failure, whether in the work or in the reads, replaces the status with its
            // message, and IsChecked and the custom value keep their last values.
            Status = e.Message;
        }
    }
}
