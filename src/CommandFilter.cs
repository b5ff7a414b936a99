/*
 * Holds the state for allowing or blocking commands: PolicyRules keep exact command sets and regex
 * PatternRule lists for both the allowed and the blocked side, plus IsEnabled. Verdicts go in a
 * string-to-bool cache guarded by cacheLock, which every read and write must take.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

public sealed class CommandFilter
{
    private static readonly Regex whitespacePattern;
    private static readonly Regex separatorPattern;
    private readonly Dictionary<string, bool> cache;
    private readonly object cacheLock;
    private readonly PolicyRules rules;

    private sealed class PolicyRules
    {
        /// <summary>
        /// One static default rule set shared by every filter instance.
        /// </summary>
        public static readonly PolicyRules defaultRules;
        private readonly HashSet<string> allowedCommands;
        private readonly List<PatternRule> allowedPatterns;
        private readonly HashSet<string> blockedCommands;
        private readonly List<PatternRule> blockedPatterns;

        public bool IsEnabled { get; }
    }

    private sealed class PatternRule
    {
        private readonly string text;
        private readonly Regex pattern;
    }
}
