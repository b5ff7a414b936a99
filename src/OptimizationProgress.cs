/*
 * Tracks, for the whole process, how far the user has got through optimisation: started, applied,
 * backup and apps pages visited, comparison completed, rebooted and delay elapsed. It also holds
 * the comparison and reboot delays and a change handler.
 */
using System;



internal static class OptimizationProgress
{
    private static readonly TimeSpan comparisonDelay;

    private static readonly TimeSpan rebootDelay;

    private static EventHandler? changed;

    public static bool StartedOptimization { get; }

    public static bool AppliedOptimization { get; }

    public static bool VisitedBackUp { get; }

    public static bool VisitedApps { get; }

    public static bool ComparisonCompleted { get; }

    public static bool ComparisonRebooted { get; }

    public static bool ComparisonDelayElapsed { get; }
}
