/*
 * Holds four static regular expressions and a table of known tuning parameters. Two nested types
 * go with them: ParsedEntry holds a key, a value and an enabled flag, and ParsedRecord holds named
 * metadata with a list of entries and an order number.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

internal sealed class TextParser
{
    private static readonly Regex SectionPattern;
    private static readonly Regex KeyValuePattern;
    private static readonly Regex CommentPattern;
    private static readonly Regex ValuePattern;
    private static readonly TuningParameter[] KnownParameters;

    internal sealed class ParsedEntry
    {
        private string _key;
        private string _value;
        private bool _enabled;
    }

    internal sealed class ParsedRecord
    {
        private string _name;
        private string _path;
        private string _version;
        private string _vendor;
        private string _description;
        private bool _enabled;
        private string _category;
        private bool _visible;
        private string _source;
        private string _target;
        /// <summary>
        /// Readonly fixes only the list reference; the list itself stays mutable.
        /// </summary>
        private readonly List<ParsedEntry> _entries;
        private int _order;
    }
}
