/*
 * Static memo tables built on ConcurrentDictionary, so concurrent readers and writers need no
 * lock: four map a string key to a string under trimmed, normalized, path and name headings, one
 * maps a string to a Boolean existence result, and a Lazy Boolean computes availability only once.
 */
using System;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Security.Cryptography;

internal static class StringCaches
{
    private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, string> trimmedCache;
    private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, string> normalizedCache;
    private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, string> pathCache;
    private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, bool> existsCache;
    private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, string> nameCache;
    private static readonly System.Lazy<bool> isAvailable;
}
