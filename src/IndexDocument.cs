/*
 * Versioned list of diagnostic check definitions. Entries may be null as well as empty.
 */
using System.Collections.Generic;

internal sealed class IndexDocument
{
    public int SchemaVersion { get; set; }

    public List<DiagnosticCheckDefinition>? Entries { get; set; }
}
