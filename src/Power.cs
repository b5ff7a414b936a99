/*
 * Declares the state and result types for processor tuning. It has a processor description whose
 * fields are all readonly and a snapshot of measured summaries and limits that also tracks outcome
 * and approval. It also has a bridge built from command and availability delegates, a checker with
 * two key validators, and enums for availability and tuning parameters.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Unknown has value 0, so a default AvailabilityState reads as Unknown.
/// </summary>
internal enum AvailabilityState
{
	Unknown,
	Available,
	Unavailable,
	Unsupported
}
internal sealed class UsageCounter
{
	/// <summary>
	/// A Dictionary rejects null keys, so every key used with counts must be non-null.
	/// </summary>
	private readonly Dictionary<string, int> counts;

	private bool isDirty;

	private bool isLoaded;
}
/// <summary>
/// Every field is readonly and can only be set in a constructor or initializer; the nullable model
/// may have no value.
/// </summary>
internal sealed class PboTunerState
{
	private readonly string cpuName;

	private readonly DateTime createdAt;

	private readonly int coreCount;

	private readonly int threadCount;

	private readonly int ccdCount;

	private readonly uint cpuId;

	private readonly CpuFamily family;

	private readonly ProcessorGeneration generation;

	private readonly ControlSet controls;

	private readonly ControlId controlId;

	private readonly SmuMailbox mailbox;

	private readonly uint smuVersion;

	private readonly CpuModel? model;

	private readonly ProbeSnapshot probe;
}
/// <summary>
/// The readonly fields (summaries, limits, counts and flags up to isPartial) are fixed at
/// construction. The mutable fields after them, such as approval flags, timestamps and counters,
/// can still change after the snapshot is created.
/// </summary>
internal sealed class TuningSnapshot
{
	private readonly string label;

	private readonly int sampleCount;

	private readonly FloatSummary cpuTemperature;

	private readonly FloatSummary cpuPackagePower;

	private readonly FloatSummary cpuCoreVoltage;

	private readonly FloatSummary cpuSocVoltage;

	private readonly FloatSummary effectiveClock;

	private readonly FloatSummary maxCoreClock;

	private readonly FloatSummary averageCoreClock;

	private readonly FloatSummary pptUsage;

	private readonly FloatSummary tdcUsage;

	private readonly FloatSummary edcUsage;

	private readonly FloatSummary coreLoad;

	private readonly FloatSummary thermalHeadroom;

	private readonly FloatSummary ccd1Temperature;

	private readonly FloatSummary ccd2Temperature;

	private readonly FloatSummary fabricClock;

	private readonly FloatSummary memoryClock;

	private readonly FloatSummary gpuTemperature;

	/// <summary>
	/// Each nullable limit can be null independently of the others, so readers must check every
	/// one.
	/// </summary>
	private readonly float? pptLimit;

	private readonly float? tdcLimit;

	private readonly float? edcLimit;

	private readonly float? thermalLimit;

	private readonly float? boostOverride;

	private readonly float? scalar;

	private readonly float? curveOptimizerMargin;

	private readonly float? peakTemperature;

	private readonly FloatSummary scoreSummary;

	private readonly float? score;

	private readonly float? baselineScore;

	private readonly FloatSummary frameTime;

	private readonly float? stabilityScore;

	private readonly int errorCount;

	private readonly int warningCount;

	private readonly IReadOnlyList<int> coreMargins;

	private readonly int coreCount;

	private readonly double durationSeconds;

	private readonly double? scoreDelta;

	private readonly double? temperatureDelta;

	private readonly double? powerDelta;

	private readonly bool isStable;

	private readonly ulong startTicks;

	private readonly ulong endTicks;

	private readonly string sourceName;

	private readonly bool isBaseline;

	private readonly bool isThrottled;

	private readonly bool isPartial;

	private bool isApplied;

	private bool isAccepted;

	private bool isRejected;

	private bool isPinned;

	private string note;

	private int attempt;

	private long? wheaErrorCount;

	private long? correctedErrorCount;

	private ulong? firstErrorTicks;

	private ulong? lastErrorTicks;

	private bool hadCrash;

	private bool hadReboot;

	private string failureReason;

	private int passCount;

	private int failCount;

	private DateTime capturedAt;

	private DateTime? appliedAt;

	private DateTime? acceptedAt;

	private DateTime? rejectedAt;

	private DateTime? verifiedAt;

	private bool isVerified;

	private double? minScore;

	private double? maxScore;

	private double? meanScore;

	private double? scoreStdDev;

	private string profileName;

	private int stage;

	private int stageCount;

	private int retryCount;

	private int skippedCount;

	/// <summary>
	/// These nullable bools have three states: true, false, or null for no value.
	/// </summary>
	private bool? userApproved;

	private bool? autoApproved;

	private int revision;

	private string comment;
}
internal sealed class TextFilterHost : IKeyValidator
{
}
/// <summary>
/// Every field is readonly and every reading is nullable, so a snapshot can carry any subset of the
/// readings.
/// </summary>
internal sealed class SensorSnapshot
{
	private readonly float? temperature;

	private readonly float? power;

	private readonly float? voltage;

	private readonly float? clock;

	private readonly float? load;

	private readonly string source;

	private readonly DateTime? capturedAt;
}
/// <summary>
/// Commands are sent through the sendCommand delegate, and availability is also checked through a
/// delegate, so both behaviours are supplied when the bridge is created.
/// </summary>
internal sealed class RyzenSmuBridge
{
	private readonly PboTunerState tunerState;

	private readonly Func<LibreHardwareMonitor.PawnIo.RyzenSmuCommandRequest, LibreHardwareMonitor.PawnIo.RyzenSmuCommandResult> sendCommand;

	private readonly Func<bool> isAvailable;
}
internal sealed class PlatformChecker
{
	/// <summary>
	/// This field is static readonly, so every checker shares one minimum Version, which is fixed
	/// once the type is initialized.
	/// </summary>
	private static readonly Version minimumVersion;

	private readonly IKeyValidator primaryValidator;

	private readonly IKeyValidator secondaryValidator;

	private readonly object syncRoot;

	/// <summary>
	/// A HashSet holds each name at most once; adding a duplicate returns false and leaves the set
	/// unchanged.
	/// </summary>
	private readonly HashSet<string> knownNames;
}
/// <summary>
/// Unknown has value 0, the default. The other values follow declaration order, so reordering
/// members changes any values stored as numbers.
/// </summary>
internal enum TuningParameter
{
	Unknown,
	PboMode,
	PptLimitWatts,
	TdcLimitAmps,
	EdcLimitAmps,
	CoMode,
	CoAllCoreMargin,
	CoUnit,
	CoPerCoreMargin,
	PboLimitsMode,
	CoAllCoreSign,
	CoAllCoreMagnitude,
	CoPerCoreSign,
	CoPerCoreMagnitude,
	ThermalLimitCelsius,
	Scalar,
	BoostOverrideMhz,
	ScalarControl,
	BoostOverrideControl,
	BoostPositiveMagnitude,
	BoostNegativeMagnitude,
	ThermalControl
}
