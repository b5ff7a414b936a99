/*
 * Records describing a CPU tuning run: driver details, core identity and APIC topology, a boot
 * profile, and stress test results covering clocks, temperature, power limits and energy. Nearly
 * all are init-only, so each value is fixed once the object initializer ends. A boot profile and a
 * stress test result both carry a WorkloadSignature string, a shared value by which the two can be
 * matched.
 */
using System;
using System.Collections.Generic;
using App.Views;
using LibreHardwareMonitor.PawnIo;
using PIManagerX.Audio;

internal sealed class TypeMarker : ComponentBase
{
    public static readonly ComponentBase Instance;
    public static readonly ComponentBase Fallback;
    public override BsonType Type { get; }
}

internal sealed class DriverInfo
{
    public string DeviceName { get; init; } = null!;
    public string Provider { get; init; } = null!;
    public string Version { get; init; } = null!;
    /// <summary>
    /// InfName and Failure are the only nullable strings here, so a record can exist with either
    /// absent.
    /// </summary>
    public string? InfName { get; init; }
    public string Source { get; init; } = null!;
    public string? Failure { get; init; }
}

internal sealed class CoreIdentity
{
    public ushort Group { get; init; }
    /// <summary>
    /// A byte limits the index within a group to 0 through 255.
    /// </summary>
    public byte Index { get; init; }
    /// <summary>
    /// Each APIC field is nullable on its own, so readers must handle any subset being absent.
    /// </summary>
    public uint? ApicId { get; init; }
    public CpuTopologyEvidenceSource? ApicSource { get; init; }
    public byte? ApicSmtShift { get; init; }
    public byte? ApicCoreShift { get; init; }
    public byte EfficiencyClass { get; init; }
}

internal sealed partial class PawnIoSession : IDisposable
{
    private readonly PawnIo? _pawnIo;
    private readonly bool _isAvailable;
    private readonly bool _isOwner;
    /// <summary>
    /// The only mutable field of the session; null is a distinct state from index 0.
    /// </summary>
    private int? _activeIndex;
    public ExclusionRecord Status { get; }

    public void Dispose() => _activeIndex = null;
}

[Frozen]
internal sealed partial class NameComparer : IEqualityComparer<LabelValue>
{
    private static NameComparer? _default;
    /// <summary>
    /// Readonly, so one comparer instance uses the same StringComparison for its whole life.
    /// </summary>
    private readonly StringComparison _comparison;

    public bool Equals(LabelValue x, LabelValue y) => string.Equals(x?.Value, y?.Value, _comparison);

    public int GetHashCode(LabelValue obj) => obj?.Value == null ? 0 : StringComparer.FromComparison(_comparison).GetHashCode(obj.Value);
}

internal sealed class CpuBootProfile
{
    public string BootIdentity { get; init; } = null!;
    public string CpuKey { get; init; } = null!;
    public string VectorFingerprint { get; init; } = null!;
    public SessionStoreKind VectorSource { get; init; }
    public bool PendingTransaction { get; init; }
    /// <summary>
    /// Null is distinct from a margin of 0, and TargetCoreApplied is kept separately from whether a
    /// margin exists.
    /// </summary>
    public int? TargetCoreMargin { get; init; }
    public bool TargetCoreApplied { get; init; }
    public string WorkloadSignature { get; init; } = null!;
}

[Frozen]
internal readonly partial struct CoreAffinityMask : IEquatable<CoreAffinityMask>
{
    /// <summary>
    /// A uint holds 32 bits, so one mask can represent at most 32 positions.
    /// </summary>
    public uint Value { get; }
    public static CoreAffinityMask DefaultValue { get; }

    public bool Equals(CoreAffinityMask other) => Value == other.Value;
}

public sealed class LicenseMetadata
{
    [SerializedName("AdditionalLicenseTerms")]
    public string AdditionalLicenseTerms { get; set; } = null!;
    [SerializedName("Copyright")]
    public string Copyright { get; set; } = null!;
    [SerializedName("CopyrightUri")]
    public string CopyrightUri { get; set; } = null!;
    [SerializedName("PrivacyPolicy")]
    public string PrivacyPolicy { get; set; } = null!;
    [SerializedName("PrivacyPolicyUri")]
    public string PrivacyPolicyUri { get; set; } = null!;
    [SerializedName("Tou")]
    public string Tou { get; set; } = null!;
    [SerializedName("TouUri")]
    public string TouUri { get; set; } = null!;
}

internal class ErrorReport2
{
    private readonly Exception _exception;
    /// <summary>
    /// Nullable dictionary with nullable values, so both a missing dictionary and null entries must
    /// be handled.
    /// </summary>
    private readonly Dictionary<string, object?>? _data;
    public string Message { get; }
}

internal sealed class AudioFormatDisplay
{
    private static readonly Guid FormatId;
    private readonly AudioFormatInfo _format;
}

internal sealed class StressTestResult
{
    public string Stage { get; init; } = null!;
    public string WorkloadSignature { get; init; } = null!;
    public bool Continuous { get; init; }
    /// <summary>
    /// A long, so block counts past int's limit of about 2.1 billion still fit.
    /// </summary>
    public long VerifiedBlocks { get; init; }
    public double ElapsedMilliseconds { get; init; }
    public int TelemetrySamples { get; init; }
    public double? TargetClockMhz { get; init; }
    public double? ReportedCoreClockMhz { get; init; }
    public double? StableEffectiveClockMhz { get; init; }
    public double? StableActiveClockMhz { get; init; }
    public double? MinimumActiveResidencyFraction { get; init; }
    public bool ClocksSynchronized { get; init; }
    public double? ClockStretchPercent { get; init; }
    public double? ClockStretchVariationPercent { get; init; }
    /// <summary>
    /// This count is a plain int defaulting to 0, while ClockStretchWindows may be null, so check
    /// the list before use.
    /// </summary>
    public int ClockStretchSamples { get; init; }
    public IReadOnlyList<double>? ClockStretchWindows { get; init; }
    public float? MaximumTemperatureCelsius { get; init; }
    /// <summary>
    /// Three-state flags: null is distinct from false and must not be read as not saturated.
    /// </summary>
    public bool? PptSaturated { get; init; }
    public bool? TdcSaturated { get; init; }
    public bool? EdcSaturated { get; init; }
    public float? PackagePowerWatts { get; init; }
    public int? ActivePhysicalCoreCount { get; init; }
    public string? OperatingConditionsFingerprint { get; init; }
    public double? MeasuredEnergyJoules { get; init; }
    public string? EnergySource { get; init; }
    public bool EnergyMeasurementQualified { get; init; }
}
