/*
 * A converter type that exposes only a nullable label. Its three flags stay private, and the
 * static Entries list is shared by all instances.
 */
#nullable enable
using System.Collections.Generic;

internal sealed partial class PackageListing : JsonConverterBase
{
    internal static readonly List<IRecord> Entries;
    private string? label;
    private bool canRead;
    private bool canWrite;
    private bool isDefault;

    public string? Label
    {
        get => label;
        set => label = value;
    }
}
