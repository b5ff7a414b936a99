/*
 * Static lookup data for token classification: prefix and suffix pattern strings, sets of known
 * and ignored tokens, prefix and suffix arrays, and an integer weight per token string.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Http;
using System.Security.Cryptography;

internal sealed class TokenClassifier
{
    private static readonly string prefixPattern;
    private static readonly string suffixPattern;
    private static readonly System.Collections.Generic.HashSet<string> knownTokens;
    private static readonly System.Collections.Generic.HashSet<string> ignoredTokens;
    private static readonly string[] prefixes;
    private static readonly System.Collections.Generic.Dictionary<string, int> tokenWeights;
    private static readonly string[] suffixes;
}
