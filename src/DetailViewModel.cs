/*
 * View model for editing one executable's image execution options. It keeps an editable entry
 * alongside the originally loaded entry, and exposes option collections for CPU, I/O and page
 * priority and for global flags, together with the selected choice for each. Most writable
 * properties share one pattern: they return early when the value is unchanged, and otherwise store
 * it and raise property change so bindings refresh. Derived values such as HasDebugger,
 * OriginalExecutableName and RegistryPath are read fresh on each call and fall back to false or an
 * empty string when data is missing.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Windows;
using App.Views;
using Microsoft.Win32;

public sealed class DetailViewModel : ObservableModel
{
    /// <summary>
    /// Static catalog of named presets; each item pairs a name with a 64-bit flags value and a
    /// description, but only Name is exposed.
    /// </summary>
    public static class PresetCatalog
    {
        public static readonly PresetItem[] presets;

        public readonly struct PresetItem
        {
            private readonly string name;

            private readonly ulong flags;

            private readonly string description;

            public string Name => name;
        }
    }

    private static readonly string[] criticalExecutableNames;

    /// <summary>
    /// EditableEntry exposes this field, while OriginalExecutableName and OriginalWowFlag read
    /// originalEntry, so those two do not reflect edits made to the editable entry.
    /// </summary>
    private ImageFileExecutionOptions editableEntry;

    private ImageFileExecutionOptions originalEntry;

    private bool hasEntry;

    private string registryPath;

    private bool isDirty;

    /// <summary>
    /// A fresh view model starts with the block-execution preset on, logging off and audit-only
    /// shown.
    /// </summary>
    private bool blockExecutionPreset = true;

    private bool loggingPreset;

    private bool isEditable = true;

    private bool isLoaded;

    private string globalFlagText;

    private bool showAuditOnly = true;

    private RegistryValueOption selectedPagePriority;

    private RegistryValueOption selectedCpuPriority;

    private RegistryValueOption selectedIoPriority;

    private EventHandler<bool> requestClose;

    private readonly ObservableCollection<FlagOption> globalFlagOptions;

    private readonly ObservableCollection<RegistryValueOption> cpuPriorityOptions;

    private readonly ObservableCollection<RegistryValueOption> ioPriorityOptions;

    private readonly ObservableCollection<RegistryValueOption> pagePriorityOptions;

    private bool isBusy;

    public ObservableCollection<FlagOption> GlobalFlagOptions => globalFlagOptions;

    public ObservableCollection<RegistryValueOption> CpuPriorityOptions => cpuPriorityOptions;

    public ObservableCollection<RegistryValueOption> IoPriorityOptions => ioPriorityOptions;

    public ObservableCollection<RegistryValueOption> PagePriorityOptions => pagePriorityOptions;

    public ImageFileExecutionOptions EditableEntry
    {
        get
        {
            return editableEntry;
        }
        private set
        {
            editableEntry = value;
            // Raised on every assignment, even of the same instance, unlike the other setters;
            // HasDebugger reads this field but gets no notification from this setter.
            OnPropertyChanged();
        }
    }

    public ProcessMitigationPolicy Mitigations { get; }

    public DiagnosticsSettings SilentExit { get; }

    public PriorityProfile PerfOptions { get; }

    public bool HasEntry => hasEntry;

    public string RegistryPath => registryPath ?? string.Empty;

    public bool IsNewEntry { get; private set; }

    public string GlobalFlagText
    {
        get
        {
            return globalFlagText;
        }
        set
        {
            // Null is turned into an empty string, so setting null while the text is already empty
            // compares equal and raises nothing.
            if (value == null)
            {
                value = string.Empty;
            }
            // String.Equals compares ordinally and is case-sensitive, so changing "abc" to "ABC"
            // raises a change.
            if (global::System.String.Equals(globalFlagText, value))
            {
                return;
            }
            globalFlagText = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// False when no entry exists or Debugger is null, empty or whitespace; a value of "  " counts
    /// as no debugger.
    /// </summary>
    public bool HasDebugger => !string.IsNullOrWhiteSpace(editableEntry?.Debugger);

    public bool BlockExecutionPreset
    {
        get
        {
            return blockExecutionPreset;
        }
        set
        {
            if (blockExecutionPreset == value)
            {
                return;
            }
            blockExecutionPreset = value;
            OnPropertyChanged();
            if (value)
            {
                LoggingPreset = false;
            }
        }
    }

    public bool LoggingPreset
    {
        get
        {
            return loggingPreset;
        }
        set
        {
            if (loggingPreset == value)
            {
                return;
            }
            loggingPreset = value;
            OnPropertyChanged();
            if (value)
            {
                BlockExecutionPreset = false;
            }
        }
    }

    /// <summary>
    /// Its private setter raises no property change itself.
    /// </summary>
    public string DebuggerValidationMessage { get; private set; }

    public bool IsBusy
    {
        get
        {
            return isBusy;
        }
        set
        {
            if (isBusy == value)
            {
                return;
            }
            isBusy = value;
            OnPropertyChanged();
        }
    }

    public bool ShowAuditOnly
    {
        get
        {
            return showAuditOnly;
        }
        set
        {
            if (showAuditOnly == value)
            {
                return;
            }
            showAuditOnly = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Read fresh from the original entry on each call, with the rule of ProcessOptionsViewModel.
    /// </summary>
    public bool IsCriticalExecutable => ProcessOptionsViewModel.IsCritical(originalEntry);

    public bool IsDirty
    {
        get
        {
            return isDirty;
        }
        private set
        {
            if (isDirty == value)
            {
                return;
            }
            isDirty = value;
            OnPropertyChanged();
        }
    }

    public string OriginalExecutableName => originalEntry?.ExecutableName ?? string.Empty;

    /// <summary>
    /// True only when an original entry exists and its IsFromWow6432Node equals true; a null entry gives
    /// false instead of throwing.
    /// </summary>
    public bool OriginalWowFlag => originalEntry?.IsFromWow6432Node == true;

    public RegistryValueOption SelectedCpuPriority
    {
        get
        {
            return selectedCpuPriority;
        }
        set
        {
            // Object.Equals treats two nulls as equal and otherwise uses the option's own Equals,
            // so an equal but distinct instance raises no change.
            if (global::System.Object.Equals(selectedCpuPriority, value))
            {
                return;
            }
            selectedCpuPriority = value;
            OnPropertyChanged();
        }
    }

    public RegistryValueOption SelectedIoPriority
    {
        get
        {
            return selectedIoPriority;
        }
        set
        {
            if (global::System.Object.Equals(selectedIoPriority, value))
            {
                return;
            }
            selectedIoPriority = value;
            OnPropertyChanged();
        }
    }

    public RegistryValueOption SelectedPagePriority
    {
        get
        {
            return selectedPagePriority;
        }
        set
        {
            if (global::System.Object.Equals(selectedPagePriority, value))
            {
                return;
            }
            selectedPagePriority = value;
            OnPropertyChanged();
        }
    }
}
