using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace App.Views
{
    internal sealed partial class ProcessViewModel : NotifyingModel
    {
        private readonly ProcessTarget target;
        private readonly ProcessModel owner;
        private readonly IReadOnlyList<PriorityOption> cpuOptions;
        private readonly IReadOnlyList<PriorityOption> ioOptions;
        private readonly IReadOnlyList<PriorityOption> pageOptions;
        private readonly ProcessWatcher processWatcher;
        private readonly SettingsDefaults settingsDefaults;
        private bool isLoading;
        private bool isRefreshingSuggestions;
        private bool isApplyingPreset;
        private ProcessKind processType;
        private string gameName;
        private bool disableFullscreenOptimizations;
        private bool highDpiAware;
        private PriorityOption selectedCpuPriority;
        private PriorityOption selectedIoPriority;
        private PriorityOption selectedPagePriority;
        private CpuCoreMode affinityPreset;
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
        public Style enabledStyle;
        private readonly ObservableCollection<PriorityOption> cpuPriorityOptions;
        private readonly ObservableCollection<PriorityOption> ioPriorityOptions;
        private readonly ObservableCollection<PriorityOption> pagePriorityOptions;
        private readonly ObservableCollection<PriorityPreset> priorityPresets;
        private readonly ObservableCollection<AffinityCore> affinityCores;
        private bool hasHybridCores;
        private readonly ObservableCollection<PowerScheme> powerSchemes;
        private readonly ObservableCollection<StartExitAction> onStartActions;
        private readonly ObservableCollection<StartExitAction> onExitActions;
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
            this.cpuOptions = ((cpuOptions != null) ? cpuOptions : new PriorityOption[0]);
            this.ioOptions = ((ioOptions != null) ? ioOptions : new PriorityOption[0]);
            this.pageOptions = ((pageOptions != null) ? pageOptions : new PriorityOption[0]);
            this.processWatcher = (priorityAccessor ?? ProcessWatcher.GetDefault());
            this.settingsDefaults = (powerService ?? SettingsDefaults.GetDefault());
            this.cpuPriorityOptions = new ObservableCollection<PriorityOption>();
            this.ioPriorityOptions = new ObservableCollection<PriorityOption>();
            this.pagePriorityOptions = new ObservableCollection<PriorityOption>();
            this.priorityPresets = new ObservableCollection<PriorityPreset>();
            this.affinityCores = new ObservableCollection<AffinityCore>();
            this.powerSchemes = new ObservableCollection<PowerScheme>();
            this.onStartActions = new ObservableCollection<StartExitAction>();
            this.onExitActions = new ObservableCollection<StartExitAction>();
            this.actionProcessSuggestions = new ObservableCollection<ProcessSuggestion>();
            this.addStartActionCommand = new DelegateCommand(_ => this.AddAction(isStart: true));
            this.addExitActionCommand = new DelegateCommand(_ => this.AddAction(isStart: false));
            this.removeStartActionCommand = new DelegateCommand(delegate (object parameter)
                {
                    if (parameter is StartExitAction action)
                    {
                        this.RemoveAction(action, isStart: true);
                    }
                });
            this.removeExitActionCommand = new DelegateCommand(delegate (object parameter)
                {
                    if (parameter is StartExitAction action)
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
                this.enabledStyle = value;
                this.OnPropertyChanged();
            }
        }

        public string Title
        {
            get
            {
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
                if (this.exePath != value)
                {
                    this.exePath = value;
                    this.OnPropertyChanged();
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
                    this.OnPropertyChanged();
                }
            }
        }

        public string ProcessTypeDisplay { get; }

        public bool IsSystemProcess { get; }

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
                    this.owner.MarkModified();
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
                    if (value != null)
                    {
                        this.UpdatePriorityState();
                        this.owner.MarkModified();
                    }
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
                    this.owner.MarkModified();
                }
            }
        }

        public ObservableCollection<StartExitAction> OnStartActions
        {
            get
            {
                return this.onStartActions;
            }
        }

        public ObservableCollection<StartExitAction> OnExitActions
        {
            get
            {
                return this.onExitActions;
            }
        }

        public ObservableCollection<ProcessSuggestion> ActionProcessSuggestions
        {
            get
            {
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

        public IEnumerable<CpuCoreMode> AvailableAffinityPresets
        {
            get
            {
                return Enum.GetValues(typeof(CpuCoreMode)).Cast<CpuCoreMode>();
            }
        }

        public CpuCoreMode AffinityPreset
        {
            get
            {
                return this.affinityPreset;
            }
            set
            {
                if ((value != this.affinityPreset))
                {
                    this.affinityPreset = value;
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
                if (this.affinityDelaySeconds != value)
                {
                    this.affinityDelaySeconds = value;
                    this.owner.MarkModified();
                }
            }
        }

        public bool HasAllSettingsClipboard
        {
            get
            {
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
                if ((value != this.statusOpacity))
                {
                    this.statusOpacity = value;
                }
            }
        }

        private void LoadSettings()
        {
            this.isLoading = true;
            try
            {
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
                this.selectedCpuPriority = this.cpuPriorityOptions.FirstOrDefault();
                this.selectedIoPriority = this.ioPriorityOptions.FirstOrDefault();
                this.selectedPagePriority = this.pagePriorityOptions.FirstOrDefault();
                this.exePath = this.target.ExeName;
                this.enabled = this.target.Enabled;
                this.clearRamCache = this.target.ClearRamCache;
                this.affinityDelaySeconds = this.target.AffinityDelaySeconds;
                Enum.TryParse(this.target.AffinityPreset, true, out this.affinityPreset);
                this.powerPlanOnStart = this.powerSchemes.FirstOrDefault(scheme => scheme.Name == this.target.PowerPlanOnStart);
                this.powerPlanOnExit = this.powerSchemes.FirstOrDefault(scheme => scheme.Name == this.target.PowerPlanOnExit);
                this.clipboard = new ClipboardService();
                this.UpdateEnabledStyle();
            }
            finally
            {
                this.isLoading = false;
            }
        }

        private void LoadAffinityCores()
        {
            this.affinityCores.Clear();
            for (int index = 0; index < Environment.ProcessorCount; index++)
            {
                this.affinityCores.Add(new AffinityCore(index, index, 0, false));
            }
            this.HasHybridCores = this.affinityCores.Any(core => core.IsECore);
            this.affinityLoaded = true;
        }

        private void UpdatePriorityState()
        {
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
            this.RefreshActionSuggestions(triggerRender: false);
        }

        private void AddAction(bool isStart)
        {
            (isStart ? this.onStartActions : this.onExitActions).Add(new StartExitAction());
            this.owner.MarkModified();
        }

        private void RemoveAction(StartExitAction action, bool isStart)
        {
            if ((isStart ? this.onStartActions : this.onExitActions).Remove(action))
            {
                this.owner.MarkModified();
            }
        }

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
                foreach (string name in System.Diagnostics.Process.GetProcesses().Select(process => process.ProcessName).Distinct(StringComparer.OrdinalIgnoreCase).OrderBy(name => name, StringComparer.OrdinalIgnoreCase))
                {
                    this.actionProcessSuggestions.Add(new ProcessSuggestion(name, null, null));
                }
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
            this.CopyPriority();
            this.CopyAffinity();
            this.CopyActions(isStart: true);
            this.CopyActions(isStart: false);
            this.clipboard.Put("all-settings", new object[] { this.PowerPlanOnStart, this.PowerPlanOnExit, this.DisableFullscreenOptimizations, this.HighDpiAware, this.ClearRamCache });
            this.OnPropertyChanged(nameof(this.HasAllSettingsClipboard));
        }

        private void PasteAllSettings()
        {
            if (!this.clipboard.TryGet("all-settings", out object[] settings))
            {
                return;
            }
            this.PastePriority();
            this.PasteAffinity();
            this.PasteActions(isStart: true);
            this.PasteActions(isStart: false);
            this.PowerPlanOnStart = (PowerScheme)settings[0];
            this.PowerPlanOnExit = (PowerScheme)settings[1];
            this.DisableFullscreenOptimizations = (bool)settings[2];
            this.HighDpiAware = (bool)settings[3];
            this.ClearRamCache = (bool)settings[4];
        }

        private void CopyPriority()
        {
            this.clipboard.Put("priority", new[] { this.SelectedCpuPriority, this.SelectedIoPriority, this.SelectedPagePriority });
            this.OnPropertyChanged(nameof(this.HasPriorityClipboard));
        }

        private void PastePriority()
        {
            if (this.clipboard.TryGet("priority", out PriorityOption[] priorities))
            {
                this.SelectedCpuPriority = priorities[0];
                this.SelectedIoPriority = priorities[1];
                this.SelectedPagePriority = priorities[2];
            }
        }

        private void CopyAffinity()
        {
            this.clipboard.Put("affinity", (this.AffinityPreset, this.AffinityDelaySeconds));
            this.OnPropertyChanged(nameof(this.HasAffinityClipboard));
        }

        private void PasteAffinity()
        {
            if (this.clipboard.TryGet("affinity", out (CpuCoreMode Preset, int DelaySeconds) affinity))
            {
                this.AffinityPreset = affinity.Preset;
                this.AffinityDelaySeconds = affinity.DelaySeconds;
            }
        }

        private void CopyActions(bool isStart)
        {
            this.clipboard.Put(isStart ? "start-actions" : "exit-actions", (isStart ? this.onStartActions : this.onExitActions).Select(action => new StartExitAction { Path = action.Path, Arguments = action.Arguments }).ToList());
            this.OnPropertyChanged(isStart ? nameof(this.HasStartActionsClipboard) : nameof(this.HasExitActionsClipboard));
        }

        private void PasteActions(bool isStart)
        {
            if (!this.clipboard.TryGet(isStart ? "start-actions" : "exit-actions", out List<StartExitAction> actions))
            {
                return;
            }
            ObservableCollection<StartExitAction> target = isStart ? this.onStartActions : this.onExitActions;
            target.Clear();
            foreach (StartExitAction action in actions)
            {
                target.Add(new StartExitAction { Path = action.Path, Arguments = action.Arguments });
            }
            this.owner.MarkModified();
        }

        private void UpdateStatus()
        {
            this.StatusText = string.Join(", ", new[] { this.SelectedCpuPriority?.DisplayName, this.SelectedIoPriority?.DisplayName, this.SelectedPagePriority?.DisplayName }.Where(text => !string.IsNullOrEmpty(text)));
            this.StatusOpacity = 1.0;
            this.OnPropertyChanged(nameof(this.StatusText));
            this.OnPropertyChanged(nameof(this.StatusOpacity));
        }

        private void UpdateEnabledStyle()
        {
            this.StatusOpacity = this.enabled ? 1.0 : 0.5;
            this.OnPropertyChanged(nameof(this.Enabled));
            this.OnPropertyChanged(nameof(this.StatusOpacity));
        }

        private void OnGameNameChanged()
        {
            this.OnPropertyChanged(nameof(this.GameName));
            this.OnPropertyChanged(nameof(this.Title));
            this.owner.MarkModified();
        }
    }
}
