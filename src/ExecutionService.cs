/*
 * Holds its collaborators, all fixed after construction: a hardware probe, tags, build flags, a
 * version string source, formatters and a parser.
 */
using System;

internal sealed class ExecutionService
{
    private readonly IHardwareProbe hardwareProbe;
    private readonly TagHolder tags;
    private readonly BuildFlags buildFlags;
    private readonly Func<string> versionProvider;
    private readonly ValueFormatters formatters;
    private readonly TextParser parser;
}
