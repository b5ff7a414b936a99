/*
 * Edits one Windows Image File Execution Options entry. Load receives the stored original and an
 * editable copy; the view model exposes the copy's mitigations, silent-exit and performance
 * settings, turns priority choices and GlobalFlag text into the strings and bits stored on it,
 * validates its debugger path and flags critical system executables. The shared hasEntry flag
 * gates writing: Load clears it first and sets it last, so the setters it calls restore view state
 * without touching the entry or IsDirty. After Load, changes to the copy, the presets, the
 * priorities or the flag text mark the view dirty.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using App.Views;

public sealed partial class ProcessOptionsViewModel : NotifyingModel
{
  private ImageFileExecutionOptions editableEntry;
  private ImageFileExecutionOptions originalEntry;
  private bool blockExecutionPreset;
  private string globalFlagText;
  private bool loggingPreset;
  private bool isBusy;
  private bool showAuditOnly;

  private bool isNewEntry;
  private string debuggerValidationMessage;
  private bool hasEntry;
  private PriorityOption selectedCpuPriority;
  private PriorityOption selectedIoPriority;
  private PriorityOption selectedPagePriority;
  private EventHandler<bool> closeRequested;

  /// <summary>
  /// IsCritical compares an executable name against these either as a full path or by file name
  /// alone.
  /// </summary>
  private static readonly string[] criticalExecutables = new string[]
  {
    "C:\\Windows\\System32\\svchost.exe",
    "C:\\Windows\\SysWOW64\\svchost.exe",
    "C:\\Windows\\System32\\winlogon.exe",
    "C:\\Windows\\System32\\csrss.exe",
    "C:\\Windows\\System32\\wininit.exe",
    "C:\\Windows\\System32\\lsass.exe",
    "C:\\Windows\\System32\\services.exe",
    "C:\\Windows\\System32\\smss.exe"
  };

  private readonly ObservableCollection<FlagOption> globalFlagOptions;

  private readonly ObservableCollection<PriorityOption> cpuPriorityOptions;

  private readonly ObservableCollection<PriorityOption> ioPriorityOptions;

  private readonly ObservableCollection<PriorityOption> pagePriorityOptions;

  /// <summary>
  /// Set by edits once loaded and by any change the editable entry raises; cleared only by Load.
  /// </summary>
  private bool isDirty;

  /// <summary>
  /// The values Windows reads under PerfOptions (CpuPriorityClass, PagePriority), by the
  /// value of the priority table's row where the two differ.
  /// </summary>
  private static readonly Dictionary<int, int> cpuPriorityClasses = new Dictionary<int, int> { [0x80] = 3, [0x8000] = 6, [0x20] = 2, [0x4000] = 5, [0x40] = 1 };
  private static readonly Dictionary<int, int> pagePriorities = new Dictionary<int, int> { [0] = 1 };

  public ProcessOptionsViewModel()
  {
    PriorityOptionsViewModel tables = new PriorityOptionsViewModel();
    this.cpuPriorityOptions = new ObservableCollection<PriorityOption>(tables.CpuPriorityOptions.Select(row => new PriorityOption(row)));
    this.ioPriorityOptions = new ObservableCollection<PriorityOption>(tables.IoPriorityOptions.Select(row => new PriorityOption(row)));
    this.pagePriorityOptions = new ObservableCollection<PriorityOption>(tables.PagePriorityOptions.Select(row => new PriorityOption(row)));
    // UpdateGlobalFlagChecksAndHighlights ticks an option when its mask shares a bit with the
    // parsed flags; e.g. 0x2000010 ticks heap tail checking and page heap.
    this.globalFlagOptions = new ObservableCollection<FlagOption>
    {
      new FlagOption("Stop on exception", 0x1, "FLG_STOP_ON_EXCEPTION"),
      new FlagOption("Show loader snaps", 0x2, "FLG_SHOW_LDR_SNAPS"),
      new FlagOption("Enable heap tail checking", 0x10, "FLG_HEAP_ENABLE_TAIL_CHECK"),
      new FlagOption("Enable heap free checking", 0x20, "FLG_HEAP_ENABLE_FREE_CHECK"),
      new FlagOption("Enable heap parameter checking", 0x40, "FLG_HEAP_VALIDATE_PARAMETERS"),
      new FlagOption("Enable heap validation on call", 0x80, "FLG_HEAP_VALIDATE_ALL"),
      new FlagOption("Enable application verifier", 0x100, "FLG_APPLICATION_VERIFIER"),
      new FlagOption("Enable silent process exit monitoring", 0x200, "FLG_MONITOR_SILENT_PROCESS_EXIT"),
      new FlagOption("Enable heap tagging", 0x800, "FLG_HEAP_ENABLE_TAGGING"),
      new FlagOption("Create user mode stack trace database", 0x1000, "FLG_USER_STACK_TRACE_DB"),
      new FlagOption("Disable heap coalesce on free", 0x200000, "FLG_HEAP_DISABLE_COALESCING"),
      new FlagOption("Enable page heap", 0x2000000, "FLG_HEAP_PAGE_ALLOCS"),
    };
  }

  /// <summary>
  /// Shows an entry: original is the one the store holds, editable a second copy of it that the
  /// editor changes in place (its Mitigations, SilentExit and PerfOptions are edited directly).
  /// </summary>
  internal void Load(ImageFileExecutionOptions original, ImageFileExecutionOptions editable, bool isNew)
  {
    // Cleared first so the setters below change only view state: with IsLoaded false,
    // GlobalFlagText does not write GlobalFlag and RequestWriteback does not set IsDirty.
    this.hasEntry = false;
    this.originalEntry = original;
    this.EditableEntry = editable;
    this.IsNewEntry = isNew;
    // Mitigations stays null while the presets are restored, so UpdateAuditStateFromPresets does
    // not write AuditOnly back; an entry without mitigations leaves both presets false.
    this.Mitigations = null;
    this.BlockExecutionPreset = editable?.Mitigations?.AuditOnly == false;
    this.LoggingPreset = editable?.Mitigations?.AuditOnly == true;
    this.Mitigations = editable?.Mitigations;
    this.SilentExit = editable?.SilentExit;
    this.RegistryPath = editable == null ? string.Empty : ImageFileExecutionOptionsStore.RegistryPath(editable.ExecutableName, editable.IsFromWow6432Node);
    // PerfOptions is likewise null while the priorities are selected, so the three Update methods
    // skip writing and the stored strings are kept as read.
    this.PerfOptions = null;
    PerfSettings perf = editable?.PerfOptions;
    // CPU and page options are compared after PerfValue's translation, IO options by RegistryValue
    // as is; a stored string no option produces, or no PerfOptions at all, selects null.
    this.SelectedCpuPriority = this.cpuPriorityOptions.FirstOrDefault(option => PerfValue(option, cpuPriorityClasses) == perf?.CpuPriority);
    this.SelectedIoPriority = this.ioPriorityOptions.FirstOrDefault(option => option.RegistryValue == perf?.IoPriority);
    this.SelectedPagePriority = this.pagePriorityOptions.FirstOrDefault(option => PerfValue(option, pagePriorities) == perf?.PagePriority);
    this.PerfOptions = perf;
    // Shown as at least eight uppercase hex digits, e.g. 0x1010 becomes "0x00001010"; a null
    // GlobalFlag gives empty text, which ticks no option.
    this.GlobalFlagText = editable?.GlobalFlag is ulong flags ? "0x" + flags.ToString("X8") : string.Empty;
    this.hasEntry = editable != null;
    this.IsDirty = false;
    if (editable != null)
    {
      // Edits bound straight to the entry are seen here: any change it raises marks the view dirty
      // and rechecks the debugger.
      editable.PropertyChanged += (sender, e) =>
      {
        this.IsDirty = true;
        this.UpdateDebuggerValidation();
      };
    }
    this.UpdateDebuggerValidation();
    // EditableEntry, IsNewEntry, Mitigations, SilentExit, RegistryPath, PerfOptions and HasEntry
    // raise nothing when set, so one notification without a property name is raised for all of
    // them.
    this.OnPropertyChanged(null);
  }

  /// <summary>
  /// Gives the string stored in PerfOptions: the option's value translated through windowsValues
  /// when listed there, else the value itself, in invariant decimal; e.g. 0x40 with
  /// cpuPriorityClasses gives "1", an unlisted 2 gives "2".
  /// </summary>
  private static string PerfValue(PriorityOption option, Dictionary<int, int> windowsValues)
  {
    return (windowsValues.TryGetValue(option.Value, out int value) ? value : option.Value).ToString(System.Globalization.CultureInfo.InvariantCulture);
  }

  /// <summary>GlobalFlag text in hexadecimal, with or without 0x; null when blank or not a number.</summary>
  internal static ulong? ParseGlobalFlag(string text)
  {
    // Trims and drops a 0x prefix in either case, since HexNumber does not accept one; " 0x1F "
    // and "1f" both give 31.
    text = (text ?? string.Empty).Trim();
    if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
    {
      text = text.Substring(2);
    }
    // Empty text, a bare "0x", non-hex characters or more than sixteen digits make TryParse fail
    // and give null.
    return ulong.TryParse(text, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out ulong parsed) ? parsed : null;
  }

  public ObservableCollection<FlagOption> GlobalFlagOptions
  {
    get { return this.globalFlagOptions; }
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
    get { return this.ioPriorityOptions; }
  }

  public ObservableCollection<PriorityOption> PagePriorityOptions
  {
    get
    {
      return this.pagePriorityOptions;
    }
  }

  public ImageFileExecutionOptions EditableEntry
  {
    get { return this.editableEntry; }

    private set
    {
      this.editableEntry = value;
    }
  }

  public MitigationOptions Mitigations { get; private set; }

  public SilentExitOptions SilentExit { get; private set; }

  public PerfSettings PerfOptions { get; private set; }

  public bool HasEntry
  {
    get { return this.hasEntry; }
  }

  public string RegistryPath { get; private set; } = string.Empty;

  public bool IsNewEntry
  {
    get
    {
      return this.isNewEntry;
    }

    private set { this.isNewEntry = value; }
  }

  public string GlobalFlagText
  {
    get { return this.globalFlagText; }

    set
    {
      // The ticks follow the text even during Load; the entry's GlobalFlag is written only once
      // loaded, and text that does not parse writes null into it.
      if (this.SetProperty<string>(ref this.globalFlagText, value, null))
      {
        this.UpdateGlobalFlagChecksAndHighlights(default);
        if (this.IsLoaded)
        {
          this.editableEntry.GlobalFlag = ParseGlobalFlag(value);
          this.IsDirty = true;
          this.UpdateDebuggerValidation();
        }
      }
    }
  }

  public bool HasDebugger => !string.IsNullOrWhiteSpace(this.editableEntry?.Debugger);

  public bool BlockExecutionPreset
  {
    get
    {
      return this.blockExecutionPreset;
    }

    set
    {
      // Choosing one preset clears the other, so they are never both true; the other's setter
      // returns early when it was already false, else it runs UpdateAuditStateFromPresets before
      // this one does.
      if (!this.SetProperty<bool>(ref this.blockExecutionPreset, value, null))
      {
        return;
      }

      if (value)
      {
        this.LoggingPreset = false;
      }

      this.UpdateAuditStateFromPresets();
    }
  }

  public bool LoggingPreset
  {
    get
    {
      return this.loggingPreset;
    }

    set
    {
      if (!this.SetProperty<bool>(ref this.loggingPreset, value, null))
      {
        return;
      }

      if (value)
      {
        this.BlockExecutionPreset = false;
      }

      this.UpdateAuditStateFromPresets();
    }
  }

  public string DebuggerValidationMessage
  {
    get
    {
      return this.debuggerValidationMessage;
    }

    private set { this.SetProperty<string>(ref this.debuggerValidationMessage, value, null); }
  }

  public bool IsBusy
  {
    get { return this.isBusy; }

    set { this.SetProperty<bool>(ref this.isBusy, value, null); }
  }

  public bool ShowAuditOnly
  {
    get
    {
      return this.showAuditOnly;
    }

    set { this.SetProperty<bool>(ref this.showAuditOnly, value, null); }
  }

  /// <summary>
  /// Read from the original entry, so renaming the editable copy does not change it.
  /// </summary>
  public bool IsCriticalExecutable
  {
    get
    {
      return IsCritical(this.originalEntry);
    }
  }

  /// <summary>
  /// Slashes become backslashes and a match is the full path or just the file name, ignoring case;
  /// "D:/tools/LSASS.EXE" matches by file name, and a null or blank name is never critical.
  /// </summary>
  internal static bool IsCritical(ImageFileExecutionOptions entry)
  {
    if (entry != null && !string.IsNullOrWhiteSpace(entry.ExecutableName))
    {
      string text = entry.ExecutableName.Replace("/", "\\");
      string[] executables = ProcessOptionsViewModel.criticalExecutables;
      foreach (string text2 in executables)
      {
        if (text2.Equals(text, StringComparison.OrdinalIgnoreCase) || System.IO.Path.GetFileName(text2).Equals(System.IO.Path.GetFileName(text), StringComparison.OrdinalIgnoreCase))
        {
          return true;
        }
      }
    }

    return false;
  }

  public bool IsDirty
  {
    get
    {
      return this.isDirty;
    }

    private set { this.SetProperty<bool>(ref this.isDirty, value, null); }
  }
  public string OriginalExecutableName
  {
    get
    {
      ImageFileExecutionOptions entry = this.originalEntry;
      if (entry != null)
      {
        return System.IO.Path.GetFileName(entry.ExecutableName);
      }

      return string.Empty;
    }
  }

  public bool OriginalWowFlag => this.originalEntry?.IsFromWow6432Node == true;

  public PriorityOption SelectedCpuPriority
  {
    get
    {
      return this.selectedCpuPriority;
    }

    // Writes the chosen option into PerfOptions, passing null so the selection's own value is
    // used, then marks the view dirty once loaded.
    set
    {
      if (this.SetProperty<PriorityOption>(ref this.selectedCpuPriority, value, null))
      {
        this.UpdateCpuPriorityClassChecks(default);
        this.RequestWriteback();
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
      if (this.SetProperty<PriorityOption>(ref this.selectedIoPriority, value, null))
      {
        this.UpdateIoPriorityChecks(default);
        this.RequestWriteback();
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
      if (this.SetProperty<PriorityOption>(ref this.selectedPagePriority, value, null))
      {
        this.UpdatePagePriorityChecks(default);
        this.RequestWriteback();
      }
    }
  }

  /// <summary>
  /// False during Load and while no entry is shown; GlobalFlagText and RequestWriteback check it
  /// before writing or marking dirty.
  /// </summary>
  private bool IsLoaded => this.hasEntry;

  /// <summary>
  /// Ticks each GlobalFlag option whose bit is set in flags, or in GlobalFlagText (hexadecimal,
  /// with or without 0x) when no flags are given.
  /// </summary>
  private void UpdateGlobalFlagChecksAndHighlights(ulong? flags)
  {
    // Text "0x12" sets bits 0x10 and 0x2, ticking heap tail checking and loader snaps; text that
    // does not parse counts as 0 and clears every tick.
    flags ??= ParseGlobalFlag(this.globalFlagText) ?? 0UL;
    foreach (FlagOption option in this.globalFlagOptions)
    {
      option.IsChecked = (flags.Value & option.Mask) != 0;
    }
  }

  /// <summary>
  /// A debugger must name a program that exists; its path may be quoted and followed by arguments.
  /// A quoted path ends at its closing quote, or at the end when it has none; an unquoted path may
  /// hold spaces, so each part up to a space is tried in turn, as Windows does when it starts it.
  /// </summary>
  private void UpdateDebuggerValidation()
  {
    // An unquoted C:\Tools\dbg x.exe -p tries the whole text, then C:\Tools\dbg, then C:\Tools\dbg
    // x.exe, stopping at the first file found; a text starting with a quote, such as "C:\a b.exe"
    // -z, checks only C:\a b.exe.
    string debugger = this.editableEntry?.Debugger?.Trim();
    if (string.IsNullOrEmpty(debugger))
    {
      this.DebuggerValidationMessage = null;
      return;
    }
    bool exists;
    if (debugger.StartsWith("\"", StringComparison.Ordinal))
    {
      int end = debugger.IndexOf('"', 1);
      exists = System.IO.File.Exists(end < 0 ? debugger.Substring(1) : debugger.Substring(1, end - 1));
    }
    else
    {
      exists = System.IO.File.Exists(debugger);
      for (int space = debugger.IndexOf(' '); space >= 0 && !exists; space = debugger.IndexOf(' ', space + 1))
      {
        exists = System.IO.File.Exists(debugger.Substring(0, space));
      }
    }
    this.DebuggerValidationMessage = exists ? null : "The debugger " + debugger + " does not exist.";
  }

  private void UpdateAuditStateFromPresets()
  {
    // Audit only is shown just when logging is chosen without blocking; with neither preset chosen
    // it is false, and so is the AuditOnly written to the mitigations.
    this.ShowAuditOnly = this.loggingPreset && !this.blockExecutionPreset;
    if (this.Mitigations != null)
    {
      this.Mitigations.AuditOnly = this.ShowAuditOnly;
    }
    this.RequestWriteback();
  }

  private void UpdateCpuPriorityClassChecks(string registryValue)
  {
    // A non-null registryValue is stored as given; otherwise the selection is translated by
    // PerfValue, and no selection stores null. Nothing is stored while PerfOptions is null.
    if (this.PerfOptions != null)
    {
      this.PerfOptions.CpuPriority = registryValue ?? (this.selectedCpuPriority == null ? null : PerfValue(this.selectedCpuPriority, cpuPriorityClasses));
    }
  }

  private void UpdateIoPriorityChecks(string registryValue)
  {
    if (this.PerfOptions != null)
    {
      // IO options are stored by RegistryValue, with no translation table.
      this.PerfOptions.IoPriority = registryValue ?? (this.selectedIoPriority == null ? null : this.selectedIoPriority.RegistryValue);
    }
  }

  private void UpdatePagePriorityChecks(string registryValue)
  {
    if (this.PerfOptions != null)
    {
      this.PerfOptions.PagePriority = registryValue ?? (this.selectedPagePriority == null ? null : PerfValue(this.selectedPagePriority, pagePriorities));
    }
  }

  private void RequestWriteback()
  {
    if (this.IsLoaded)
    {
      this.IsDirty = true;
    }
  }

  /// <summary>
  /// Each preset pairs a name and description with a flags value; only Name is exposed as a
  /// property.
  /// </summary>
  public static class PresetTable
  {
    public static readonly ProcessOptionsViewModel.PresetTable.PresetItem[] Presets;
    public readonly struct PresetItem
    {
      private readonly string name;

      private readonly ulong flags;

      private readonly string description;

      public string Name { get; }
    }
  }
}
