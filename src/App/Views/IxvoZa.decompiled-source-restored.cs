/*
 * Holds the view layer's shared enumerations, two static holders of WPF dependency-property
 * identifiers, and the code-behind halves of pages and controls. The other halves of these classes
 * come from XAML files with a matching x:Class, and each x:Name in that XAML becomes a field of
 * the same partial class. The code here adds only the fields a page keeps: view models and a data
 * loader held for the page's lifetime, and bool flags for load and busy state.
 */
namespace App.Views;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

/// <summary>
/// These members have no explicit values, so they number from zero in order and
/// default(SessionStoreKind) is Unavailable. In the same way, None, Default, FoundGames and
/// ApplicationCrash are the defaults of the enums below.
/// </summary>
internal enum SessionStoreKind
{
    Unavailable,
    RuntimeSessionStore,
    ApplyResultObservation,
    D5Readback,
    Simulation
}

internal enum ApplyOutcome
{
    None,
    InProgress,
    Applied,
    PartiallyApplied,
    Rejected,
    Ambiguous,
    Suppressed,
    Failed,
    CircuitOpen,
    Disabled,
    RegistrationDenied,
    Blocked,
    CommandRejected,
    TransportAmbiguous,
    NotAttempted,
    EffectNotVerified,
    Cancelled,
    FailedBeforeDispatch
}

internal enum CpuAffinityMode
{
    Default,
    DisableHyperThreading,
    SkipFirstThread,
    PerformanceCoresOnly,
    EfficiencyCoresOnly,
    Custom
}

internal enum GameSource
{
    FoundGames,
    RunningProcesses,
    Manual
}

internal enum EventCategory
{
    ApplicationCrash,
    DisplayDriver,
    HardwareWhea,
    UnexpectedShutdown,
    Storage,
    ServiceFailure,
    Dcom,
    Generic
}

[ReasonLabel(typeof(ReasonSource))]
internal enum ReportReason
{
    ImpossibleScore,
    WrongHardware,
    Duplicate,
    OffensiveIdentity,
    Other
}

internal static class InputBehavior
{
    /// <summary>
    /// Because it is static readonly, one property identifier is shared by every element that
    /// stores a value under it.
    /// </summary>
    public static readonly global::System.Windows.DependencyProperty InputHandledProperty;
}

internal static class AnimationBehavior
{
    /// <summary>
    /// The key stays private so that only this class can set the value. StateProperty is the public
    /// read-only identifier that others read and bind through.
    /// </summary>
    private static readonly global::System.Windows.DependencyPropertyKey StatePropertyKey;

    public static readonly global::System.Windows.DependencyProperty StateProperty;

    /// <summary>
    /// Holds the easing curve, a cubic Bézier between (0,0) and (1,1), that spline key frames
    /// follow.
    /// </summary>
    private static readonly global::System.Windows.Media.Animation.KeySpline EaseSpline;
}

public sealed partial class SettingsPanel : global::System.Windows.Controls.UserControl
{
    public SettingsPanel()
    {
        InitializeComponent();
    }
}

public sealed partial class StatusIndicator : global::System.Windows.Controls.UserControl
{
    public StatusIndicator()
    {
        InitializeComponent();
    }
}

internal enum StatusProbeResult
{
    Blocked,
    AcceptedAndEffectObserved,
    AcceptedButEffectUnclear,
    /// <summary>
    /// Inconclusive = 2 gives it the same value as AcceptedButEffectUnclear, so the two compare
    /// equal and a switch cannot list both as cases. CommandRejected then continues at 3 and
    /// TransportAmbiguous at 4.
    /// </summary>
    Inconclusive = 2,
    CommandRejected,
    TransportAmbiguous
}

public sealed partial class LaunchPage : global::System.Windows.Controls.Page
{
    /// <summary>
    /// It is readonly, so it can only be assigned during construction and stays the same loader for
    /// the page's lifetime.
    /// </summary>
    private readonly DataLoader dataLoader;

    public LaunchPage()
    {
        InitializeComponent();
        DataContext = global::AppFeatureHost.Features;
    }
}

public sealed partial class ToggleRow : global::System.Windows.Controls.UserControl
{
    public ToggleRow()
    {
        InitializeComponent();
    }
}

public sealed partial class ProfilePage : global::System.Windows.Controls.Page
{
    private bool isLoaded;

    public ProfilePage()
    {
        InitializeComponent();
        DataContext = new global::ProfileImportViewModel();
    }
}

public sealed partial class PowerPlanPage : global::System.Windows.Controls.Page
{
    private readonly global::AnalysisViewModel viewModel;

    public PowerPlanPage()
    {
        InitializeComponent();
        viewModel = new global::AnalysisViewModel();
        DataContext = viewModel;
    }
}

public sealed partial class SearchBox : global::System.Windows.Controls.UserControl
{
    public SearchBox()
    {
        InitializeComponent();
    }
}

public sealed partial class CpuAffinityPanel : global::System.Windows.Controls.UserControl
{
    public CpuAffinityPanel()
    {
        InitializeComponent();
    }
}

public sealed partial class GamePage : global::System.Windows.Controls.Page
{
    public GamePage()
    {
        InitializeComponent();
        DataContext = new global::MainMenuViewModel(ContentFrame);
    }
}

public sealed partial class SetupPage : global::System.Windows.Controls.Page
{
    public SetupPage()
    {
        InitializeComponent();
        global::ComparisonWizard wizard = new global::ComparisonWizard();
        global::ProfileWizardViewModel profile = new global::ProfileWizardViewModel(null);
        profile.PropertyChanged += (_, _) => wizard.Reload();
        DataContext = wizard;
        StepPanel.DataContext = profile;
    }
}

public sealed partial class ExitPage : global::System.Windows.Controls.Page
{
    public ExitPage()
    {
        InitializeComponent();
    }
}

public sealed partial class AdvancedOptionsRow : global::System.Windows.Controls.UserControl
{
    public AdvancedOptionsRow()
    {
        InitializeComponent();
    }
}

public sealed partial class AdvancedOptionsPage : global::System.Windows.Controls.Page
{
    /// <summary>
    /// It is not readonly, unlike the view models of the other pages, so it can be replaced after
    /// construction.
    /// </summary>
    private global::SampleSource viewModel;

    public AdvancedOptionsPage()
    {
        InitializeComponent();
        viewModel = new global::SampleSource(this);
        DataContext = viewModel;
    }
}

public sealed partial class LoginPage : global::System.Windows.Controls.Page
{
    private readonly global::App.Views.LoginViewModel viewModel;

    /// <summary>
    /// It starts false, as every bool field does, until the page sets it.
    /// </summary>
    private bool isBusy;

    public LoginPage()
    {
        InitializeComponent();
        viewModel = new global::App.Views.LoginViewModel();
        DataContext = viewModel;
    }
}

public sealed partial class ProcessPage : global::System.Windows.Controls.Page
{
    private readonly global::App.Views.ProcessViewModel viewModel;

    private bool isLoaded;

    public ProcessPage()
    {
        InitializeComponent();
        DataContext = new global::ProcessMonitorViewModel();
    }
}

public sealed partial class DiagnosticsPage : global::System.Windows.Controls.Page
{
    public DiagnosticsPage()
    {
        InitializeComponent();
    }
}

public sealed partial class OverviewPage : global::System.Windows.Controls.Page
{
    public OverviewPage()
    {
        InitializeComponent();
    }
}

public sealed partial class CpuGauge : global::System.Windows.Controls.UserControl
{
    public CpuGauge()
    {
        InitializeComponent();
    }
}

public sealed partial class ToggleCheckBox : global::System.Windows.Controls.CheckBox
{
    public ToggleCheckBox()
    {
        InitializeComponent();
    }
}

public sealed partial class MetricPanel : global::System.Windows.Controls.UserControl
{
    public MetricPanel()
    {
        InitializeComponent();
    }
}

public sealed partial class MetricCard : global::System.Windows.Controls.UserControl
{
    public MetricCard()
    {
        InitializeComponent();
    }
}

public sealed partial class ChartEditor : global::System.Windows.Controls.UserControl
{
    public ChartEditor()
    {
        InitializeComponent();
    }
}

public sealed partial class ScanPage : global::System.Windows.Controls.Page
{
    public ScanPage()
    {
        InitializeComponent();
    }
}

public sealed partial class ProgressPage : global::System.Windows.Controls.Page
{
    private readonly global::App.Views.ProgressViewModel viewModel;

    public ProgressPage()
    {
        InitializeComponent();
    }
}

public sealed partial class NoteRow : global::System.Windows.Controls.UserControl
{
    public NoteRow()
    {
        InitializeComponent();
    }
}

public sealed partial class ActionRow : global::System.Windows.Controls.UserControl
{
    public ActionRow()
    {
        InitializeComponent();
    }
}

/// <summary>
/// CurrentPc has value 0, which makes it the value of any StartupMode that is never set.
/// </summary>
public enum StartupMode
{
    CurrentPc,
    Editor
}
