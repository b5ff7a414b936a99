/// <summary>
/// Keys of the per-core metadata that a stress candidate is recorded with.
/// </summary>
internal static class StressCandidateMetadataKeys
{
    public const string CpuIdentity = "cpu_identity";

    public const string ProfileConstraintFingerprint = "profile_constraint_fingerprint";
}
