/*
 * Bundles the inputs of a refresh request: an attempt counter, a request id, a probe snapshot,
 * sections, a core mapping, options, a plugin, arguments and a source. Core and Command are
 * init-only, and Command has the request options type.
 */
using System;

using System.Collections.Generic;



internal sealed class RefreshRequest
{
    private int attempt;

    private readonly Guid requestId;

    private readonly ProbeSnapshot snapshot;

    private readonly SectionedList sections;

    private readonly LogicalCoreMapping core;

    private readonly RequestOptions2 options;

    private readonly PluginEntry plugin;

    private readonly IReadOnlyList<string> arguments;

    private readonly string source;

    public LogicalCoreMapping Core
    {
        get;

        init;
    }

    public RequestOptions2 Command
    {
        get;

        init;
    }
}
