/*
 * Edits one stored process rule for data binding. Each bound setter writes its new value into the
 * ProcessTarget, notifies, and calls owner.MarkModified; the path, fullscreen, DPI and Enabled
 * setters also pass the target to ProcessWatcher.SetLayers. Construction loads everything by
 * writing backing fields directly, so opening a rule neither marks the owner modified nor writes
 * the target back. Core selection flows through SelectCores, and an isApplyingPreset flag keeps
 * core change events from re-entering OnCoreChanged. Copy and paste store each section under its
 * own string key in the ClipboardService made in LoadSettings, and the all-settings entry builds
 * on those keys.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Newtonsoft.Json;
using System.Windows;
using System.Windows.Media;

namespace App.Views
{
    internal sealed partial class ProcessViewModel : NotifyingModel
    {
        /// <summary>
        /// This is the stored rule that every bound setter writes back into; the view model keeps
        /// its own field copies alongside it.
        /// </summary>
        private readonly ProcessTarget target;
        /// <summary>
        /// It receives MarkModified after each user change. Loading and the status and style
        /// helpers do not call it.
        /// </summary>
        private readonly ProcessModel owner;
        private readonly IReadOnlyList<PriorityOption> cpuOptions;
        private readonly IReadOnlyList<PriorityOption> ioOptions;
        private readonly IReadOnlyList<PriorityOption> pageOptions;
        private readonly ProcessWatcher processWatcher;
        /// <summary>
        /// Both collaborators are resolved once in the constructor; settingsDefaults supplies the
        /// power schemes listed by LoadSettings.
        /// </summary>
        private readonly SettingsDefaults settingsDefaults;
        /// <summary>
        /// This is true only while LoadSettings runs. The priority setters and UpdatePriorityState
        /// skip the status refresh while it is set.
        /// </summary>
        private bool isLoading;
        /// <summary>
        /// This is a reentrancy guard for RefreshActionSuggestions, because a refresh can notify a
        /// binding that reads ActionProcessSuggestions again.
        /// </summary>
        private bool isRefreshingSuggestions;
        /// <summary>
        /// This is true while SelectCores rewrites IsSelected on every core, so OnCoreChanged
        /// ignores the change events this causes.
        /// </summary>
        private bool isApplyingPreset;
        private ProcessKind processType;
        private string gameName;
        private bool disableFullscreenOptimizations;
        private bool highDpiAware;
        private PriorityOption selectedCpuPriority;
        private PriorityOption selectedIoPriority;
        private PriorityOption selectedPagePriority;
        private AffinityPresetOption affinityPreset;
        private bool affinityLoaded;
        private int affinityDelaySeconds;
        private string exePath;
        private ImageSource icon;
        private bool enabled;
        private bool clearRamCache;
        private bool iconRequested;
        private ClipboardService clipboard;
        private PowerScheme powerPlanOnStart;
        private PowerScheme powerPlanOnExit;
        private PriorityPreset selectedPriorityPreset;
        /// <summary>
        /// This is a public field. The EnabledStyle property wraps it, but code that writes the
        /// field directly raises no notification.
        /// </summary>
        public Style enabledStyle;
        /// <summary>
        /// These bound lists are filled once by LoadSettings from the option lists passed in. The
        /// selection setters and presets match against these lists.
        /// </summary>
        private readonly ObservableCollection<PriorityOption> cpuPriorityOptions;
        private readonly ObservableCollection<PriorityOption> ioPriorityOptions;
        private readonly ObservableCollection<PriorityOption> pagePriorityOptions;
        private readonly ObservableCollection<PriorityPreset> priorityPresets;
        /// <summary>
        /// Holds one AffinityCore per entry of the CPU topology list, built by LoadAffinityCores.
        /// </summary>
        private readonly ObservableCollection<AffinityCore> affinityCores;
        private bool hasHybridCores;
        private readonly ObservableCollection<PowerScheme> powerSchemes;
        private readonly ObservableCollection<ActionDisplay> onStartActions;
        private readonly ObservableCollection<ActionDisplay> onExitActions;
        private readonly ObservableCollection<ProcessSuggestion> actionProcessSuggestions;
        private readonly DelegateCommand addStartActionCommand;
        private readonly DelegateCommand addExitActionCommand;
        private readonly DelegateCommand removeStartActionCommand;
        private readonly DelegateCommand removeExitActionCommand;
        private readonly DelegateCommand refreshActionSuggestionsCommand;
        private readonly DelegateCommand copyAllSettingsCommand;
        private readonly DelegateCommand pasteAllSettingsCommand;
        private readonly DelegateCommand copyPriorityCommand;
        private readonly DelegateCommand pastePriorityCommand;
        private readonly DelegateCommand copyAffinityCommand;
        private readonly DelegateCommand pasteAffinityCommand;
        private readonly DelegateCommand copyStartActionsCommand;
        private readonly DelegateCommand pasteStartActionsCommand;
        private readonly DelegateCommand copyExitActionsCommand;
        private readonly DelegateCommand pasteExitActionsCommand;
        private string statusText;
        private SolidColorBrush statusColor;
        private SolidColorBrush statusColor2;
        private double statusOpacity;

        public ProcessViewModel(ProcessTarget settings, ProcessModel owner, 
            IReadOnlyList<PriorityOption> cpuOptions, 
            IReadOnlyList<PriorityOption> ioOptions, 
            IReadOnlyList<PriorityOption> pageOptions, 
            ProcessWatcher priorityAccessor, 
            SettingsDefaults powerService)
        {
            this.target = settings;
            this.owner = owner;
            // DisplayName is the file name without its extension, so "game.exe" becomes "game".
            // Name falls back to it when the rule has no name.
            this.ExeName = settings.ExeName;
            this.DisplayName = System.IO.Path.GetFileNameWithoutExtension(settings.ExeName);
            this.Name = settings.Name ?? this.DisplayName;
            // Missing option lists become empty arrays, so LoadSettings can enumerate them without
            // null checks.
            this.cpuOptions = ((cpuOptions != null) ? cpuOptions : new PriorityOption[0]);
            this.ioOptions = ((ioOptions != null) ? ioOptions : new PriorityOption[0]);
            this.pageOptions = ((pageOptions != null) ? pageOptions : new PriorityOption[0]);
            // Null collaborators fall back to the defaults returned by GetDefault.
            this.processWatcher = (priorityAccessor ?? ProcessWatcher.GetDefault());
            this.settingsDefaults = (powerService ?? SettingsDefaults.GetDefault());
            this.cpuPriorityOptions = new ObservableCollection<PriorityOption>();
            this.ioPriorityOptions = new ObservableCollection<PriorityOption>();
            this.pagePriorityOptions = new ObservableCollection<PriorityOption>();
            this.priorityPresets = new ObservableCollection<PriorityPreset>();
            this.affinityCores = new ObservableCollection<AffinityCore>();
            this.powerSchemes = new ObservableCollection<PowerScheme>();
            this.onStartActions = new ObservableCollection<ActionDisplay>();
            this.onExitActions = new ObservableCollection<ActionDisplay>();
            this.actionProcessSuggestions = new ObservableCollection<ProcessSuggestion>();
            // Each command is created once and closes over this instance and a start or exit flag.
            this.addStartActionCommand = new DelegateCommand(_ => this.AddAction(isStart: true));
            this.addExitActionCommand = new DelegateCommand(_ => this.AddAction(isStart: false));
            // The remove commands act only when the parameter is an ActionDisplay; any other
            // parameter, null included, is ignored.
            this.removeStartActionCommand = new DelegateCommand(delegate (object parameter)
                {
                    if (parameter is ActionDisplay action)
                    {
                        this.RemoveAction(action, isStart: true);
                    }
                });
            this.removeExitActionCommand = new DelegateCommand(delegate (object parameter)
                {
                    if (parameter is ActionDisplay action)
                    {
                        this.RemoveAction(action, isStart: false);
                    }
                });
            this.refreshActionSuggestionsCommand = new DelegateCommand(_ => this.RefreshActionSuggestions(triggerRender: false));
            this.copyAllSettingsCommand = new DelegateCommand(_ => this.CopyAllSettings());
            this.pasteAllSettingsCommand = new DelegateCommand(_ => this.PasteAllSettings());
            this.copyPriorityCommand = new DelegateCommand(_ => this.CopyPriority());
            this.pastePriorityCommand = new DelegateCommand(_ => this.PastePriority());
            this.copyAffinityCommand = new DelegateCommand(_ => this.CopyAffinity());
            this.pasteAffinityCommand = new DelegateCommand(_ => this.PasteAffinity());
            this.copyStartActionsCommand = new DelegateCommand(_ => this.CopyActions(isStart: true));
            this.pasteStartActionsCommand = new DelegateCommand(_ => this.PasteActions(isStart: true));
            this.copyExitActionsCommand = new DelegateCommand(_ => this.CopyActions(isStart: false));
            this.pasteExitActionsCommand = new DelegateCommand(_ => this.PasteActions(isStart: false));
            // The order matters. LoadSettings fills the options and copies stored values with
            // isLoading set. LoadAffinityCores then builds the cores and matches the preset.
            // UpdatePriorityState runs after isLoading is cleared, so an enabled rule gets its
            // status text here. LoadActions wraps the stored action lists last.
            this.LoadSettings();
            this.LoadAffinityCores();
            this.UpdatePriorityState();
            this.LoadActions();
        }

        public string Name { get; }

        public string DisplayName { get; }

        public string ExeName { get; }

        public string GameName
        {
            get
            {
                return this.gameName;
            }
            set
            {
                if (this.gameName != value)
                {
                    this.gameName = value;
                    this.OnGameNameChanged();
                }
            }
        }

        public Style EnabledStyle
        {
            get
            {
                return this.enabledStyle;
            }
            set
            {
                // There is no equality check: every assignment notifies, even with the same style.
                this.enabledStyle = value;
                this.OnPropertyChanged();
            }
        }

        public string Title
        {
            get
            {
                // Example: GameName "Racer" gives "Racer.exe". A null or blank GameName falls back
                // to DisplayName, so "game.exe" shows as "game.exe" again.
                return (string.IsNullOrWhiteSpace(this.GameName) ? this.DisplayName : this.GameName) + ".exe";
            }
        }

        public string ExePath
        {
            get
            {
                return this.exePath;
            }
            set
            {
                // After the path is stored, the target goes to ProcessWatcher.SetLayers before the
                // notification and MarkModified. DisableFullscreenOptimizations, HighDpiAware and
                // Enabled follow the same sequence.
                if (this.exePath != value)
                {
                    this.exePath = value;
                    this.target.Path = value;
                    ProcessWatcher.SetLayers(this.target);
                    this.OnPropertyChanged();
                    this.owner.MarkModified();
                }
            }
        }

        public ImageSource Icon
        {
            get
            {
                return this.icon;
            }
            private set
            {
                // This private setter has no equality check, so every assignment notifies.
                this.icon = value;
                this.OnPropertyChanged();
            }
        }

        public bool DisableFullscreenOptimizations
        {
            get
            {
                return this.disableFullscreenOptimizations;
            }
            set
            {
                if (this.disableFullscreenOptimizations != value)
                {
                    this.disableFullscreenOptimizations = value;
                    this.target.DisableFullscreenOptimizations = value;
                    ProcessWatcher.SetLayers(this.target);
                    this.OnPropertyChanged();
                    // The status text is refreshed only for an enabled rule; a disabled one keeps
                    // its previous text.
                    if (this.Enabled)
                    {
                        this.UpdateStatus();
                    }
                    this.owner.MarkModified();
                }
            }
        }

        public bool HighDpiAware
        {
            get
            {
                return this.highDpiAware;
            }
            set
            {
                if (this.highDpiAware != value)
                {
                    this.highDpiAware = value;
                    this.target.HighDpiAware = value;
                    ProcessWatcher.SetLayers(this.target);
                    this.OnPropertyChanged();
                    if (this.Enabled)
                    {
                        this.UpdateStatus();
                    }
                    this.owner.MarkModified();
                }
            }
        }

        public ProcessKind ProcessType
        {
            get
            {
                return this.processType;
            }
            set
            {
                if (this.processType != value)
                {
                    this.processType = value;
                    this.target.Kind = value;
                    this.OnPropertyChanged();
                    // ProcessTypeDisplay and IsSystemProcess are computed from processType, so
                    // they are renotified here by name.
                    this.OnPropertyChanged(nameof(this.ProcessTypeDisplay));
                    this.OnPropertyChanged(nameof(this.IsSystemProcess));
                    this.owner.MarkModified();
                }
            }
        }

        /// <summary>
        /// The text comes from ProcessEntry.Describe for the current kind and is renotified
        /// whenever ProcessType changes.
        /// </summary>
        public string ProcessTypeDisplay => ProcessEntry.Describe(this.processType);

        /// <summary>
        /// This is true only for ProcessKind.System and changes only through the ProcessType
        /// setter.
        /// </summary>
        public bool IsSystemProcess => this.processType == ProcessKind.System;

        public bool Enabled
        {
            get
            {
                return this.enabled;
            }
            set
            {
                if (this.enabled != value)
                {
                    this.enabled = value;
                    this.target.Enabled = value;
                    ProcessWatcher.SetLayers(this.target);
                    // UpdateEnabledStyle raises the Enabled notification itself and sets
                    // StatusOpacity to 1.0 or 0.5; this setter has no OnPropertyChanged call of
                    // its own.
                    this.UpdateEnabledStyle();
                    if (this.Enabled)
                    {
                        this.UpdateStatus();
                    }
                    this.owner.MarkModified();
                }
            }
        }

        public bool ClearRamCache
        {
            get
            {
                return this.clearRamCache;
            }
            set
            {
                if (this.clearRamCache != value)
                {
                    this.clearRamCache = value;
                    // Unlike the setters that call SetLayers, this change is not passed to
                    // ProcessWatcher.SetLayers.
                    this.target.ClearRamCache = value;
                    this.OnPropertyChanged();
                    this.owner.MarkModified();
                }
            }
        }

        public ObservableCollection<PriorityOption> CpuPriorityOptions
        {
            get
            {
                return this.cpuPriorityOptions;
            }
        }

        public ObservableCollection<PriorityOption> IoPriorityOptions
        {
            get
            {
                return this.ioPriorityOptions;
            }
        }

        public ObservableCollection<PriorityOption> PagePriorityOptions
        {
            get
            {
                return this.pagePriorityOptions;
            }
        }

        public ObservableCollection<PriorityPreset> PriorityPresets
        {
            get
            {
                return this.priorityPresets;
            }
        }

        public PriorityOption SelectedCpuPriority
        {
            get
            {
                return this.selectedCpuPriority;
            }
            set
            {
                if (!object.Equals(this.selectedCpuPriority, value))
                {
                    this.selectedCpuPriority = value;
                    // The target stores the option's RegistryValue, or null when the selection is
                    // cleared or nothing matched.
                    this.target.CpuPriority = value?.RegistryValue;
                    this.OnPropertyChanged();
                    this.owner.MarkModified();
                    // MarkModified runs even while loading; only the status refresh is suppressed
                    // then.
                    if (!this.isLoading && this.Enabled)
                    {
                        this.UpdateStatus();
                    }
                }
            }
        }

        public PriorityOption SelectedIoPriority
        {
            get
            {
                return this.selectedIoPriority;
            }
            set
            {
                if (!object.Equals(this.selectedIoPriority, value))
                {
                    this.selectedIoPriority = value;
                    this.target.IoPriority = value?.RegistryValue;
                    this.OnPropertyChanged();
                    this.owner.MarkModified();
                    if (!this.isLoading && this.Enabled)
                    {
                        this.UpdateStatus();
                    }
                }
            }
        }

        public PriorityOption SelectedPagePriority
        {
            get
            {
                return this.selectedPagePriority;
            }
            set
            {
                if (!object.Equals(this.selectedPagePriority, value))
                {
                    this.selectedPagePriority = value;
                    this.target.PagePriority = value?.RegistryValue;
                    this.OnPropertyChanged();
                    this.owner.MarkModified();
                    if (!this.isLoading && this.Enabled)
                    {
                        this.UpdateStatus();
                    }
                }
            }
        }

        public ObservableCollection<AffinityCore> AffinityCores
        {
            get
            {
                return this.affinityCores;
            }
        }

        public bool HasHybridCores
        {
            get
            {
                return this.hasHybridCores;
            }
            private set
            {
                if ((value != this.hasHybridCores))
                {
                    this.hasHybridCores = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public ObservableCollection<PowerScheme> PowerSchemes
        {
            get
            {
                return this.powerSchemes;
            }
        }

        public PriorityPreset SelectedPriorityPreset
        {
            get
            {
                return this.selectedPriorityPreset;
            }
            set
            {
                if (!object.Equals(this.selectedPriorityPreset, value))
                {
                    this.selectedPriorityPreset = value;
                    // A null preset only stores and notifies, leaving the priorities alone.
                    // Otherwise each priority is looked up by DisplayName against the preset's
                    // three strings, and a name with no matching option sets that priority to
                    // null.
                    if (value != null)
                    {
                        // Example: a preset whose CpuPriority is "High" selects the CPU option
                        // whose DisplayName is "High". Each Selected setter then writes the target
                        // and marks the owner modified on its own.
                        this.SelectedCpuPriority = this.cpuPriorityOptions.FirstOrDefault(option => option.DisplayName == value.CpuPriority);
                        this.SelectedIoPriority = this.ioPriorityOptions.FirstOrDefault(option => option.DisplayName == value.IoPriority);
                        this.SelectedPagePriority = this.pagePriorityOptions.FirstOrDefault(option => option.DisplayName == value.PagePriority);
                        // The Selected setters above already notified. This call renotifies all
                        // three and refreshes the status for an enabled rule.
                        this.UpdatePriorityState();
                        this.owner.MarkModified();
                    }
                    this.OnPropertyChanged();
                }
            }
        }

        public PowerScheme PowerPlanOnStart
        {
            get
            {
                return this.powerPlanOnStart;
            }
            set
            {
                if (!object.Equals(this.powerPlanOnStart, value))
                {
                    this.powerPlanOnStart = value;
                    // The target keeps only the scheme's Guid, or null when no scheme is chosen.
                    this.target.PowerPlanOnStart = value?.Guid;
                    this.OnPropertyChanged();
                    this.owner.MarkModified();
                }
            }
        }

        public PowerScheme PowerPlanOnExit
        {
            get
            {
                return this.powerPlanOnExit;
            }
            set
            {
                if (!object.Equals(this.powerPlanOnExit, value))
                {
                    this.powerPlanOnExit = value;
                    this.target.PowerPlanOnExit = value?.Guid;
                    this.OnPropertyChanged();
                    this.owner.MarkModified();
                }
            }
        }

        public ObservableCollection<ActionDisplay> OnStartActions
        {
            get
            {
                return this.onStartActions;
            }
        }

        public ObservableCollection<ActionDisplay> OnExitActions
        {
            get
            {
                return this.onExitActions;
            }
        }

        /// <summary>
        /// The running programs, read when an action row first shows them.
        /// </summary>
        public ObservableCollection<ProcessSuggestion> ActionProcessSuggestions
        {
            // Any read that finds the list empty starts a scan, not only the first read. If a scan
            // yields no names, each later read scans again.
            get
            {
                if (this.actionProcessSuggestions.Count == 0)
                {
                    this.RefreshActionSuggestions(triggerRender: false);
                }
                return this.actionProcessSuggestions;
            }
        }

        public DelegateCommand AddStartActionCommand
        {
            get
            {
                return this.addStartActionCommand;
            }
        }

        public DelegateCommand AddExitActionCommand
        {
            get
            {
                return this.addExitActionCommand;
            }
        }

        public DelegateCommand RemoveStartActionCommand
        {
            get
            {
                return this.removeStartActionCommand;
            }
        }

        public DelegateCommand RemoveExitActionCommand
        {
            get
            {
                return this.removeExitActionCommand;
            }
        }

        public DelegateCommand RefreshActionSuggestionsCommand
        {
            get
            {
                return this.refreshActionSuggestionsCommand;
            }
        }

        public DelegateCommand CopyAllSettingsCommand
        {
            get
            {
                return this.copyAllSettingsCommand;
            }
        }

        public DelegateCommand PasteAllSettingsCommand
        {
            get
            {
                return this.pasteAllSettingsCommand;
            }
        }

        public DelegateCommand CopyPriorityCommand
        {
            get
            {
                return this.copyPriorityCommand;
            }
        }

        public DelegateCommand PastePriorityCommand
        {
            get
            {
                return this.pastePriorityCommand;
            }
        }

        public DelegateCommand CopyAffinityCommand
        {
            get
            {
                return this.copyAffinityCommand;
            }
        }

        public DelegateCommand PasteAffinityCommand
        {
            get
            {
                return this.pasteAffinityCommand;
            }
        }

        public DelegateCommand CopyStartActionsCommand
        {
            get
            {
                return this.copyStartActionsCommand;
            }
        }

        public DelegateCommand PasteStartActionsCommand
        {
            get
            {
                return this.pasteStartActionsCommand;
            }
        }

        public DelegateCommand CopyExitActionsCommand
        {
            get
            {
                return this.copyExitActionsCommand;
            }
        }

        public DelegateCommand PasteExitActionsCommand
        {
            get
            {
                return this.pasteExitActionsCommand;
            }
        }

        public IEnumerable<AffinityPresetOption> AvailableAffinityPresets
        {
            get
            {
                // The topology presets come first and Custom is always appended last. A new
                // sequence is built on each read from the current HasHybridCores.
                return AffinityPresetOption.ForTopology(this.HasHybridCores).Concat(new[] { AffinityPresetOption.Custom });
            }
        }

        public AffinityPresetOption AffinityPreset
        {
            get
            {
                return this.affinityPreset;
            }
            set
            {
                // A non-null preset selects its cores through SelectCores, which also writes the
                // preset name and core list into the target and marks the owner modified. Null
                // only clears the field and notifies.
                if ((value != this.affinityPreset))
                {
                    this.affinityPreset = value;
                    if (value != null)
                    {
                        // ToList materialises the preset's selection first, so SelectCores tests
                        // membership against a fixed list.
                        this.SelectCores(AffinityPresetOption.SelectCores(value, this.affinityCores).ToList());
                    }
                    this.OnPropertyChanged();
                }
            }
        }

        public int AffinityDelaySeconds
        {
            get
            {
                return this.affinityDelaySeconds;
            }
            set
            {
                // Negative values are clamped to zero before the comparison, so -5 is stored as 0
                // and a negative delay never reaches the target.
                value = Math.Max(0, value);
                if (this.affinityDelaySeconds != value)
                {
                    this.affinityDelaySeconds = value;
                    this.target.AffinityDelaySeconds = value;
                    this.OnPropertyChanged();
                    this.owner.MarkModified();
                }
            }
        }

        public bool HasAllSettingsClipboard
        {
            get
            {
                // This reads false until LoadSettings has created the clipboard service, and after
                // that reports whatever the service does.
                return this.clipboard != null && this.clipboard.HasAllSettings;
            }
        }

        public bool HasPriorityClipboard
        {
            get
            {
                return this.clipboard != null && this.clipboard.HasPriority;
            }
        }

        public bool HasAffinityClipboard
        {
            get
            {
                return this.clipboard != null && this.clipboard.HasAffinity;
            }
        }

        public bool HasStartActionsClipboard
        {
            get
            {
                return this.clipboard != null && this.clipboard.HasStartActions;
            }
        }

        public bool HasExitActionsClipboard
        {
            get
            {
                return this.clipboard != null && this.clipboard.HasExitActions;
            }
        }

        public string StatusText
        {
            get
            {
                return this.statusText;
            }
            set
            {
                if ((value != this.statusText))
                {
                    this.statusText = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public SolidColorBrush StatusColor
        {
            get
            {
                return this.statusColor;
            }
            set
            {
                if ((value != this.statusColor))
                {
                    this.statusColor = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public SolidColorBrush StatusColor2
        {
            get
            {
                return this.statusColor2;
            }
            set
            {
                if ((value != this.statusColor2))
                {
                    this.statusColor2 = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public double StatusOpacity
        {
            get
            {
                return this.statusOpacity;
            }
            set
            {
                // Double inequality treats NaN as unequal to itself, so assigning NaN notifies
                // every time.
                if ((value != this.statusOpacity))
                {
                    this.statusOpacity = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Populates the option and scheme lists, then copies each stored value of the target into
        /// its backing field.
        /// </summary>
        private void LoadSettings()
        {
            // isLoading is reset in finally, so a failure part-way through loading does not leave
            // status refreshes suppressed.
            this.isLoading = true;
            try
            {
                // Only the constructor calls this, so the bound collections start empty; a second
                // call would append duplicates.
                foreach (PriorityOption option in this.cpuOptions)
                {
                    this.cpuPriorityOptions.Add(option);
                }
                foreach (PriorityOption option in this.ioOptions)
                {
                    this.ioPriorityOptions.Add(option);
                }
                foreach (PriorityOption option in this.pageOptions)
                {
                    this.pagePriorityOptions.Add(option);
                }
                foreach (PriorityPreset preset in PriorityPreset.All)
                {
                    this.priorityPresets.Add(preset);
                }
                foreach (PowerScheme scheme in this.settingsDefaults.GetPowerSchemes())
                {
                    this.powerSchemes.Add(scheme);
                }
                // Stored values are matched by RegistryValue and written to the fields rather than
                // through the setters, so loading neither marks the owner modified nor writes the
                // target back. A stored value with no matching option leaves that selection null.
                this.selectedCpuPriority = this.cpuPriorityOptions.FirstOrDefault(option => option.RegistryValue == this.target.CpuPriority);
                this.selectedIoPriority = this.ioPriorityOptions.FirstOrDefault(option => option.RegistryValue == this.target.IoPriority);
                this.selectedPagePriority = this.pagePriorityOptions.FirstOrDefault(option => option.RegistryValue == this.target.PagePriority);
                this.exePath = this.target.Path;
                this.gameName = this.target.GameName;
                this.processType = this.target.Kind;
                this.enabled = this.target.Enabled;
                this.clearRamCache = this.target.ClearRamCache;
                this.disableFullscreenOptimizations = this.target.DisableFullscreenOptimizations;
                this.highDpiAware = this.target.HighDpiAware;
                this.affinityDelaySeconds = this.target.AffinityDelaySeconds;
                // Power plans are matched by Guid against the schemes read above; an unknown or
                // missing Guid leaves the plan null.
                this.powerPlanOnStart = this.powerSchemes.FirstOrDefault(scheme => scheme.Guid == this.target.PowerPlanOnStart);
                this.powerPlanOnExit = this.powerSchemes.FirstOrDefault(scheme => scheme.Guid == this.target.PowerPlanOnExit);
                this.clipboard = new ClipboardService();
                // This sets the initial StatusOpacity from the loaded Enabled value and notifies
                // Enabled.
                this.UpdateEnabledStyle();
            }
            finally
            {
                this.isLoading = false;
            }
        }

        /// <summary>
        /// Builds the bound core list from the cached topology, then restores the stored selection
        /// and preset without marking the owner modified.
        /// </summary>
        private void LoadAffinityCores()
        {
            this.affinityCores.Clear();
            // The topology is read on first use and kept in CpuTopology.cores, so later instances
            // reuse the same list while it is non-null.
            foreach (CpuCoreInfo2 processor in CpuTopology.cores ??= CpuTopology.ReadCores())
            {
                AffinityCore core = new AffinityCore(processor.Number, processor.Core, processor.Thread, processor.IsECore);
                // A null SelectedCores list means no core starts selected. IsSelected is set
                // before the handler is attached, so loading does not trigger OnCoreChanged.
                core.IsSelected = this.target.SelectedCores != null && this.target.SelectedCores.Contains(processor.Number);
                // Any property change on a core, not only IsSelected, runs OnCoreChanged.
                core.PropertyChanged += (sender, e) => this.OnCoreChanged();
                this.affinityCores.Add(core);
            }
            // HasHybridCores has to be set before the preset lookup, because
            // AvailableAffinityPresets depends on it.
            this.HasHybridCores = this.affinityCores.Any(core => core.IsECore);
            // The preset is matched by name and written to the field, so its own core selection is
            // not reapplied over the stored cores. No match leaves it null.
            this.affinityPreset = this.AvailableAffinityPresets.FirstOrDefault(preset => preset.Name == this.target.AffinityPreset);
            this.affinityLoaded = true;
        }

        /// <summary>
        /// A core picked by hand turns the preset into Custom.
        /// </summary>
        private void OnCoreChanged()
        {
            // This skips events raised by SelectCores itself, which would otherwise re-enter this
            // method once per core.
            if (this.isApplyingPreset)
            {
                return;
            }
            this.affinityPreset = AffinityPresetOption.Custom;
            this.OnPropertyChanged(nameof(this.AffinityPreset));
            // The current ticks go back through SelectCores only so they are stored in the target,
            // with the Custom name.
            this.SelectCores(this.affinityCores.Where(core => core.IsSelected).ToList());
        }

        /// <summary>
        /// Marks the chosen cores and keeps them, with the preset, in the rule.
        /// </summary>
        private void SelectCores(ICollection<AffinityCore> chosen)
        {
            this.isApplyingPreset = true;
            foreach (AffinityCore core in this.affinityCores)
            {
                // Membership uses Contains on the chosen collection, so a core ends up selected
                // exactly when it is in that list.
                core.IsSelected = chosen.Contains(core);
            }
            this.isApplyingPreset = false;
            this.target.AffinityPreset = this.affinityPreset?.Name;
            // The target gets core indexes in the order of chosen: chosen cores 3 and 1 store [3,
            // 1].
            this.target.SelectedCores = chosen.Select(core => core.Index).ToList();
            this.owner.MarkModified();
        }

        private void UpdatePriorityState()
        {
            // Renotifies the three selections without changing them. The status refresh runs only
            // outside loading and for an enabled rule.
            this.OnPropertyChanged(nameof(this.SelectedCpuPriority));
            this.OnPropertyChanged(nameof(this.SelectedIoPriority));
            this.OnPropertyChanged(nameof(this.SelectedPagePriority));
            if (!this.isLoading && this.Enabled)
            {
                this.UpdateStatus();
            }
        }

        private void LoadActions()
        {
            this.onStartActions.Clear();
            this.onExitActions.Clear();
            // A null stored list is treated as empty. The rows are the same ActionDisplay objects
            // the target holds, not copies.
            foreach (ActionDisplay action in this.target.StartActions ?? new List<ActionDisplay>())
            {
                this.AddActionRow(action, isStart: true);
            }
            foreach (ActionDisplay action in this.target.ExitActions ?? new List<ActionDisplay>())
            {
                this.AddActionRow(action, isStart: false);
            }
        }

        /// <summary>
        /// Shows an action as a row of the editor; an edit in the row is kept with the rule.
        /// </summary>
        private void AddActionRow(ActionDisplay action, bool isStart)
        {
            // Each call attaches another handler, so any property edit in the row marks the owner
            // modified.
            action.PropertyChanged += (sender, e) => this.owner.MarkModified();
            (isStart ? this.onStartActions : this.onExitActions).Add(action);
        }

        /// <summary>
        /// Copies the start or exit rows into the target and marks the owner modified; it is called
        /// after each add, removal or paste.
        /// </summary>
        private void SaveActions(bool isStart)
        {
            if (isStart)
            {
                // The target gets a fresh list snapshot of the rows, while the ActionDisplay
                // objects themselves stay shared between the two.
                this.target.StartActions = this.onStartActions.ToList();
            }
            else
            {
                this.target.ExitActions = this.onExitActions.ToList();
            }
            this.owner.MarkModified();
        }

        private void AddAction(bool isStart)
        {
            // A new row starts with StartProcess set to true and is saved to the target at once.
            this.AddActionRow(new ActionDisplay { StartProcess = true }, isStart);
            this.SaveActions(isStart);
        }

        private void RemoveAction(ActionDisplay action, bool isStart)
        {
            // Only a row that is actually found and removed causes a save; an unknown row changes
            // nothing.
            if ((isStart ? this.onStartActions : this.onExitActions).Remove(action))
            {
                this.SaveActions(isStart);
            }
        }

        /// <summary>
        /// Replaces the suggestion list with the names of the processes running at that moment.
        /// </summary>
        private void RefreshActionSuggestions(bool triggerRender)
        {
            if (this.isRefreshingSuggestions)
            {
                return;
            }
            this.isRefreshingSuggestions = true;
            try
            {
                this.actionProcessSuggestions.Clear();
                // Names are deduplicated and sorted ignoring case, keeping the first spelling
                // seen. For example, "Chrome", "chrome" and "app" give "app" then "Chrome" when
                // "Chrome" came first.
                foreach (string name in System.Diagnostics.Process.GetProcesses().Select(process => process.ProcessName).Distinct(StringComparer.OrdinalIgnoreCase).OrderBy(name => name, StringComparer.OrdinalIgnoreCase))
                {
                    this.actionProcessSuggestions.Add(new ProcessSuggestion(name, null, null));
                }
                // The collection's own change events already reach bindings; triggerRender
                // additionally renotifies the property itself.
                if (triggerRender)
                {
                    this.OnPropertyChanged(nameof(this.ActionProcessSuggestions));
                }
            }
            finally
            {
                this.isRefreshingSuggestions = false;
            }
        }

        private void CopyAllSettings()
        {
            // The section copies run first, and each one writes its own clipboard key; the
            // all-settings entry only adds the remaining values.
            this.CopyPriority();
            this.CopyAffinity();
            this.CopyActions(isStart: true);
            this.CopyActions(isStart: false);
            // The element order is fixed: start plan Guid, exit plan Guid, then the three bools.
            // PasteAllSettings reads them back by index 0 to 4.
            this.clipboard.Put("all-settings", new object[] { this.PowerPlanOnStart?.Guid, this.PowerPlanOnExit?.Guid, this.DisableFullscreenOptimizations, this.HighDpiAware, this.ClearRamCache });
            this.OnPropertyChanged(nameof(this.HasAllSettingsClipboard));
        }

        private void PasteAllSettings()
        {
            // Nothing is pasted unless an all-settings entry exists. Each section paste then
            // checks its own key, so a section copied alone later overrides the one taken with all
            // settings.
            if (!this.clipboard.TryGet("all-settings", out object[] settings))
            {
                return;
            }
            this.PastePriority();
            this.PasteAffinity();
            this.PasteActions(isStart: true);
            this.PasteActions(isStart: false);
            // These values go through the setters, so the target is updated, the owner is marked
            // modified and SetLayers runs as usual.
            this.PowerPlanOnStart = this.powerSchemes.FirstOrDefault(scheme => scheme.Guid == (string)settings[0]);
            this.PowerPlanOnExit = this.powerSchemes.FirstOrDefault(scheme => scheme.Guid == (string)settings[1]);
            this.DisableFullscreenOptimizations = (bool)settings[2];
            this.HighDpiAware = (bool)settings[3];
            this.ClearRamCache = (bool)settings[4];
        }

        private void CopyPriority()
        {
            // The three selected options are stored as one array, nulls included, in CPU, I/O,
            // page order.
            this.clipboard.Put("priority", new[] { this.SelectedCpuPriority, this.SelectedIoPriority, this.SelectedPagePriority });
            this.OnPropertyChanged(nameof(this.HasPriorityClipboard));
        }

        private void PastePriority()
        {
            if (this.clipboard.TryGet("priority", out PriorityOption[] priorities))
            {
                // Indexes 0, 1 and 2 mirror the copy order. Pasting goes through the setters, so
                // each one writes the target and marks the owner modified.
                this.SelectedCpuPriority = priorities[0];
                this.SelectedIoPriority = priorities[1];
                this.SelectedPagePriority = priorities[2];
            }
        }

        private void CopyAffinity()
        {
            // The tuple captures the preset, a snapshot array of the selected core indexes and the
            // delay, so later ticks do not alter the copy.
            this.clipboard.Put("affinity", (this.AffinityPreset, this.affinityCores.Where(core => core.IsSelected).Select(core => core.Index).ToArray(), this.AffinityDelaySeconds));
            this.OnPropertyChanged(nameof(this.HasAffinityClipboard));
        }

        private void PasteAffinity()
        {
            if (this.clipboard.TryGet("affinity", out (AffinityPresetOption Preset, int[] Cores, int DelaySeconds) affinity))
            {
                // The preset is written to the field, bypassing its setter, so SelectCores applies
                // exactly the copied cores rather than the preset's own choice. Copied indexes
                // that match no core here are dropped.
                this.affinityPreset = affinity.Preset;
                this.OnPropertyChanged(nameof(this.AffinityPreset));
                this.SelectCores(this.affinityCores.Where(core => affinity.Cores.Contains(core.Index)).ToList());
                // The delay passes through the setter, so it is clamped at zero again.
                this.AffinityDelaySeconds = affinity.DelaySeconds;
            }
        }

        private void CopyActions(bool isStart)
        {
            // Actions are stored as JSON text, so a paste builds new ActionDisplay objects instead
            // of sharing rows with the copied list.
            this.clipboard.Put(isStart ? "start-actions" : "exit-actions", JsonConvert.SerializeObject(isStart ? this.onStartActions : this.onExitActions));
            this.OnPropertyChanged(isStart ? nameof(this.HasStartActionsClipboard) : nameof(this.HasExitActionsClipboard));
        }

        private void PasteActions(bool isStart)
        {
            if (!this.clipboard.TryGet(isStart ? "start-actions" : "exit-actions", out string actions))
            {
                return;
            }
            (isStart ? this.onStartActions : this.onExitActions).Clear();
            // A paste replaces the existing rows rather than appending to them. Each new row is
            // wired through AddActionRow, and the rows are then saved to the target.
            foreach (ActionDisplay action in JsonConvert.DeserializeObject<List<ActionDisplay>>(actions))
            {
                this.AddActionRow(action, isStart);
            }
            this.SaveActions(isStart);
        }

        private void UpdateStatus()
        {
            // Joins the non-empty display names in CPU, I/O, page order. For example, "High", none
            // and "Normal" give "High, Normal", and no selections give an empty string.
            this.StatusText = string.Join(", ", new[] { this.SelectedCpuPriority?.DisplayName, this.SelectedIoPriority?.DisplayName, this.SelectedPagePriority?.DisplayName }.Where(text => !string.IsNullOrEmpty(text)));
            this.StatusOpacity = 1.0;
        }

        private void UpdateEnabledStyle()
        {
            // A disabled rule is drawn at half opacity, and the Enabled notification is raised
            // here rather than in the Enabled setter.
            this.StatusOpacity = this.enabled ? 1.0 : 0.5;
            this.OnPropertyChanged(nameof(this.Enabled));
        }

        private void OnGameNameChanged()
        {
            // This runs after the gameName field is set and writes the value through to the
            // target.
            this.target.GameName = this.gameName;
            this.OnPropertyChanged(nameof(this.GameName));
            // Title is derived from GameName, so it is renotified alongside it.
            this.OnPropertyChanged(nameof(this.Title));
            this.owner.MarkModified();
        }
    }
}
