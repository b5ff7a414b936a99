/// <summary>
/// Declares a public static class with no members.
/// </summary>
public static class CallSiteCache
{
}
