/// <summary>
/// Internal static class that declares no members of its own.
/// </summary>
internal static class PboTunerCache
{
}
