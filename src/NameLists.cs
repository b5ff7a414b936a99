/// <summary>
/// Two static string arrays whose references cannot change after type initialization.
/// </summary>
internal static class NameLists
{
    private static readonly string[] primaryNames;
    private static readonly string[] secondaryNames;
}
