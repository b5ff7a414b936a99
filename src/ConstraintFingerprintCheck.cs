/// <summary>
/// A validated parameter set carries the version of the candidate rules it was validated under.
/// </summary>
internal static class ConstraintFingerprintCheck
{
    public static bool HasConstraintFingerprintMismatch(ParameterSet parameters) =>
        parameters.Version != EmpiricalStressCandidateResolver.StressCandidateVersion;
}
