using System;
using System.Collections.ObjectModel;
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

  private bool isDirty;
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

  public MitigationOptions Mitigations { get; }

  public SilentExitOptions SilentExit { get; }

  public PerfSettings PerfOptions { get; }

  public bool HasEntry
  {
    get { return this.hasEntry; }
  }

  public string RegistryPath { get; }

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
      if (this.SetProperty<string>(ref this.globalFlagText, value, null))
      {
        this.UpdateGlobalFlagChecksAndHighlights(default);
        if (this.IsLoaded)
        {
          this.IsDirty = true;
          this.UpdateDebuggerValidation();
        }
      }
    }
  }

  public bool HasDebugger { get; }

  public bool BlockExecutionPreset
  {
    get
    {
      return this.blockExecutionPreset;
    }

    set
    {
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

  public bool IsCriticalExecutable
  {
    get
    {
      ImageFileExecutionOptions entry = this.originalEntry;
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

  public bool OriginalWowFlag { get; }

  public PriorityOption SelectedCpuPriority
  {
    get
    {
      return this.selectedCpuPriority;
    }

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

  private bool IsLoaded => this.hasEntry;

  /// <summary>
  /// Ticks each GlobalFlag option whose bit is set in flags, or in GlobalFlagText (hexadecimal,
  /// with or without 0x) when no flags are given.
  /// </summary>
  private void UpdateGlobalFlagChecksAndHighlights(ulong? flags)
  {
    if (flags == null)
    {
      string text = (this.globalFlagText ?? string.Empty).Trim();
      if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
      {
        text = text.Substring(2);
      }
      flags = ulong.TryParse(text, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out ulong parsed) ? parsed : 0UL;
    }
    foreach (FlagOption option in this.globalFlagOptions)
    {
      option.IsChecked = (flags.Value & option.Mask) != 0;
    }
  }

  /// <summary>
  /// A debugger must name a program that exists; its path may be quoted and followed by arguments.
  /// </summary>
  private void UpdateDebuggerValidation()
  {
    string debugger = this.editableEntry?.Debugger?.Trim();
    if (string.IsNullOrEmpty(debugger))
    {
      this.DebuggerValidationMessage = null;
      return;
    }
    string path = debugger.StartsWith("\"", StringComparison.Ordinal)
      ? debugger.Substring(1, Math.Max(0, debugger.IndexOf('"', 1) - 1))
      : debugger.Split(' ')[0];
    this.DebuggerValidationMessage = System.IO.File.Exists(path) ? null : "The debugger " + path + " does not exist.";
  }

  private void UpdateAuditStateFromPresets()
  {
    this.ShowAuditOnly = this.loggingPreset && !this.blockExecutionPreset;
    this.RequestWriteback();
  }

  private void UpdateCpuPriorityClassChecks(string registryValue)
  {
    if (this.PerfOptions != null)
    {
      this.PerfOptions.CpuPriority = registryValue ?? this.selectedCpuPriority?.RegistryValue;
    }
  }

  private void UpdateIoPriorityChecks(string registryValue)
  {
    if (this.PerfOptions != null)
    {
      this.PerfOptions.IoPriority = registryValue ?? this.selectedIoPriority?.RegistryValue;
    }
  }

  private void UpdatePagePriorityChecks(string registryValue)
  {
    if (this.PerfOptions != null)
    {
      this.PerfOptions.PagePriority = registryValue ?? this.selectedPagePriority?.RegistryValue;
    }
  }

  private void RequestWriteback()
  {
    if (this.IsLoaded)
    {
      this.IsDirty = true;
    }
  }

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
