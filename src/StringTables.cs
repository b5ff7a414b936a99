/// <summary>
/// Two public static arrays that aren't readonly, so any code in the process can replace or modify
/// Keys and Values.
/// </summary>
internal sealed class StringTables
{
    public static string[] Keys;
    public static string[] Values;
}
