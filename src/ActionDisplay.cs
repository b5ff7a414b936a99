/// <summary>
/// Per-executable process rule with 17 serialized properties, whose Order values run from 0 to 16
/// in declaration order. The rule names the executable and its path, says whether to close or start
/// it, and sets CPU, I/O and page priorities, affinity, efficiency mode, start options and a
/// timeout.
/// </summary>
[ResourceAttributeBase]
public sealed class ActionDisplay : ObservableModel
{
	private string exeName;

	private string processPath;

	private bool closeProcess;

	private bool changePriority;

	/// <summary>
	/// The three priorities are plain strings rather than enums, so any text can be stored in them.
	/// </summary>
	private string cpuPriority;

	private string ioPriority;

	private string pagePriority;

	private bool changeAffinity;

	/// <summary>
	/// Affinity is kept two ways: as a preset name here and as a raw mask string in affinityMask.
	/// </summary>
	private string affinityPreset;

	private bool startProcess;

	private bool useManualInput;

	private string actionKind;

	/// <summary>
	/// A plain int with no range check on its setter, so zero or negative values are stored as
	/// given.
	/// </summary>
	private int timeoutSeconds;

	private bool efficiencyMode;

	private string affinityMask;

	private bool startMinimized;

	/// <summary>
	/// Arguments are one string, not a list.
	/// </summary>
	private string startArguments;

	[SerializedName("ExeName", Order = 0)]
	public string ExeName
	{
		get;
		set;
	}

	[SerializedName("ProcessPath", Order = 1)]
	public string ProcessPath
	{
		get => processPath;
		set => SetProperty(ref processPath, value);
	}

	[SerializedName("CloseProcess", Order = 2)]
	public bool CloseProcess
	{
		get => closeProcess;
		set => SetProperty(ref closeProcess, value);
	}

	[SerializedName("ChangePriority", Order = 3)]
	public bool ChangePriority
	{
		get;
		set;
	}

	[SerializedName("CpuPriority", Order = 4)]
	public string CpuPriority
	{
		get;
		set;
	}

	[SerializedName("IoPriority", Order = 5)]
	public string IoPriority
	{
		get;
		set;
	}

	[SerializedName("PagePriority", Order = 6)]
	public string PagePriority
	{
		get;
		set;
	}

	[SerializedName("ChangeAffinity", Order = 7)]
	public bool ChangeAffinity
	{
		get;
		set;
	}

	[SerializedName("AffinityPreset", Order = 8)]
	public string AffinityPreset
	{
		get;
		set;
	}

	[SerializedName("StartProcess", Order = 9)]
	public bool StartProcess
	{
		get => startProcess;
		set => SetProperty(ref startProcess, value);
	}

	[SerializedName("UseManualInput", Order = 10)]
	public bool UseManualInput
	{
		get;
		set;
	}

	[SerializedName("ActionKind", Order = 11)]
	public string ActionKind
	{
		get;
		set;
	}

	[SerializedName("TimeoutSeconds", Order = 12)]
	public int TimeoutSeconds
	{
		get;
		set;
	}

	[SerializedName("EfficiencyMode", Order = 13)]
	public bool EfficiencyMode
	{
		get;
		set;
	}

	[SerializedName("AffinityMask", Order = 14)]
	public string AffinityMask
	{
		get;
		set;
	}

	[SerializedName("StartMinimized", Order = 15)]
	public bool StartMinimized
	{
		get => startMinimized;
		set => SetProperty(ref startMinimized, value);
	}

	[SerializedName("StartArguments", Order = 16)]
	public string StartArguments
	{
		get => startArguments;
		set => SetProperty(ref startArguments, value);
	}
}
