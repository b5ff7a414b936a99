/*
 * Edits one ProcessProfile from a settings view. Most properties read straight from the profile,
 * and their setters write the new value back, persist it through SaveProfile or SaveSettings and
 * raise PropertyChanged. Some choices are also kept in fields: the process kind, selected
 * priorities, power plans and affinity preset. Their setters translate them into profile fields,
 * so the field and the profile change together. The remaining members expose option lists, start
 * and exit action collections, copy and paste commands backed by a keyed clipboard store, and the
 * status line's text, colours and opacity.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace App.Views
{
    internal sealed partial class ProcessSettingsViewModel : ObservableModel
    {
        /// <summary>
        /// The profile being edited; every read-through property and every setter below works on
        /// this one instance.
        /// </summary>
        private readonly ProcessProfile profile;

        private readonly IPlatformService platformService;

        private readonly IReadOnlyList<RegistryValueOption> cpuPriorityValues;

        private readonly IReadOnlyList<RegistryValueOption> ioPriorityValues;

        private readonly IReadOnlyList<RegistryValueOption> pagePriorityValues;

        private readonly PowerService powerService;

        /// <summary>
        /// Holds copied sections under fixed string keys; HasAllSettingsClipboard and its siblings
        /// ask it whether a key is present.
        /// </summary>
        private readonly SessionStore2 clipboardStore;

        private bool isLoading;

        private bool isSaving;

        private bool isInitialized;

        /// <summary>
        /// Backing field for ProcessType. It is kept apart from the profile, which stores the same
        /// choice as two booleans.
        /// </summary>
        private TargetKind processType;

        private string lastExePath;

        private bool iconRequested;

        private bool suggestionsLoaded;

        private RegistryValueOption selectedCpuPriority;

        private RegistryValueOption selectedIoPriority;

        private RegistryValueOption selectedPagePriority;

        private AffinityPresetOption affinityPreset;

        /// <summary>
        /// Written only by the AffinityPreset setter in this file.
        /// </summary>
        private bool isApplyingPreset;

        private int statusVersion;

        /// <summary>
        /// Starts with fixed hint text for the executable path box.
        /// </summary>
        private string exePathPlaceholder = "Enter executable path";

        private bool isCopying;

        private bool isPasting;

        private bool isRefreshingSuggestions;

        private PowerSchemeService powerSchemeService;

        private PackageIdentity powerPlanOnStart;

        private PackageIdentity powerPlanOnExit;

        private MenuEntry selectedPriorityPreset;

        /// <summary>
        /// Public field that also backs EnabledStyle. Writing the field directly raises no
        /// notification, while the EnabledStyle setter always does.
        /// </summary>
        public Style RowStyle;

        private readonly System.Collections.ObjectModel.ObservableCollection<RegistryValueOption> cpuPriorityOptions;

        private readonly System.Collections.ObjectModel.ObservableCollection<RegistryValueOption> ioPriorityOptions;

        private readonly System.Collections.ObjectModel.ObservableCollection<RegistryValueOption> pagePriorityOptions;

        private readonly System.Collections.ObjectModel.ObservableCollection<MenuEntry> priorityPresets;

        private readonly System.Collections.ObjectModel.ObservableCollection<AffinityCore> affinityCores;

        private readonly System.Collections.ObjectModel.ObservableCollection<PackageIdentity> powerSchemes;

        private readonly System.Collections.ObjectModel.ObservableCollection<ProcessRuleEditor> onStartActions;

        private readonly System.Collections.ObjectModel.ObservableCollection<ProcessRuleEditor> onExitActions;

        private readonly System.Collections.ObjectModel.ObservableCollection<ProcessInfo3> actionProcessSuggestions;

        /// <summary>
        /// The command fields are readonly, so each command exposed through the matching property
        /// below is the same instance once construction ends.
        /// </summary>
        private readonly RelayCommand addStartActionCommand;

        private readonly RelayCommand addExitActionCommand;

        private readonly RelayCommand removeStartActionCommand;

        private readonly RelayCommand removeExitActionCommand;

        private readonly RelayCommand refreshActionSuggestionsCommand;

        private readonly RelayCommand copyAllSettingsCommand;

        private readonly RelayCommand pasteAllSettingsCommand;

        private readonly RelayCommand copyPriorityCommand;

        private readonly RelayCommand pastePriorityCommand;

        private readonly RelayCommand copyAffinityCommand;

        private readonly RelayCommand pasteAffinityCommand;

        private readonly RelayCommand copyStartActionsCommand;

        private readonly RelayCommand pasteStartActionsCommand;

        private readonly RelayCommand copyExitActionsCommand;

        private readonly RelayCommand pasteExitActionsCommand;

        private string statusText;

        private System.Windows.Media.SolidColorBrush statusColor;

        private System.Windows.Media.SolidColorBrush statusColor2;

        private double statusOpacity;

        public string Name
        {
            get
            {
                return this.profile.Name;
            }
        }

        public string DisplayName
        {
            get
            {
                return this.profile.DisplayName;
            }
        }

        public string ExeName
        {
            get
            {
                return this.profile.ExeName;
            }
        }

        /// <summary>
        /// Writes to the profile and calls SaveProfile, but, unlike ExePath, raises no
        /// PropertyChanged of its own.
        /// </summary>
        public string GameName
        {
            get
            {
                return this.profile.GameName;
            }
            set
            {
                if (this.profile.GameName != value)
                {
                    this.profile.GameName = value;
                    this.SaveProfile();
                }
            }
        }

        /// <summary>
        /// The setter has no equality check, so every assignment raises EnabledStyle even when the
        /// style is unchanged.
        /// </summary>
        public Style EnabledStyle
        {
            get
            {
                return this.RowStyle;
            }
            set
            {
                this.RowStyle = value;
                this.OnPropertyChanged("EnabledStyle");
            }
        }

        public string Title
        {
            get
            {
                return this.profile.Title;
            }
        }

        /// <summary>
        /// Raises the change before saving; the settings toggles below save first and notify
        /// afterwards.
        /// </summary>
        public string ExePath
        {
            get
            {
                return this.profile.ExePath;
            }
            set
            {
                if (this.profile.ExePath != value)
                {
                    this.profile.ExePath = value;
                    base.OnPropertyChanged("ExePath");
                    this.SaveProfile();
                }
            }
        }

        public System.Windows.Media.ImageSource Icon { get; private set; }

        /// <summary>
        /// Persists through SaveSettings rather than SaveProfile. HighDpiAware, ClearRamCache,
        /// AffinityDelaySeconds and both power plans do the same.
        /// </summary>
        public bool DisableFullscreenOptimizations
        {
            get
            {
                return this.profile.DisableFullscreenOptimizations;
            }
            set
            {
                if (this.profile.DisableFullscreenOptimizations != value)
                {
                    this.profile.DisableFullscreenOptimizations = value;
                    this.SaveSettings();
                    base.OnPropertyChanged("DisableFullscreenOptimizations");
                }
            }
        }

        public bool HighDpiAware
        {
            get
            {
                return this.profile.HighDpiAware;
            }
            set
            {
                if (this.profile.HighDpiAware != value)
                {
                    this.profile.HighDpiAware = value;
                    this.SaveSettings();
                    base.OnPropertyChanged("HighDpiAware");
                }
            }
        }

        /// <summary>
        /// Maps the kind onto the profile's two flags. Registered sets IsRegisteredAppxProcess,
        /// System sets IsSystemProcess, and any other value clears both, so this setter leaves at
        /// most one of them true. ProcessTypeDisplay and IsSystemProcess are raised as well because
        /// both are computed from the field.
        /// </summary>
        public TargetKind ProcessType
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
                    if (this.processType == TargetKind.Registered)
                    {
                        this.profile.IsRegisteredAppxProcess = true;
                        this.profile.IsSystemProcess = false;
                    }
                    else if (this.processType == TargetKind.System)
                    {
                        this.profile.IsRegisteredAppxProcess = false;
                        this.profile.IsSystemProcess = true;
                    }
                    else
                    {
                        this.profile.IsRegisteredAppxProcess = false;
                        this.profile.IsSystemProcess = false;
                    }
                    this.SaveProfile();
                    base.OnPropertyChanged("ProcessType");
                    base.OnPropertyChanged("ProcessTypeDisplay");
                    base.OnPropertyChanged("IsSystemProcess");
                }
            }
        }

        public string ProcessTypeDisplay
        {
            get
            {
                // Registered maps to "UWP App" and System to "System Process"; every other kind
                // falls through to "Standard App".
                TargetKind kind = this.processType;
                if (kind == TargetKind.Registered)
                {
                    return "UWP App";
                }
                if (kind != TargetKind.System)
                {
                    return "Standard App";
                }
                return "System Process";
            }
        }

        public bool IsSystemProcess
        {
            get
            {
                return this.processType == TargetKind.System;
            }
        }

        /// <summary>
        /// Steps run in this order: the profile is saved, the row style is refreshed,
        /// NotifySettingsChanged runs, and the Enabled notification comes last.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return this.profile.Enabled;
            }
            set
            {
                if (this.profile.Enabled != value)
                {
                    this.profile.Enabled = value;
                    this.SaveProfile();
                    this.UpdateEnabledStyle();
                    this.NotifySettingsChanged();
                    base.OnPropertyChanged("Enabled");
                }
            }
        }

        /// <summary>
        /// Like Enabled, and unlike the other settings toggles, it also calls
        /// NotifySettingsChanged.
        /// </summary>
        public bool ClearRamCache
        {
            get
            {
                return this.profile.ClearRamCache;
            }
            set
            {
                if (this.profile.ClearRamCache != value)
                {
                    this.profile.ClearRamCache = value;
                    this.SaveSettings();
                    this.NotifySettingsChanged();
                    base.OnPropertyChanged("ClearRamCache");
                }
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<RegistryValueOption> CpuPriorityOptions
        {
            get
            {
                return this.cpuPriorityOptions;
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<RegistryValueOption> IoPriorityOptions
        {
            get
            {
                return this.ioPriorityOptions;
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<RegistryValueOption> PagePriorityOptions
        {
            get
            {
                return this.pagePriorityOptions;
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<MenuEntry> PriorityPresets
        {
            get
            {
                return this.priorityPresets;
            }
        }

        /// <summary>
        /// All three priority setters pass their own backing field by ref to SelectPriority.
        /// Whatever that method does with the new value therefore applies identically to CPU, I/O
        /// and page priority.
        /// </summary>
        public RegistryValueOption SelectedCpuPriority
        {
            get
            {
                return this.selectedCpuPriority;
            }
            set
            {
                this.SelectPriority(ref this.selectedCpuPriority, value);
            }
        }

        public RegistryValueOption SelectedIoPriority
        {
            get
            {
                return this.selectedIoPriority;
            }
            set
            {
                this.SelectPriority(ref this.selectedIoPriority, value);
            }
        }

        public RegistryValueOption SelectedPagePriority
        {
            get
            {
                return this.selectedPagePriority;
            }
            set
            {
                this.SelectPriority(ref this.selectedPagePriority, value);
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<AffinityCore> AffinityCores
        {
            get
            {
                return this.affinityCores;
            }
        }

        /// <summary>
        /// Set privately; AvailableAffinityPresets asks for the preset list matching this value.
        /// </summary>
        public bool HasHybridCores
        {
            get;
            private set;
        }

        public System.Collections.ObjectModel.ObservableCollection<PackageIdentity> PowerSchemes
        {
            get
            {
                return this.powerSchemes;
            }
        }

        /// <summary>
        /// Only stores the value and notifies; picking a preset here writes nothing to the profile
        /// and saves nothing.
        /// </summary>
        public MenuEntry SelectedPriorityPreset
        {
            get
            {
                return this.selectedPriorityPreset;
            }
            set
            {
                if (this.selectedPriorityPreset != value)
                {
                    this.selectedPriorityPreset = value;
                    base.OnPropertyChanged("SelectedPriorityPreset");
                }
            }
        }

        /// <summary>
        /// Copies Id into PowerSchemeGuid and Name into PowerSchemeName, or clears both when set to
        /// null, then calls SaveSettings. The notification is raised before the profile is touched.
        /// </summary>
        public PackageIdentity PowerPlanOnStart
        {
            get
            {
                return this.powerPlanOnStart;
            }
            set
            {
                if (this.powerPlanOnStart != value)
                {
                    this.powerPlanOnStart = value;
                    base.OnPropertyChanged("PowerPlanOnStart");
                    if (this.powerPlanOnStart != null)
                    {
                        this.profile.PowerSchemeGuid = this.powerPlanOnStart.Id;
                        this.profile.PowerSchemeName = this.powerPlanOnStart.Name;
                    }
                    else
                    {
                        this.profile.PowerSchemeGuid = null;
                        this.profile.PowerSchemeName = null;
                    }
                    this.SaveSettings();
                }
            }
        }

        /// <summary>
        /// Same pattern as PowerPlanOnStart, but it writes the PowerSchemeOnExit pair.
        /// </summary>
        public PackageIdentity PowerPlanOnExit
        {
            get
            {
                return this.powerPlanOnExit;
            }
            set
            {
                if (this.powerPlanOnExit != value)
                {
                    this.powerPlanOnExit = value;
                    base.OnPropertyChanged("PowerPlanOnExit");
                    if (this.powerPlanOnExit != null)
                    {
                        this.profile.PowerSchemeOnExitGuid = this.powerPlanOnExit.Id;
                        this.profile.PowerSchemeOnExitName = this.powerPlanOnExit.Name;
                    }
                    else
                    {
                        this.profile.PowerSchemeOnExitGuid = null;
                        this.profile.PowerSchemeOnExitName = null;
                    }
                    this.SaveSettings();
                }
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<ProcessRuleEditor> OnStartActions
        {
            get
            {
                return this.onStartActions;
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<ProcessRuleEditor> OnExitActions
        {
            get
            {
                return this.onExitActions;
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<ProcessInfo3> ActionProcessSuggestions
        {
            get
            {
                return this.actionProcessSuggestions;
            }
        }

        public RelayCommand AddStartActionCommand
        {
            get
            {
                return this.addStartActionCommand;
            }
        }

        public RelayCommand AddExitActionCommand
        {
            get
            {
                return this.addExitActionCommand;
            }
        }

        public RelayCommand RemoveStartActionCommand
        {
            get
            {
                return this.removeStartActionCommand;
            }
        }

        public RelayCommand RemoveExitActionCommand
        {
            get
            {
                return this.removeExitActionCommand;
            }
        }

        public RelayCommand RefreshActionSuggestionsCommand
        {
            get
            {
                return this.refreshActionSuggestionsCommand;
            }
        }

        public RelayCommand CopyAllSettingsCommand
        {
            get
            {
                return this.copyAllSettingsCommand;
            }
        }

        public RelayCommand PasteAllSettingsCommand
        {
            get
            {
                return this.pasteAllSettingsCommand;
            }
        }

        public RelayCommand CopyPriorityCommand
        {
            get
            {
                return this.copyPriorityCommand;
            }
        }

        public RelayCommand PastePriorityCommand
        {
            get
            {
                return this.pastePriorityCommand;
            }
        }

        public RelayCommand CopyAffinityCommand
        {
            get
            {
                return this.copyAffinityCommand;
            }
        }

        public RelayCommand PasteAffinityCommand
        {
            get
            {
                return this.pasteAffinityCommand;
            }
        }

        public RelayCommand CopyStartActionsCommand
        {
            get
            {
                return this.copyStartActionsCommand;
            }
        }

        public RelayCommand PasteStartActionsCommand
        {
            get
            {
                return this.pasteStartActionsCommand;
            }
        }

        public RelayCommand CopyExitActionsCommand
        {
            get
            {
                return this.copyExitActionsCommand;
            }
        }

        public RelayCommand PasteExitActionsCommand
        {
            get
            {
                return this.pasteExitActionsCommand;
            }
        }

        /// <summary>
        /// Built fresh on each read from the presets for the current core topology, with Custom
        /// always appended last. For example, if ForTopology yields two presets, the list has three
        /// and Custom is the third.
        /// </summary>
        public IEnumerable<AffinityPresetOption> AvailableAffinityPresets
        {
            get
            {
                return AffinityPresetOption.ForTopology(this.HasHybridCores).Concat(new[] { AffinityPresetOption.Custom });
            }
        }

        /// <summary>
        /// A non-null preset is turned into core Ids through SelectCores over affinityCores and
        /// stored as the profile's SelectedCores. A null preset leaves SelectedCores as it was, but
        /// SaveProfile still runs.
        /// </summary>
        public AffinityPresetOption AffinityPreset
        {
            get
            {
                return this.affinityPreset;
            }
            set
            {
                if (this.affinityPreset != value)
                {
                    this.affinityPreset = value;
                    // Stays true through saving and both notifications and is cleared only at the
                    // end, so code reached from them can test the field.
                    this.isApplyingPreset = true;
                    if (this.affinityPreset != null)
                    {
                        List<AffinityCore> source = AffinityPresetOption.SelectCores(this.affinityPreset, this.affinityCores).ToList();
                        this.profile.SelectedCores = (from c in source
                                                      select c.Id).ToList();
                    }
                    this.SaveProfile();
                    base.OnPropertyChanged("AffinityPreset");
                    base.OnPropertyChanged("AffinityPresetDisplay");
                    this.isApplyingPreset = false;
                }
            }
        }

        public int AffinityDelaySeconds
        {
            get
            {
                return this.profile.AffinityDelaySeconds;
            }
            set
            {
                // Negative input is clamped before comparing: -5 becomes 0, so if the stored delay
                // is already 0 nothing is saved or raised. Both AffinityDelaySeconds and
                // AffinityDelaySummary are raised after saving.
                int num = System.Math.Max(0, value);
                if (this.profile.AffinityDelaySeconds != num)
                {
                    this.profile.AffinityDelaySeconds = num;
                    this.SaveSettings();
                    base.OnPropertyChanged("AffinityDelaySeconds");
                    base.OnPropertyChanged("AffinityDelaySummary");
                }
            }
        }

        /// <summary>
        /// Each of these five properties asks the clipboard store for one fixed key: all-settings,
        /// priority, affinity, start-actions or exit-actions. They are computed on every read and
        /// raise no notification by themselves.
        /// </summary>
        public bool HasAllSettingsClipboard
        {
            get
            {
                return this.clipboardStore.HasEntry("all-settings");
            }
        }

        public bool HasPriorityClipboard
        {
            get
            {
                return this.clipboardStore.HasEntry("priority");
            }
        }

        public bool HasAffinityClipboard
        {
            get
            {
                return this.clipboardStore.HasEntry("affinity");
            }
        }

        public bool HasStartActionsClipboard
        {
            get
            {
                return this.clipboardStore.HasEntry("start-actions");
            }
        }

        public bool HasExitActionsClipboard
        {
            get
            {
                return this.clipboardStore.HasEntry("exit-actions");
            }
        }

        /// <summary>
        /// The four status properties go through SetProperty, unlike the profile-backed setters,
        /// which compare and raise by hand.
        /// </summary>
        public string StatusText
        {
            get
            {
                return this.statusText;
            }
            set
            {
                this.SetProperty(ref this.statusText, value);
            }
        }

        public System.Windows.Media.SolidColorBrush StatusColor
        {
            get
            {
                return this.statusColor;
            }
            set
            {
                this.SetProperty(ref this.statusColor, value);
            }
        }

        public System.Windows.Media.SolidColorBrush StatusColor2
        {
            get
            {
                return this.statusColor2;
            }
            set
            {
                this.SetProperty(ref this.statusColor2, value);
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
                this.SetProperty(ref this.statusOpacity, value);
            }
        }
    }
}
