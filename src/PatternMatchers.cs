/// <summary>
/// Holds two regular expressions in static readonly fields, built once for the type and shared by
/// all callers.
/// </summary>
internal static class PatternMatchers
{
    private static readonly System.Text.RegularExpressions.Regex firstPattern;
    private static readonly System.Text.RegularExpressions.Regex secondPattern;
}
