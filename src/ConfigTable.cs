/// <summary>
/// Static holder for one shared, read-only array of table entries.
/// </summary>
internal static class ConfigTable
{
    private static readonly TableEntry[] entries;
}
