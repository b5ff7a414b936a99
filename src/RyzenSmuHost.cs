/// <summary>
/// Static class with no members, so it holds no state and can't be instantiated.
/// </summary>
internal static class RyzenSmuHost
{
}
