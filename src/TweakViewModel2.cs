using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using Material.Icons;

internal sealed class TweakViewModel2 : ObservableModel
{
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

    public string NameB { get; set; }

    public string DescB { get; set; }

    public ObservableCollection<MaterialIconKind> AllIcons { get; }

    public int IconPage { get; private set; }

    public string IconPageDisplay { get; }

    public bool HasPreviousIconPage { get; }

    public bool HasNextIconPage { get; }

    public MaterialIconKind IconB { get; set; }

    public bool ChoosingIcon { get; set; }

    public bool? IsScript { get; set; }

    public RelayCommand ChangeIcon { get; }

    public RelayCommand PreviousIconPageCommand { get; }

    public RelayCommand NextIconPageCommand { get; }

    public RelayCommand IconChangeRequest { get; }

    public RelayCommand CancelEditCommand { get; }

    public ObservableCollection<TweakStep> TweakStepsScript { get; set; }

    public ObservableCollection<TweakStep> TweakStepsDouble { get; set; }

    public RelayCommand AddRegistry { get; }

    public RelayCommand AddTask { get; }

    public RelayCommand AddBcdedit { get; }

    public RelayCommand AddDevice { get; }

    public string WikiArticlePath { get; }

    public ObservableCollection<TweakViewModel2> Childs { get; set; }

    public string Name { get; }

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

    public List<string> WillBrake { get; }

    public Visibility WarnTextVisibility { get; set; }

    public Visibility DescriptionVisibility { get; set; }

    public Visibility DescriptionVisibilityReverted { get; }

    public string WarnText { get; }

    public string Description { get; }

    public string TmType { get; }

    public bool IsCheckReversed { get; }

    public bool ShowDescription { get; set; }

    public string CurrentRamUsageText { get; private set; }

    public Visibility CurrentRamUsageVisibility { get; private set; }

    public string CurrentRamUsageToolTip { get; private set; }

    public bool IsCurrentRamUsageApproximate { get; private set; }

    public bool ShowTweaks { get; set; }

    public bool OnEdit { get; set; }

    public Visibility AddVisibility { get; set; }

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

    public bool? IsChecked { get; set; }

    public ObservableCollection<MultiValue> MultiValues { get; set; }

    public ObservableCollection<LabelItem> CustomValues { get; set; }

    public LabelItem CurrentCustomSelectedValue { get; set; }

    public LabelItem CustomSelectedValue { get; set; }

    public int? CurrentSelectedIndex { get; set; }

    public int? SelectedIndex { get; set; }

    public bool HasChanges { get; }

    public bool CustomValueChangerVisible { get; set; }

    public string CurrentCustomValue { get; set; }

    public string CustomValue { get; set; }

    public RelayCommand CustomOkCmd { get; }

    public bool IsEditable { get; set; }

    public RelayCommand ForceOn { get; }

    public RelayCommand ForceOff { get; }

    public RelayCommand EditCommand { get; }

    public string Status { get; set; }

    public SolidColorBrush StatusForeground { get; set; }

    public double StatusOpacity { get; set; }
}
