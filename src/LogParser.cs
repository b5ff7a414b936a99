/*
 * Holds the parts of a text parser: fixed prefixes, and three shared regular expressions for
 * entries, timestamps and severity. Each instance also holds the parsed text and the icon spans
 * found in it. The nested types describe one configurable option and one icon placed by start and
 * length.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

public sealed class LogParser
{
    private static readonly string[] KnownPrefixes;
    private static readonly Regex EntryPattern;
    private static readonly Regex TimestampPattern;
    private static readonly Regex SeverityPattern;

    private readonly string? _text;
    private readonly IReadOnlyList<IconDescriptor>? _icons;

    private sealed class OptionDescriptor
    {
        private string? _key;
        private string? _category;
        private string? _description;
        private string? _defaultValue;
        private string? _currentValue;
        private string? _unit;

        public string? DisplayName { get; set; }

        public IReadOnlyList<string>? AllowedValues { get; set; }
    }

    private sealed class IconDescriptor
    {
        private readonly DetectionPatterns _patterns;
        private readonly int _start;
        private readonly int _length;

        public string? Icon { get; }
    }
}
