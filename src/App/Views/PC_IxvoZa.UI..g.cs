namespace App.Views
{
public sealed class TweakOptionsControl : System.Windows.Controls.UserControl
{
    internal global::System.Windows.Controls.CheckBox primaryCheckBox;

    internal global::System.Windows.Controls.CheckBox secondaryCheckBox;

    internal global::System.Windows.Controls.ComboBox firstComboBox;

    internal global::System.Windows.Controls.ComboBox secondComboBox;

    internal global::System.Windows.Controls.CheckBox thirdCheckBox;

    internal global::System.Windows.Controls.CheckBox fourthCheckBox;

    internal global::System.Windows.Controls.TextBlock statusText;

    internal global::System.Windows.Controls.Button actionButton;

    internal global::System.Windows.Controls.TextBlock detailText;

    internal global::System.Windows.Controls.Button applyButton;

    internal global::System.Windows.Controls.Button revertButton;

    internal global::System.Windows.Controls.TextBlock footerText;
}
internal enum MeasurementInterferenceKind
{
    HighBackgroundCpu,
    FocusLost,
    DisplayChanged,
    DebuggerAttached,
    RemoteSession,
    OnBattery,
    BatterySaver,
    CollectionIssue
}
[ReasonLabel(typeof(ReasonSource))]
internal enum LeaderboardScopeKind
{
    Global,
    SameCpu,
    SameGpu,
    SameCpuAndGpu,
    Similar,
    [global::System.Runtime.Serialization.EnumMember(Value = "GlobalCpu")]
    GlobalCpu,
    [global::System.Runtime.Serialization.EnumMember(Value = "GlobalGpu")]
    GlobalGpu
}
internal enum TreeNodeKey
{
    None,
    Object,
    Array,
    Constructor,
    Property,
    Comment,
    Integer,
    Float,
    String,
    Boolean,
    Null,
    Undefined,
    Date,
    Raw,
    Bytes,
    Guid,
    Uri,
    TimeSpan
}
public sealed class MeasurementPanel : global::System.Windows.Controls.UserControl
{
    private static dtr cachedProvider;

    private static double lastValue;

    private static double previousValue;

    public static double LastResult;

    private global::System.Threading.CancellationTokenSource cancellationSource;

    private bool isRunning;

    private bool isLoaded;

    internal global::System.Windows.Controls.Grid rootGrid;

    internal global::System.Windows.Controls.TextBlock titleText;

    internal global::System.Windows.Controls.StackPanel resultPanel;

    internal global::System.Windows.Controls.TextBlock resultText;

    internal global::System.Windows.Controls.StackPanel detailPanel;

    internal global::System.Windows.Controls.TextBlock detailText;

    internal global::System.Windows.Controls.Button startButton;

    internal global::System.Windows.Controls.Button stopButton;

    internal global::System.Windows.Controls.TextBlock statusText;

    internal global::System.Windows.Controls.TextBlock hintText;
}

public sealed class ComparisonChartsControl : global::System.Windows.Controls.UserControl
{
    private bool isInitialized;

    internal global::System.Windows.Controls.StackPanel leftPanel;

    internal ChartSeries leftPrimaryChart;

    internal global::System.Windows.Controls.TextBlock leftPrimaryText;

    internal ChartSeries leftSecondaryChart;

    internal global::System.Windows.Controls.TextBlock leftSecondaryText;

    internal global::System.Windows.Controls.TextBlock leftCaptionText;

    internal global::System.Windows.Controls.TextBlock leftOverlayText;

    internal global::System.Windows.Media.Effects.BlurEffect leftBlur;

    internal global::System.Windows.Controls.StackPanel leftOverlayPanel;

    internal global::System.Windows.Controls.StackPanel rightPanel;

    internal ChartSeries rightPrimaryChart;

    internal global::System.Windows.Controls.TextBlock rightPrimaryText;

    internal ChartSeries rightSecondaryChart;

    internal global::System.Windows.Controls.TextBlock rightSecondaryText;

    internal global::System.Windows.Controls.TextBlock rightCaptionText;

    internal global::System.Windows.Controls.TextBlock rightOverlayText;

    internal global::System.Windows.Media.Effects.BlurEffect rightBlur;

    internal global::System.Windows.Controls.StackPanel rightOverlayPanel;
}
public enum UpdateSectionKind
{
    Firmware,
    Categories
}
public sealed class StaticInfoControl : global::System.Windows.Controls.UserControl
{
}
public sealed class StaticHintControl : global::System.Windows.Controls.UserControl
{
}
public sealed class TweakListPage : global::System.Windows.Controls.Page
{
    private readonly global::System.Windows.Threading.DispatcherTimer searchTimer;

    private string searchText;

    private bool isBusy;

    internal global::System.Windows.Controls.RowDefinition headerRow;

    internal global::System.Windows.Controls.Button applyButton;

    internal global::System.Windows.Controls.Button revertButton;

    internal global::System.Windows.Controls.Button refreshButton;

    internal global::System.Windows.Controls.Button backupButton;

    internal global::System.Windows.Controls.TextBox searchBox;

    internal global::System.Windows.Controls.Button searchButton;

    internal global::System.Windows.Controls.Button clearButton;

    internal global::System.Windows.Controls.Grid optionsGrid;

    internal global::System.Windows.Controls.CheckBox selectAllCheckBox;

    internal global::System.Windows.Controls.StackPanel filterPanel;

    internal global::System.Windows.Controls.RadioButton allFilterRadio;

    internal global::System.Windows.Controls.Grid listGrid;

    internal global::System.Windows.Controls.ListBox itemsList;
}
public sealed class LogOutputControl : global::System.Windows.Controls.UserControl
{
    internal global::System.Windows.Controls.TextBox logTextBox;
}
public sealed partial class ItemListControl : global::System.Windows.Controls.UserControl
{
    public ItemListControl()
    {
        InitializeComponent();
    }
}
public sealed partial class PinSetupPage : global::System.Windows.Controls.Page
{
    private readonly global::PinSetupViewModel viewModel;

    public PinSetupPage()
    {
        InitializeComponent();
        viewModel = new global::PinSetupViewModel();
        DataContext = viewModel;
        // A PasswordBox's password takes no binding: the boxes hand it on, and empty when it is reset.
        pinBox.PasswordChanged += (_, _) => viewModel.FirstPin = pinBox.Password;
        confirmPinBox.PasswordChanged += (_, _) => viewModel.SecondPin = confirmPinBox.Password;
        viewModel.PropertyChanged += (_, e) =>
        {
            if (viewModel.FirstPin == "" && viewModel.SecondPin == "")
            {
                pinBox.Clear();
                confirmPinBox.Clear();
            }
        };
    }
}
public enum ContextMenuEntryKind
{
    ShellVerb,
    ShellExtensionHandler,
    Windows11ExplorerCommand,
    Windows11SystemCommand,
    NativeShellCommand,
    NewMenuGroup,
    NewMenuEntry,
    SendToGroup,
    SendToEntry,
    Separator
}
public sealed class CategoryTweaksPage : global::System.Windows.Controls.Page
{
    internal global::System.Windows.Controls.RowDefinition headerRow;

    internal global::System.Windows.Controls.Button applyButton;

    internal global::System.Windows.Controls.Button revertButton;

    internal global::System.Windows.Controls.Button refreshButton;

    internal global::System.Windows.Controls.Button backupButton;

    internal global::System.Windows.Controls.Grid optionsGrid;

    internal global::System.Windows.Controls.CheckBox selectAllCheckBox;

    internal global::System.Windows.Controls.StackPanel itemsPanel;
}
public sealed partial class OptimizationPage : global::System.Windows.Controls.Page
{
    private bool isLoaded;

    internal global::System.Windows.Controls.Grid contentGrid;

    internal global::System.Windows.Controls.Grid firstSectionGrid;

    internal global::System.Windows.Controls.CheckBox firstSectionCheckBox;

    internal global::System.Windows.Controls.Grid firstSectionBody;

    internal global::System.Windows.Controls.ItemsControl firstSectionItems;

    internal global::System.Windows.Controls.Grid secondSectionGrid;

    internal global::System.Windows.Controls.TextBlock secondSectionTitle;

    internal global::System.Windows.Controls.Grid secondSectionHeader;

    internal global::System.Windows.Controls.CheckBox secondSectionCheckBox;

    internal global::System.Windows.Controls.Grid secondSectionBody;

    internal global::System.Windows.Controls.Grid secondSectionFooter;

    internal global::System.Windows.Controls.TextBlock secondSectionStatus;

    internal global::System.Windows.Controls.Button secondSectionButton;

    internal global::System.Windows.Controls.ItemsControl secondSectionItems;

    internal global::System.Windows.Controls.Grid thirdSectionGrid;

    internal global::System.Windows.Controls.Grid thirdSectionHeader;

    internal global::System.Windows.Controls.CheckBox thirdSectionCheckBox;

    internal global::System.Windows.Controls.Grid thirdSectionBody;

    internal global::System.Windows.Controls.ItemsControl thirdSectionItems;
}
internal enum StabilityStatusKind
{
    Passed,
    WheaError,
    WorkerFailure,
    WorkloadStoppedUnexpectedly,
    ThermalAbort,
    Timeout,
    Cancelled,
    TelemetryInsufficient,
    EvidenceInsufficient,
    CalculationMismatch,
    InterruptedByReboot
}
public sealed class StaticNoticeControl : global::System.Windows.Controls.UserControl
{
}
public sealed partial class NotesPage : global::System.Windows.Controls.Page
{
    internal global::System.Windows.Controls.Button openButton;

    internal global::System.Windows.Controls.Border contentBorder;

    internal global::System.Windows.Controls.Button copyButton;

    internal global::System.Windows.Controls.TextBox outputTextBox;
}
public sealed class SimpleTweaksPage : global::System.Windows.Controls.Page
{
    internal global::System.Windows.Controls.Button applyButton;

    internal global::System.Windows.Controls.Button revertButton;

    internal global::System.Windows.Controls.Button refreshButton;

    internal global::System.Windows.Controls.Grid optionsGrid;

    internal global::System.Windows.Controls.CheckBox selectAllCheckBox;

    internal global::System.Windows.Controls.StackPanel itemsPanel;
}
internal static class ScrollWheelBehavior
{
    public static readonly global::System.Windows.DependencyProperty ForwardMouseWheelProperty;
}
public sealed class VirtualizingWrapPanel : global::System.Windows.Controls.VirtualizingPanel
{
    private int itemsPerRow;

    private global::System.Windows.Size extentSize;

    private global::System.Windows.Size viewportSize;

    private double scrollOffset;

    private bool canScrollHorizontally;

    private bool canScrollVertically;

    private global::System.Windows.Controls.ScrollViewer scrollOwner;
}
public sealed partial class DeviceSettingsPage : global::System.Windows.Controls.Page
{
    private readonly global::DeviceSettingsViewModel2 viewModel;

    private bool isLoaded;

    public DeviceSettingsPage()
    {
        InitializeComponent();
        viewModel = new global::DeviceSettingsViewModel2();
        DataContext = viewModel;
        Loaded += (_, _) =>
        {
            if (!isLoaded)
            {
                isLoaded = true;
                viewModel.LoadCommand.Execute(null);
            }
        };
    }
}
public sealed class GlowButtonControl : global::System.Windows.Controls.UserControl
{
    private readonly object syncRoot;

    private global::System.DateTime lastClickTime;

    internal global::System.Windows.Controls.Border glowBorder;

    internal global::System.Windows.Media.RadialGradientBrush glowBrush;

    internal global::System.Windows.Controls.Button actionButton;
}
public sealed class OptionPairControl : global::System.Windows.Controls.UserControl
{
    internal global::System.Windows.Controls.CheckBox firstCheckBox;

    internal global::System.Windows.Controls.CheckBox secondCheckBox;
}
[ReasonLabel(typeof(ReasonSource))]
internal enum UploadKind
{
    Result,
    ProtocolManifest,
    RunManifest,
    RawSamples,
    EngineLog,
    Other
}
public sealed class StaticBadgeControl : global::System.Windows.Controls.UserControl
{
}
public sealed class RoundedHostPage : global::System.Windows.Controls.Page
{
    internal global::System.Windows.Media.RectangleGeometry clipGeometry;
}
public enum ProfileSettingSource
{
    NotAssiged,
    GlobalSetting,
    UserdefinedSetting,
    NvidiaSetting
}
public sealed class GalleryControl : global::System.Windows.Controls.UserControl
{
    private DataLoader dataLoader;

    internal global::System.Windows.Controls.Grid rootGrid;

    internal global::System.Windows.Controls.Image previewImage;

    internal global::System.Windows.Controls.Grid headerGrid;

    internal global::System.Windows.Controls.Grid contentGrid;

    internal global::System.Windows.Controls.ScrollViewer contentScroller;

    internal global::System.Windows.Controls.Grid itemsGrid;
}
public sealed class StaticFooterControl : global::System.Windows.Controls.UserControl
{
}
public sealed class StaticHeaderControl : global::System.Windows.Controls.UserControl
{
}
}
