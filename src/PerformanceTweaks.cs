/*
 * Keeps the performance tweaks in effect as static state: the current tweak options, power-plan
 * rule and affinity options, the action lists for start and exit, and one restore delegate.
 * Because every field is static, all callers share one set of current values. The three nested
 * types carry settings only. TweakOptions gathers the full set, while AffinityOptions and
 * PowerPlanRule repeat its affinity and power-plan parts on their own. Their public properties are
 * init-only, so they can be given only in an object initializer and stay fixed afterwards.
 */
using System;
using System.Collections.Generic;
using App.Views;

internal static class PerformanceTweaks {
    private static PerformanceTweaks.TweakOptions currentOptions;
    private static PerformanceTweaks.PowerPlanRule currentPowerPlan;
    private static PerformanceTweaks.AffinityOptions currentAffinity;
    private static System.Collections.Generic.List<ActionDisplay> startActions;
    private static System.Collections.Generic.List<ActionDisplay> exitActions;
    /// <summary>
    /// This is a single delegate rather than a list, so assigning a new restore action replaces the
    /// one held before.
    /// </summary>
    private static System.Action restoreAction;

    internal sealed class TweakOptions {
        private readonly string profileName;
        private readonly string processName;
        private readonly string priorityClass;
        private readonly ExecutionTarget executionTarget;
        private readonly System.Nullable<ulong> affinityMask;
        private readonly System.Collections.Generic.List<ActionDisplay> startActions;
        private readonly System.Collections.Generic.List<ActionDisplay> exitActions;

        /// <summary>
        /// Like every property below, this can be set only while the object is created.
        /// </summary>
        public bool Enabled { get; init; }

        public bool ClearRamCache { get; init; }

        public bool DisableFullscreenOptimizations { get; init; }

        public bool HighDpiAware { get; init; }

        public CpuCoreMode AffinityPreset { get; init; }

        public int AffinityDelaySeconds { get; init; }

        public string? PowerPlanOnStart { get; init; }

        public string? PowerPlanOnExit { get; init; }
    }

    internal sealed class AffinityOptions {
        private readonly System.Nullable<ulong> affinityMask;

        public CpuCoreMode AffinityPreset { get; init; }

        public int AffinityDelaySeconds { get; init; }
    }

    internal sealed class PowerPlanRule {
        private readonly string processName;
        private readonly string powerPlanOnStart;
        private readonly string powerPlanOnExit;
        private readonly ExecutionTarget executionTarget;
    }
}
