/*
 * Holds two static read-only string arrays of processor names.
 */
using System.Collections.Concurrent;
using System.Net.Http;
using System.Security.Cryptography;

internal static class ProcessorNames
{
    internal static readonly string[] primaryNames;
    internal static readonly string[] secondaryNames;
}
