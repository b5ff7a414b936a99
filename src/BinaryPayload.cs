/*
 * Wraps an optional byte array; Data reads and writes the same field, so callers share the array
 * itself rather than a copy.
 */
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Windows;
using System.Windows.Threading;

internal sealed class BinaryPayload
{
    private byte[]? data;
    public byte[]? Data { get => data; set => data = value; }
}
