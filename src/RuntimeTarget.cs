/*
 * Record with an init-only name, path key and detail, plus private assets, hash and platform. As a
 * record, it compares equal only when every field, private ones included, is equal.
 */
using System.Collections.Generic;
using Microsoft.Extensions.Logging.Abstractions;
using System.Runtime.InteropServices;

internal sealed record class RuntimeTarget : IEntity
{
    private readonly RuntimeAsset _primaryAsset;
    private readonly ulong _hash;
    private readonly OSPlatform _platform;
    private readonly IReadOnlyList<RuntimeAsset> _assets;

    public string Name { get; init; }
    public PropertyKey Path { get; init; }
    public TemplateKey Detail { get; init; }
}
