/*
 * Abstract base keeping nullable cache, value map and reader references alongside required JSON
 * settings and an optional log sink.
 */
#nullable enable
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;

internal abstract class ContextBase
{
    private ContextCache? cache;
    private BidirectionalMap<string, object>? values;
    internal readonly JsonOptionsProvider settings;
    internal readonly ILogSink? serializer;
    protected CompatibilityModule? reader;
}
