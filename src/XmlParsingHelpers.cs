/*
 * Static class nesting a private ParsedEntry that holds a name, a value and a set of tag strings.
 */
using System.Collections.Generic;

internal static class XmlParsingHelpers
{
    private sealed class ParsedEntry
    {
        private string name;
        private string value;
        private System.Collections.Generic.HashSet<string> tags;
    }
}
