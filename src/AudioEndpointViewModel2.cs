/*
 * Holds the display state of one audio endpoint for a WPF view: fixed device facts, diagnostics
 * text and visibility flags, plus a few settable values for volume, mute, effects, format, mode
 * and activity. Get-only properties can only be assigned during construction, so each instance is
 * a fixed picture of the endpoint, and only the settable properties change afterwards. Two
 * callbacks take the instance itself as their argument, so an owner holding many endpoints can
 * tell which one asked for a change or for becoming current. Each choice collection is paired with
 * a settable selected item of the same element type.
 */
using IxvoZa.Modules.AppFeatures.Core.Primitives;
using PIManagerX.Audio;

internal sealed class AudioEndpointViewModel2 : ObservableModel {
    /// <summary>
    /// Readonly fields can only be assigned in a constructor, so the endpoint info, id, saved
    /// volume and the advanced and diagnostics switches stay the same for the life of the instance.
    /// </summary>
    private readonly PIManagerX.Audio.AudioEndpointInfo endpointInfo;
    private readonly string endpointId;
    private readonly bool hasChanges;
    private readonly float savedVolume;
    private readonly bool showAdvanced;
    private readonly bool showDiagnostics;

    /// <summary>
    /// These fields are not readonly, so they hold the state that changes after construction.
    /// </summary>
    private bool muted;
    private bool systemEffectsEnabled;
    private float volumePercent;
    private bool isExpanded;
    private bool isBusy;
    private AudioFormatDisplay selectedFormat;
    private DisplayItem selectedEffectsOption;
    private LocalizedLabel selectedEndpointMode;
    private bool isApplying;
    private bool endpointEnabled;
    private bool isRefreshing;
    /// <summary>
    /// A count rather than a bool like isBusy or isApplying, so it can record more than one
    /// outstanding operation at the same time.
    /// </summary>
    private int pendingOperations;

    /// <summary>
    /// Each callback receives the instance as its argument, so one handler can serve every
    /// endpoint. The fields are not readonly, and like any reference field they are null until
    /// assigned.
    /// </summary>
    private System.Action<AudioEndpointViewModel2> changeRequested;
    private System.Action<AudioEndpointViewModel2> makeCurrentRequested;

    private readonly System.Windows.Input.ICommand makeCurrentCommand;
    /// <summary>
    /// Readonly fixes only the collection reference; items can still be added or removed, and
    /// ObservableCollection raises change notifications that bound views pick up.
    /// </summary>
    private readonly System.Collections.ObjectModel.ObservableCollection<AudioFormatDisplay> formats;
    private readonly System.Collections.ObjectModel.ObservableCollection<StreamToggle> effects;
    private readonly System.Collections.ObjectModel.ObservableCollection<DisplayItem> effectsOptions;
    private readonly System.Collections.ObjectModel.ObservableCollection<LocalizedLabel> endpointModes;

    /// <summary>
    /// The row of one endpoint as the endpoint manager reports it; making it current is asked of
    /// the owner through the callback.
    /// </summary>
    public AudioEndpointViewModel2(PIManagerX.Audio.AudioEndpointInfo endpointInfo, System.Action<AudioEndpointViewModel2> makeCurrentRequested) {
        this.endpointInfo = endpointInfo;
        this.makeCurrentRequested = makeCurrentRequested;
        Id = endpointId = endpointInfo.Id;
        FriendlyName = endpointInfo.FriendlyName;
        Flow = endpointInfo.Flow;
        FlowText = Flow == PIManagerX.Audio.AudioDataFlow.Capture ? "Input" : "Output";
        StateText = Status = endpointInfo.State.ToString();
        IsDisabledForFilter = endpointInfo.State != PIManagerX.Audio.AudioEndpointState.Active;
        IsRegularDefault = endpointInfo.DefaultRoles.HasFlag(PIManagerX.Audio.AudioDefaultRole.Console);
        DefaultRolesText = DefaultRolesDisplayText = endpointInfo.DefaultRoles.ToString();
        CanMakeCurrent = CanSetDefault = !IsRegularDefault && !IsDisabledForFilter;
        VolumePercent = savedVolume = endpointInfo.VolumeScalar * 100;
        VolumePercentText = System.Math.Round(VolumePercent) + " %";
        Muted = muted = endpointInfo.Muted;
        SystemEffectsEnabled = systemEffectsEnabled = endpointInfo.SystemEffectsEnabled;
        EndpointEnabled = endpointEnabled = !IsDisabledForFilter;
        MakeCurrentCommand = makeCurrentCommand = new RelayCommand(_ => this.makeCurrentRequested(this), _ => CanMakeCurrent);
        Formats = formats = new System.Collections.ObjectModel.ObservableCollection<AudioFormatDisplay>();
        Effects = effects = new System.Collections.ObjectModel.ObservableCollection<StreamToggle>();
        EffectsOptions = effectsOptions = new System.Collections.ObjectModel.ObservableCollection<DisplayItem>();
        EndpointModes = endpointModes = new System.Collections.ObjectModel.ObservableCollection<LocalizedLabel>();
    }

    /// <summary>
    /// Identity and descriptive strings for the endpoint. As get-only auto-properties, they can be
    /// set only in a constructor.
    /// </summary>
    public string Id { get; }
    public string FriendlyName { get; }
    public System.Windows.Input.ICommand MakeCurrentCommand { get; }
    public string DeviceDescription { get; }
    public string InterfaceFriendlyName { get; }
    public string InstanceId { get; }
    public string ContainerId { get; }
    public string EndpointGuid { get; }
    public string FormFactorText { get; }
    public string PhysicalSpeakerMaskText { get; }
    public string FullRangeSpeakerMaskText { get; }
    public string JackSubTypeText { get; }
    public string EventDrivenModeText { get; }
    public string DefaultVolumeText { get; }
    /// <summary>
    /// FlowText and Icon are separate get-only values and are not computed from Flow here.
    /// </summary>
    public PIManagerX.Audio.AudioDataFlow Flow { get; }
    public Material.Icons.MaterialIconKind Icon { get; }
    public string FlowText { get; }
    public string StateText { get; }
    public string Status { get; }
    /// <summary>
    /// A WPF brush that is set once per instance. Unless it is frozen, a WPF brush can only be used
    /// on the thread that created it.
    /// </summary>
    public System.Windows.Media.SolidColorBrush StatusForeground { get; }
    public bool HasEndpointVisibilityChange { get; }
    public bool HasFormatOrEffectsChange { get; }
    public bool IsPermanentlyHidden { get; }
    public bool IsDisabledForFilter { get; }
    public System.Windows.Style ActivityCheckBoxStyle { get; }
    public bool IsRegularDefault { get; }
    public bool IsCurrentSelection { get; }
    public bool CanMakeCurrent { get; }
    /// <summary>
    /// Visibility values and the matching Can and Is flags are separate get-only properties;
    /// nothing here converts one into the other.
    /// </summary>
    public System.Windows.Visibility MakeCurrentVisibility => CanMakeCurrent ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
    public string DefaultRolesText { get; }
    public string DefaultRolesDisplayText { get; }
    public string DeviceFormatText { get; }
    public string OemFormatText { get; }
    public string MixFormatText { get; }
    public string CurrentEngineFormatText { get; }
    public string CurrentEnginePeriodText { get; }
    public string CurrentEngineWakeupsText { get; }
    public string SelectedDefaultPeriodText { get; }
    public string SelectedMinimumPeriodText { get; }
    public string PeriodPreviewText { get; }
    public string VolumeRangeText { get; }
    public string VolumeChannelsText { get; }
    public string HardwareSupportText { get; }
    public string DiagnosticsText { get; }
    public bool HasDiagnostics { get; }
    public bool SupportsEventDrivenMode { get; }
    public bool CanChangeVolume { get; }
    public bool CanMute { get; }
    public bool CanChangeVisibility { get; }
    public bool CanChangeFormat { get; }
    public bool CanBrowseFormats { get; }
    public System.Windows.Visibility FormatSelectionHintVisibility { get; }
    public string FormatSelectionHint { get; }
    public bool CanChangeSystemEffects { get; }
    public bool CanSetDefault { get; }
    public bool CanSetCommunicationsDefault { get; }
    public System.Windows.Visibility EffectsVisibility { get; }
    public System.Windows.Visibility EffectsSelectorVisibility { get; }
    /// <summary>
    /// There is one Visibility per optional detail row, each fixed at construction, so whether a
    /// row is shown is decided once per instance.
    /// </summary>
    public System.Windows.Visibility DiagnosticsVisibility { get; }
    public System.Windows.Visibility DeviceDescriptionVisibility { get; }
    public System.Windows.Visibility DeviceFormatVisibility { get; }
    public System.Windows.Visibility FormFactorVisibility { get; }
    public System.Windows.Visibility InterfaceNameVisibility { get; }
    public System.Windows.Visibility InstanceIdVisibility { get; }
    public System.Windows.Visibility ContainerIdVisibility { get; }
    public System.Windows.Visibility EndpointGuidVisibility { get; }
    public System.Windows.Visibility MixFormatVisibility { get; }
    public System.Windows.Visibility PhysicalSpeakerMaskVisibility { get; }
    public System.Windows.Visibility FullRangeSpeakerMaskVisibility { get; }
    public System.Windows.Visibility JackSubTypeVisibility { get; }
    public System.Windows.Visibility EventDrivenModeVisibility { get; }
    public System.Windows.Visibility OemFormatVisibility { get; }
    public System.Windows.Visibility CurrentEngineFormatVisibility { get; }
    public System.Windows.Visibility CurrentEnginePeriodVisibility { get; }
    public System.Windows.Visibility SelectedDefaultPeriodVisibility { get; }
    public System.Windows.Visibility SelectedMinimumPeriodVisibility { get; }
    public System.Windows.Visibility PeriodPreviewVisibility { get; }
    public System.Windows.Visibility EngineDiagnosticsVisibility { get; }
    /// <summary>
    /// Because these properties are get-only, the collection instances cannot be replaced after
    /// construction, so bindings keep seeing the same collections.
    /// </summary>
    public System.Collections.ObjectModel.ObservableCollection<AudioFormatDisplay> Formats { get; }
    public System.Collections.ObjectModel.ObservableCollection<StreamToggle> Effects { get; }
    public System.Collections.ObjectModel.ObservableCollection<DisplayItem> EffectsOptions { get; }
    public System.Collections.ObjectModel.ObservableCollection<LocalizedLabel> EndpointModes { get; }
    public bool CanChangeEndpointMode { get; }
    /// <summary>
    /// For a WPF ComboBox to display a selection, the selected value has to be one of the items in
    /// the matching collection.
    /// </summary>
    public LocalizedLabel SelectedEndpointMode { get; set; }
    public bool EndpointEnabled { get; set; }
    /// <summary>
    /// Nullable, so besides true and false it can hold null, which a three-state WPF checkbox shows
    /// as indeterminate.
    /// </summary>
    public System.Nullable<bool> ActivityState { get; set; }
    public float VolumePercent { get; set; }
    public string VolumePercentText { get; }
    public bool Muted { get; set; }
    public bool SystemEffectsEnabled { get; set; }
    public DisplayItem SelectedEffectsOption { get; set; }
    public AudioFormatDisplay SelectedFormat { get; set; }
}
