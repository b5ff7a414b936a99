/*
 * Lists the possible results of a write attempt, ranging from blocked or rejected through
 * uncertain commits to verified. Also holds a set of threshold settings that cannot change after
 * construction: lower and upper bounds, minimum and maximum sample counts, an all-required flag
 * and a margin.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;

internal enum WriteStatus
{
    Blocked,
    NotAttempted,
    Rejected,
    CommitUncertain,
    NotVerified,
    Verified,
    VerifiedButRecoveryStateUncertain,
    NoChanges,
}

internal sealed class ThresholdSettings
{
    private readonly double lowerThreshold;

    private readonly double upperThreshold;

    private readonly int minimumSamples;

    private readonly int maximumSamples;

    private readonly bool requireAll;

    private readonly double margin;
}
