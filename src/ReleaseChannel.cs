/// <summary>
/// Enumerates release channels; Candidate is value zero and so the default.
/// </summary>
[Arguments(typeof(ReflectionSafeSettings))]
internal enum ReleaseChannel
{
    Candidate,
    Official,
}
