/*
 * View model for one tweak or debloat entry in the UI, backed by an AppPackage whose Description
 * and Type it exposes directly. It holds display texts, the icon and icon-picker state, editor
 * step lists and add commands, child entries, alert and warning text, selection state for multi
 * and custom values, and a status badge. Most properties just read and write a field. A few are
 * computed on every read from other members, so their result follows whatever those members hold
 * at that moment.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using Material.Icons;

internal sealed class DebloatItem : NotifyingModel
{
    private string nameB;
    private string descB;
    private MaterialIconKind iconB;
    private bool choosingIcon;
    /// <summary>
    /// Nullable, so it can be true, false or not yet known.
    /// </summary>
    private bool? isScript;
    private DelegateCommand changeIcon;
    private DelegateCommand iconChangeRequest;
    private DelegateCommand cancelEditCommand;
    private ObservableCollection<TweakEditorViewModel> tweakStepsScript;
    private ObservableCollection<TweakEditorViewModel> tweakStepsDouble;
    /// <summary>
    /// The four add commands are public fields and can be assigned from outside; AddRegistry,
    /// AddTask, AddBcdedit and AddDevice only read them.
    /// </summary>
    public DelegateCommand addRegistryCommand;
    public DelegateCommand addTaskCommand;
    public DelegateCommand addBcdeditCommand;
    public DelegateCommand addDeviceCommand;
    private bool loaded;
    /// <summary>
    /// Readonly and not null-checked: Description and TmType dereference it on every read, so it
    /// must be set before those values are evaluated.
    /// </summary>
    private readonly AppPackage package;
    internal FormatterHost formatterHost;
    internal Type itemType;
    public bool isChild;
    public List<DebloatItem> childList;
    private ObservableCollection<DebloatItem> childs;
    private string name;
    private string quickDesk;
    private bool hasQuickDesk;
    private bool hasSimpleDesk;
    private string descriptionShort;
    private string descriptionLong;
    private string recommendation;
    private MaterialIconKind icon;
    public List<RegistryItem> tweakInfoVMs;
    private string currentValueType;
    /// <summary>
    /// These public alert and warning fields back AlertVisibility, AlertText, AlertIcon,
    /// WarnTextVisibility and WarnText, so writing either the field or the property changes the
    /// same value.
    /// </summary>
    public Visibility alertVisibilityValue;
    public string alertTextValue;
    public MaterialIconKind alertIconValue;
    public bool? alertState;
    public Visibility warnTextVisibilityValue;
    /// <summary>
    /// Visibility fields left unassigned start as Visible, the zero value of the WPF Visibility
    /// enum, so an unset panel is shown.
    /// </summary>
    private Visibility descriptionVisibility;
    private Visibility extraVisibility;
    public string warnTextValue;
    private bool? reversedState;
    private bool showDescription;
    private bool showTweaks;
    private bool onEdit;
    private Visibility addVisibility;
    private Visibility applyVisibility;
    private Visibility doubleCBVisibility;
    private Visibility doubleReversedCBVisibility;
    private Visibility multiVisibility;
    private Visibility customVisibility;
    private Visibility importVisibility;
    private Visibility scriptVisibility;
    private Visibility debloatVisibility;
    private bool showChildList;
    private bool? currentStatusDouble;
    private bool changed;
    private bool isEditable;
    private bool? isChecked;
    private ObservableCollection<ColoredLabel> multiValues;
    private ObservableCollection<LabeledItem> customValues;
    private LabeledItem currentCustomSelectedValue;
    private LabeledItem customSelectedValue;
    private int? currentSelectedIndex;
    private int? selectedIndex;
    public bool customValueChangerVisible;
    private string currentCustomValue;
    public string customTextValue;
    private DelegateCommand customOkCmd;
    private DelegateCommand editCommand;
    /// <summary>
    /// Status badge defaults are the text Stable, a new green brush per item and opacity 0.30;
    /// because each item owns its brush, changing one item's brush color leaves the others
    /// unchanged.
    /// </summary>
    private string status = "Stable";
    private SolidColorBrush statusForeground = new SolidColorBrush(Colors.Green);
    private double statusOpacity = 0.30;
    private CancellationTokenSource cancellation;

    public string NameB { get => nameB; set => nameB = value; }

    public string DescB { get => descB; set => descB = value; }

    /// <summary>
    /// Built once per item from every MaterialIconKind value through Enum.GetValues, so each
    /// DebloatItem carries its own full icon list, and the cost grows with the number of items.
    /// </summary>
    public ObservableCollection<MaterialIconKind> AllIcons { get; } = new ObservableCollection<MaterialIconKind>(Enum.GetValues(typeof(MaterialIconKind)).Cast<MaterialIconKind>());

    public MaterialIconKind IconB { get => iconB; set => iconB = value; }

    public bool ChoosingIcon { get => choosingIcon; set => choosingIcon = value; }

    public bool? IsScript { get => isScript; set => isScript = value; }

    public DelegateCommand ChangeIcon => changeIcon;

    public DelegateCommand IconChangeRequest => iconChangeRequest;

    public DelegateCommand CancelEditCommand => cancelEditCommand;

    public ObservableCollection<TweakEditorViewModel> TweakStepsScript { get => tweakStepsScript; set => tweakStepsScript = value; }

    public ObservableCollection<TweakEditorViewModel> TweakStepsDouble { get => tweakStepsDouble; set => tweakStepsDouble = value; }

    public DelegateCommand AddRegistry => addRegistryCommand;
    public DelegateCommand AddTask => addTaskCommand;
    public DelegateCommand AddBcdedit => addBcdeditCommand;
    public DelegateCommand AddDevice => addDeviceCommand;

    public ObservableCollection<DebloatItem> Childs { get => childs; set => childs = value; }

    public string Name => name;
    public string QuickDesk => quickDesk;
    public bool HasQuickDesk => hasQuickDesk;

    public bool HasSimpleDesk => hasSimpleDesk;
    public string DescriptionShort => descriptionShort;
    public string DescriptionLong => descriptionLong;
    public string Recommendation => recommendation;
    /// <summary>
    /// Get-only, so Consider can be set only in the constructor, and ConsiderVisibility stays fixed
    /// for the item's lifetime.
    /// </summary>
    public string Consider { get; }

    public string GroupName { get; }
    public bool ShowIncluded { get; }
    public MaterialIconKind Icon { get => icon; set => icon = value; }

    public List<RegistryItem> TweakInfoVMs => tweakInfoVMs;

    public string CurrentValueType { get => currentValueType; set => currentValueType = value; }

    /// <summary>
    /// True for zero to three tweaks, so 3 gives true and 4 gives false; tweakInfoVMs must be
    /// non-null because Count is read directly.
    /// </summary>
    internal bool HasFewTweaks => TweakInfoVMs.Count <= 3;
    /// <summary>
    /// Three examples: OnEdit true with 5 tweaks gives true, OnEdit true with 2 tweaks gives false,
    /// and OnEdit false always gives false.
    /// </summary>
    internal bool ShowTweakList => OnEdit && !HasFewTweaks;
    internal bool ShowEditHint { get; }

    public Visibility AlertVisibility { get => alertVisibilityValue; set => alertVisibilityValue = value; }
    public string AlertText { get => alertTextValue; set => alertTextValue = value; }
    public string NoSupportText { get; set; }
    public MaterialIconKind AlertIcon { get => alertIconValue; set => alertIconValue = value; }

    public bool ShowFullDescription { get; set; }

    /// <summary>
    /// Collapsed when Consider is null or empty, and Visible otherwise.
    /// </summary>
    public Visibility ConsiderVisibility => string.IsNullOrEmpty(Consider) ? Visibility.Collapsed : Visibility.Visible;

    public List<string> WillBrake { get; }

    public Visibility WarnTextVisibility { get => warnTextVisibilityValue; set => warnTextVisibilityValue = value; }
    public Visibility DescriptionVisibility { get => descriptionVisibility; set => descriptionVisibility = value; }
    /// <summary>
    /// Only Visible maps to Collapsed, while both Collapsed and Hidden map to Visible, so a Hidden
    /// description reverts to a shown one.
    /// </summary>
    public Visibility DescriptionVisibilityReverted => DescriptionVisibility == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;

    /// <summary>
    /// Read-only view of the public warnTextValue field, so the text is set through that field.
    /// </summary>
    public string WarnText => warnTextValue;
    public string Description => package.Description;

    public string TmType => package.Type;
    /// <summary>
    /// Case-sensitive ordinal match on the package type: "Registry" gives true, while "registry" or
    /// null gives false.
    /// </summary>
    public bool IsCheckReversed => TmType == "Registry";

    public bool ShowDescription { get => showDescription; set => showDescription = value; }

    public bool ShowTweaks { get => showTweaks; set => showTweaks = value; }

    public bool OnEdit { get => onEdit; set => onEdit = value; }

    public Visibility AddVisibility { get => addVisibility; set => addVisibility = value; }
    public Visibility ApplyVisibility { get => applyVisibility; set => applyVisibility = value; }
    public Visibility DoubleCBVisibility { get => doubleCBVisibility; set => doubleCBVisibility = value; }
    public Visibility DoubleReversedCBVisibility { get => doubleReversedCBVisibility; set => doubleReversedCBVisibility = value; }
    public Visibility MultiVisibility { get => multiVisibility; set => multiVisibility = value; }

    public Visibility CustomVisibility { get => customVisibility; set => customVisibility = value; }

    public Visibility ImportVisibility { get => importVisibility; set => importVisibility = value; }

    public Visibility ScriptVisibility { get => scriptVisibility; set => scriptVisibility = value; }

    public Visibility DebloatVisibility { get => debloatVisibility; set => debloatVisibility = value; }

    /// <summary>
    /// Recomputed on each read from NoSupportText, which has a public setter, so this visibility
    /// can change after construction.
    /// </summary>
    public Visibility NoSupportVisibility => string.IsNullOrEmpty(NoSupportText) ? Visibility.Collapsed : Visibility.Visible;

    public Visibility ProVisibility { get; }
    public Visibility ExpVisibility { get; }

    public Visibility ForceOnOffVisibility { get; }

    /// <summary>
    /// True when the child list is shown or there are no children. Because of short-circuiting,
    /// Childs is read only when ShowChildList is false, and it must then be non-null. For example,
    /// ShowChildList false with 2 children gives false.
    /// </summary>
    public bool SignVisibility => ShowChildList || Childs.Count == 0;

    public bool ShowChildList { get => showChildList; set => showChildList = value; }
    /// <summary>
    /// CurrentStatusDouble and IsChecked are nullable, so each can be on, off or undetermined.
    /// </summary>
    public bool? CurrentStatusDouble { get => currentStatusDouble; set => currentStatusDouble = value; }
    public bool? IsChecked { get => isChecked; set => isChecked = value; }

    public ObservableCollection<ColoredLabel> MultiValues { get => multiValues; set => multiValues = value; }

    public ObservableCollection<LabeledItem> CustomValues { get => customValues; set => customValues = value; }

    /// <summary>
    /// Current and selected values are kept in separate fields for the custom item, the index and
    /// the text, and nothing here copies one into the other.
    /// </summary>
    public LabeledItem CurrentCustomSelectedValue { get => currentCustomSelectedValue; set => currentCustomSelectedValue = value; }
    public LabeledItem CustomSelectedValue { get => customSelectedValue; set => customSelectedValue = value; }

    public int? CurrentSelectedIndex { get => currentSelectedIndex; set => currentSelectedIndex = value; }

    public int? SelectedIndex { get => selectedIndex; set => selectedIndex = value; }

    public bool HasChanges { get; }

    /// <summary>
    /// The public field customValueChangerVisible backs this property, and customTextValue backs
    /// CustomValue, so both can be written without going through the property.
    /// </summary>
    public bool CustomValueChangerVisible { get => customValueChangerVisible; set => customValueChangerVisible = value; }
    public string CurrentCustomValue { get => currentCustomValue; set => currentCustomValue = value; }
    public string CustomValue { get => customTextValue; set => customTextValue = value; }

    public DelegateCommand CustomOkCmd => customOkCmd;

    public bool IsEditable { get => isEditable; set => isEditable = value; }
    /// <summary>
    /// ForceOn, ForceOff and EditCommand have no setter; ForceOn and ForceOff can be assigned only
    /// in the constructor.
    /// </summary>
    public DelegateCommand ForceOn { get; }

    public DelegateCommand ForceOff { get; }

    public DelegateCommand EditCommand => editCommand;

    public string Status { get => status; set => status = value; }

    public SolidColorBrush StatusForeground { get => statusForeground; set => statusForeground = value; }

    public double StatusOpacity { get => statusOpacity; set => statusOpacity = value; }
}
