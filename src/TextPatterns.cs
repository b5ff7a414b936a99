using System.Text.RegularExpressions;

internal static class TextPatterns
{
    private static readonly Regex pattern;
}
