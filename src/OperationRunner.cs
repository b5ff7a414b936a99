/*
 * Holds state for running an operation through an API client: collected output lines, a current
 * line index, the last text, and primary and fallback text factories.
 */
using System;
using System.Collections.Generic;

internal sealed class OperationRunner
{
    private readonly ApiClient2 _client;
    private readonly List<OutputLine> _lines;
    private int _lineIndex;
    private string _lastText;
    private Func<string> _textFactory;
    private Func<string> _fallbackTextFactory;
    internal string statusText;

    private sealed class OutputLine
    {
        private readonly string _text;
        private readonly string _source;
        private readonly List<FilterOptions> _filters;

        public string Content { get; }
    }
}
