/// <summary>
/// Static class that declares no members, so it has no state.
/// </summary>
internal static class ThreadTuning
{
}
