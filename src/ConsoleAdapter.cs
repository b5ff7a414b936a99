/// <summary>
/// Internal static class that declares no members and keeps no state.
/// </summary>
internal static class ConsoleAdapter
{
}
