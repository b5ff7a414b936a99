/// <summary>
/// Static holder of three read-only ValueToken fields: Primary, Secondary and Tertiary.
/// </summary>
[Flag]
internal static class LoggingExtensions
{
    public static readonly ValueToken Primary;
    public static readonly ValueToken Secondary;
    public static readonly ValueToken Tertiary;
}
