/*
 * Groups timing settings for delays, polling, sampling, retries and timeouts with shared
 * scheduling timeouts, a throttle tracker that counts samples and runs of high and low readings,
 * and plain records for samples, snapshots, labels, reading statistics and dimensions.
 */
using System;
using System.Collections.Generic;

internal sealed class TimingOptions
{
    private readonly TimeSpan initialDelay;
    private readonly TimeSpan pollInterval;
    private readonly TimeSpan settleDelay;
    private readonly TimeSpan sampleWindow;
    private readonly TimeSpan cooldownDelay;
    private readonly TimeSpan retryDelay;
    private readonly TimeSpan operationTimeout;
    private readonly TimeSpan shutdownTimeout;
}

internal static class SchedulingTimings
{
    internal static readonly TimeSpan shortTimeout;
    internal static readonly TimeSpan mediumTimeout;
    internal static readonly TimeSpan longTimeout;
}

/// <summary>
/// With no initializers, the counts start at zero, the optional values at null and the level at its
/// default.
/// </summary>
internal sealed class ThrottleState
{
    private readonly ThrottleSettings settings;
    private int sampleCount;
    private int throttleCount;
    private int recoveryCount;
    private int spikeCount;
    private int idleCount;
    /// <summary>
    /// Nullable, so an absent reading stays distinct from zero.
    /// </summary>
    private double? lastValue;
    private double? averageValue;
    private double? peakValue;
    private int consecutiveHigh;
    private int consecutiveLow;
    private int cooldownRemaining;
    private int windowSize;
    private ThrottleLevel level;
}

internal sealed class ComputedSample
{
    /// <summary>
    /// Only the value is optional; minimum and maximum are always present.
    /// </summary>
    private readonly float? value;
    private readonly float minimum;
    private readonly float maximum;
    private readonly string unit;
}

internal sealed class StateSnapshot2
{
    private readonly int count;
    private readonly long timestamp;
    private readonly IReadOnlyList<int> values;
}

internal sealed class LabelHolder
{
    private readonly string label;
}

internal sealed class ReadingRecord
{
    private readonly string label;
    private readonly int minimum;
    private readonly int maximum;
    private readonly int average;
    private readonly int current;
    private readonly string unit;
}

internal sealed class Dimensions
{
    private readonly int width;
    private readonly int height;
    private readonly int depth;
}
