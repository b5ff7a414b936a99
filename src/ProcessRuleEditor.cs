/*
 * Editable view model for one process rule, tied to a profile and holding a callback to report
 * changes. It exposes the rule's actions: close, start (with arguments and minimized option),
 * change priority, change affinity by preset or mask, efficiency mode and a timeout. The target
 * executable is given by name or path, typed manually or picked from a suggestion. The option
 * lists are created once as empty observable collections and exposed read-only, so bindings keep
 * the same instances while their items change. The system-process and hybrid-core flags are
 * readonly and fixed once the object is built.
 */
using System;
using System.Collections.ObjectModel;
using App.Views;

internal sealed class ProcessRuleEditor : ObservableModel
{
    private readonly ProcessProfile3 _profile;
    /// <summary>
    /// Change callback, fixed for the editor's lifetime because the field is readonly.
    /// </summary>
    private readonly Action _onChanged;
    private readonly bool _isSystemProcess;
    private readonly bool _hasHybridCores;
    private bool _useManualInput;
    private bool _closeProcess;
    private bool _changePriority;
    private string _exeName;
    private string _processPath;
    private bool _startProcess;
    private bool _changeAffinity;
    private bool _efficiencyMode;
    private bool _startMinimized;
    /// <summary>
    /// Dirty flag stored next to two separate guard flags, _suppressSync and _isUpdating; the
    /// setters shown read none of them.
    /// </summary>
    private bool _isDirty;
    private bool _suppressSync;
    /// <summary>
    /// Plain int that defaults to zero; the setter keeps any value, including a negative one.
    /// </summary>
    private int _timeoutSeconds;
    private ProcessInfo3 _selectedSuggestion;
    private ProcessActionKind _actionKind;
    private AffinityPresetOption _affinityPreset;
    /// <summary>
    /// Null means no explicit mask is stored; a ulong gives 64 bit positions.
    /// </summary>
    private ulong? _affinityMask;
    /// <summary>
    /// The preset selection is held apart from the three separate CPU, IO and page priority
    /// selections below.
    /// </summary>
    private MenuEntry _selectedPriorityPreset;
    private RegistryValueOption _selectedCpuPriority;
    private RegistryValueOption _selectedIoPriority;
    private RegistryValueOption _selectedPagePriority;
    private bool _isUpdating;
    private string _startArguments;
    /// <summary>
    /// Initialized with the field, so every option collection exists and is empty before any items
    /// are added.
    /// </summary>
    private readonly ObservableCollection<ActionKindOption> _actionKindOptions = new ObservableCollection<ActionKindOption>();
    private readonly ObservableCollection<AffinityPresetOption> _availableAffinityPresets = new ObservableCollection<AffinityPresetOption>();
    private readonly ObservableCollection<RegistryValueOption> _cpuPriorityOptions = new ObservableCollection<RegistryValueOption>();
    private readonly ObservableCollection<RegistryValueOption> _ioPriorityOptions = new ObservableCollection<RegistryValueOption>();
    private readonly ObservableCollection<RegistryValueOption> _pagePriorityOptions = new ObservableCollection<RegistryValueOption>();
    private readonly ObservableCollection<MenuEntry> _priorityPresets = new ObservableCollection<MenuEntry>();
    private readonly ObservableCollection<AffinityCore> _affinityCores = new ObservableCollection<AffinityCore>();

    /// <summary>
    /// Like the other setters here, this only assigns the field; it neither calls the change
    /// callback nor marks the editor dirty.
    /// </summary>
    public string ExeName
    {
        get => _exeName;
        set => _exeName = value;
    }

    public ProcessInfo3 SelectedSuggestion
    {
        get => _selectedSuggestion;
        set => _selectedSuggestion = value;
    }

    public string ProcessPath
    {
        get => _processPath;
        set => _processPath = value;
    }

    public bool UseManualInput
    {
        get => _useManualInput;
        set => _useManualInput = value;
    }

    public bool CloseProcess
    {
        get => _closeProcess;
        set => _closeProcess = value;
    }

    public bool ChangePriority
    {
        get => _changePriority;
        set => _changePriority = value;
    }

    public bool StartProcess
    {
        get => _startProcess;
        set => _startProcess = value;
    }

    public bool ChangeAffinity
    {
        get => _changeAffinity;
        set => _changeAffinity = value;
    }

    public AffinityPresetOption AffinityPreset
    {
        get => _affinityPreset;
        set => _affinityPreset = value;
    }

    public bool EfficiencyMode
    {
        get => _efficiencyMode;
        set => _efficiencyMode = value;
    }

    public int TimeoutSeconds
    {
        get => _timeoutSeconds;
        set => _timeoutSeconds = value;
    }

    public ProcessActionKind ActionKind
    {
        get => _actionKind;
        set => _actionKind = value;
    }

    public bool StartMinimized
    {
        get => _startMinimized;
        set => _startMinimized = value;
    }

    public string StartArguments
    {
        get => _startArguments;
        set => _startArguments = value;
    }

    public ObservableCollection<ActionKindOption> ActionKindOptions => _actionKindOptions;

    public ObservableCollection<AffinityPresetOption> AvailableAffinityPresets => _availableAffinityPresets;

    /// <summary>
    /// Both flags come from readonly fields, so their values never change after construction.
    /// </summary>
    public bool IsSystemProcess => _isSystemProcess;

    public bool HasHybridCores => _hasHybridCores;

    public ObservableCollection<RegistryValueOption> CpuPriorityOptions => _cpuPriorityOptions;

    public ObservableCollection<RegistryValueOption> IoPriorityOptions => _ioPriorityOptions;

    public ObservableCollection<RegistryValueOption> PagePriorityOptions => _pagePriorityOptions;

    public ObservableCollection<MenuEntry> PriorityPresets => _priorityPresets;

    public ObservableCollection<AffinityCore> AffinityCores => _affinityCores;

    /// <summary>
    /// Each selection is meant to come from the matching options collection, but the setter stores
    /// any value, including one not in that list.
    /// </summary>
    public RegistryValueOption SelectedCpuPriority
    {
        get => _selectedCpuPriority;
        set => _selectedCpuPriority = value;
    }

    public RegistryValueOption SelectedIoPriority
    {
        get => _selectedIoPriority;
        set => _selectedIoPriority = value;
    }

    public RegistryValueOption SelectedPagePriority
    {
        get => _selectedPagePriority;
        set => _selectedPagePriority = value;
    }

    public MenuEntry SelectedPriorityPreset
    {
        get => _selectedPriorityPreset;
        set => _selectedPriorityPreset = value;
    }

    /// <summary>
    /// Pairs an action kind with the title shown in the action-kind options list; both values are
    /// readonly.
    /// </summary>
    internal sealed class ActionKindOption
    {
        private readonly ProcessActionKind _kind;
        private readonly string _title;

        public ProcessActionKind Kind => _kind;

        public string Title => _title;
    }
}
