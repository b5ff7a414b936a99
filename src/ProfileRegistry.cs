/*
 * Keeps per-process settings in static fields: the current profile, launch details, an affinity
 * override, profile lists with their defaults, and a change callback. The nested records describe
 * a process profile (name, path, display name, affinity mask or custom mask, included and excluded
 * profiles, and RAM cache, fullscreen, DPI and power plan options), an affinity override, and the
 * name, path, arguments and mask for launching a process.
 */
using System;
using System.Collections.Generic;

#pragma warning disable DYN01

internal static class ProfileRegistry
{
    private static ProcessProfile currentProfile;
    private static ProcessLaunchInfo launchInfo;
    private static AffinityOverride affinityOverride;
    private static List<ProcessProfile3> profiles;
    private static List<ProcessProfile3> defaultProfiles;
    private static Action profilesChanged;

    internal sealed class ProcessProfile
    {
        private readonly string processName = string.Empty;
        private readonly string executablePath = string.Empty;
        private readonly string displayName = string.Empty;
        private readonly AffinityMask2 affinityMask;
        /// <summary>
        /// Being nullable, this field can hold no custom mask at all, apart from the mask field
        /// above.
        /// </summary>
        private readonly ulong? customAffinityMask;
        private readonly List<ProcessProfile3> includedProfiles;
        private readonly List<ProcessProfile3> excludedProfiles;

        public bool Enabled { get; init; }
        public bool ClearRamCache { get; init; }
        public bool DisableFullscreenOptimizations { get; init; }
        public bool HighDpiAware { get; init; }
        public App.Views.AffinityPreset AffinityPreset { get; init; }
        public int AffinityDelaySeconds { get; init; }
        public string PowerPlanOnStart { get; init; } = string.Empty;
        public string PowerPlanOnExit { get; init; } = string.Empty;
    }

    internal sealed class AffinityOverride
    {
        private readonly ulong? customAffinityMask;

        public App.Views.AffinityPreset AffinityPreset { get; init; }
        public int AffinityDelaySeconds { get; init; }
    }

    internal sealed class ProcessLaunchInfo
    {
        private readonly string processName;
        private readonly string executablePath;
        private readonly string arguments;
        private readonly AffinityMask2 affinityMask;
    }
}
