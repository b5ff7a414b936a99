/*
 * Holds one static Regex and a shared array of separator strings.
 */
using System.Text.RegularExpressions;

internal static class TextPatterns2
{
    private static readonly System.Text.RegularExpressions.Regex pattern;
    internal static readonly string[] separators;
}
