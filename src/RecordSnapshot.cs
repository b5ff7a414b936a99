/*
 * Read-only record snapshot: id, name, version and timestamp, an optional byte kind and long size,
 * and a string-to-string property map.
 */
using System;
using System.Collections.Generic;

internal sealed class RecordSnapshot
{
    private readonly string id;

    private readonly string name;

    private readonly int version;

    private readonly byte? kind;

    private readonly DateTime timestamp;

    private readonly long? size;

    private readonly IReadOnlyDictionary<string, string> properties;
}
