/*
 * Plain data shapes with no behaviour of their own: a summary row for a submission, a full
 * benchmark run record, profile and setting choices, BIOS setting descriptions, and a platform
 * version range. Read-only types take their values at construction. The mutable types
 * (BenchmarkRun, BiosSetting, PlatformVersionRange) are filled in property by property, so any
 * member may still hold its default when read.
 */
using System;
using System.Windows;
using Microsoft.Win32;

internal sealed class SubmissionSummary : ObservableModel
{
    private bool isActive;

    private readonly Func<string, string> localize;

    private readonly FacetOption facetOption;

    public string SubmissionId { get; }

    public string RunId { get; }

    public string Score { get; }

    public string Hardware { get; }

    public string Date { get; }

    /// <summary>
    /// Unlike the other properties of this summary, IsActive can still be changed after
    /// construction, but only from inside this assembly.
    /// </summary>
    public bool IsActive { get; internal set; }

    public string Status { get; }
}

internal sealed class BenchmarkRun
{
    public long CapturePolicyRevision { get; set; }

    public long RankingPolicyRevision { get; set; }

    public string MeasurementProfileId { get; set; }

    /// <summary>
    /// The Ranking* scores sit beside the plain PcScore, PerformanceScore, CoreLatencyScore and
    /// ConsistencyScore, so one run carries two separate sets of scores.
    /// </summary>
    public double? RankingPerformanceScore { get; set; }

    public double? RankingCoreLatencyScore { get; set; }

    public string RunId { get; set; }

    public DateTimeOffset TimestampUtc { get; set; }

    public string EngineVersion { get; set; }

    public string ProtocolVersion { get; set; }

    public string WorkloadFingerprint { get; set; }

    public string ScoreModelId { get; set; }

    public string ProtocolIdentityVersion { get; set; }

    public string ProtocolIdentityHash { get; set; }

    public string ReferenceProfileId { get; set; }

    public string ReferenceProfileHash { get; set; }

    public string DurationProfileId { get; set; }

    public string ExecutionProfileVersion { get; set; }

    public string ExecutionProfileKind { get; set; }

    public string ExecutionProfileHash { get; set; }

    public string UserProfileName { get; set; }

    public HardwareSnapshot Hardware { get; set; }

    public SystemProfile SystemProfile { get; set; }

    public double? RankingPcScore { get; set; }

    public double? RankingConsistencyScore { get; set; }

    public string RankingScoreModel { get; set; }

    /// <summary>
    /// Scores are nullable, so a run without a given score stores null rather than zero.
    /// </summary>
    public double? PcScore { get; set; }

    public double? PerformanceScore { get; set; }

    public double? CoreLatencyScore { get; set; }

    public double? ConsistencyScore { get; set; }

    public string RunQuality { get; set; }

    /// <summary>
    /// Eligible is three-state: null leaves eligibility unset, as opposed to an explicit false.
    /// </summary>
    public bool? Eligible { get; set; }

    /// <summary>
    /// ScoreAvailable is a plain bool stored next to ScoreUnavailableReason; nothing here keeps the
    /// two consistent.
    /// </summary>
    public bool ScoreAvailable { get; set; }

    public App.Views.ScoreKind ScoreKind { get; set; }

    public string ScoreUnavailableReason { get; set; }

    public string BundlePath { get; set; }

    /// <summary>
    /// Sizes are in bytes and use long, so values beyond about 2 GB do not overflow.
    /// </summary>
    public long BundleSizeBytes { get; set; }

    public long RawSizeBytes { get; set; }

    public DateTimeOffset CreatedUtc { get; set; }
}

internal sealed class ProfileChoice
{
    private readonly System.Collections.Generic.IReadOnlyList<string> options;

    public string Id { get; }

    public string Title { get; }
}

internal sealed class SettingOption
{
    public string Id { get; }

    public string Name { get; }

    public string Description { get; }

    public string Value { get; }

    public string DefaultValue { get; }

    public bool IsDefault { get; }
}

public sealed class BiosSetting
{
    public string Id { get; set; }

    public string DisplayName { get; set; }

    public string Description { get; set; }

    public string BiosKey { get; set; }

    public string RecommendedValue { get; set; }

    public string RiskLevel { get; set; }

    public bool RequiresReboot { get; set; }

    public string Vendor { get; set; }

    public bool Enabled { get; set; }

    /// <summary>
    /// AllowedValues has no initializer, so it stays null until it is assigned.
    /// </summary>
    public System.Collections.Generic.List<string> AllowedValues { get; set; }
}

public sealed class PlatformVersionRange
{
    /// <summary>
    /// Each attribute ties a property to a serialized key with the same name.
    /// </summary>
    [SerializedName("MaxVersion")]
    public long MaxVersion { get; set; }

    /// <summary>
    /// Nothing in this class checks that MinVersion is at most MaxVersion.
    /// </summary>
    [SerializedName("MinVersion")]
    public long MinVersion { get; set; }

    [SerializedName("PlatformName")]
    public string PlatformName { get; set; }
}
