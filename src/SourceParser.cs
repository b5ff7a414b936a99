/*
 * Holds static lookup data and helper types for parsing program and process entries: three source
 * strings and sets of excluded names and keys. A parsed-path record keeps its text, position and
 * absolute flag. A builder gathers one program's name, location, keys, tokens and paths, and a
 * result set keeps processes together with sets of their ids, names and paths.
 */
using System.Collections.Generic;

/// <summary>
/// Parses installed-program and process entries.
/// </summary>
internal static class SourceParser
{
    private static readonly string PrimarySource;
    private static readonly string SecondarySource;
    private static readonly string TertiarySource;
    private static readonly HashSet<string> ExcludedNames;
    private static readonly HashSet<string> ExcludedKeys;

    private sealed class ParsedPath
    {
        private readonly string _source;
        private readonly string _text;
        private readonly int _position;
        private readonly bool _isAbsolute;

        public string Path { get; }
    }

    private sealed class EntryBuilder
    {
        private readonly InstalledProgram _program;
        private readonly string _name;
        private readonly string _location;
        private readonly HashSet<string> _keys;
        private readonly string[] _tokens;
        private readonly List<ParsedPath> _paths;
    }

    private sealed class ResultSet
    {
        private readonly List<ProcessDescriptor> _processes;
        /// <summary>
        /// Sets beside the process list keep each id, name and path once, so a repeat can be found
        /// without scanning the list.
        /// </summary>
        private readonly HashSet<int> _processIds;
        private readonly HashSet<string> _names;
        private readonly HashSet<string> _paths;
    }

    private sealed class StringArrays
    {
        /// <summary>
        /// Seven arrays that are not readonly, so each group can be replaced as a whole.
        /// </summary>
        private string[] _firstGroup;
        private string[] _secondGroup;
        private string[] _thirdGroup;
        private string[] _fourthGroup;
        private string[] _fifthGroup;
        private string[] _sixthGroup;
        private string[] _seventhGroup;
    }
}
