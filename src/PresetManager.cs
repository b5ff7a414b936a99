/*
 * Defines a read-only wrapper for an executable path and a fixed set of profile names, where
 * NoProfile is the empty string, plus a settable factory that produces RuntimeDefaults.
 */
using System;

internal readonly struct ExePath {
    public string Value { get; }
}

internal static class DefaultProfiles {
    public static readonly string NoProfile = string.Empty;
    public static readonly string Awake = "Awake";
    public static readonly string SlowIo = "SlowIO";
    public static readonly string AllowTearing = "AllowTearing";
    public static readonly string GameMode = "GameMode";
    public static readonly string Skewed = "Skewed";
    public static readonly string ContentCreation = "ContentCreation";

    public static Func<RuntimeDefaults> ProfileFactory { get; set; }
}
