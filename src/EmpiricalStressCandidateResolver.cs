using System;

/// <summary>
/// Stress candidates are reused only when they were recorded for this CPU under the current
/// version of the candidate rules.
/// </summary>
internal static class EmpiricalStressCandidateResolver
{
    public const string StressCandidateVersion = "v1";

    public static bool StressCandidateVersionMatches(string cpuIdentity, string fingerprint) =>
        !string.IsNullOrEmpty(cpuIdentity) && string.Equals(fingerprint, StressCandidateVersion + ":" + cpuIdentity, StringComparison.Ordinal);
}
