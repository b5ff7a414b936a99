/*
 * Static holder for a lazily built, read-only list of diagnostic check definitions.
 */
using System;
using System.Collections.Generic;

internal static class EntryCatalog
{
    private static readonly Lazy<IReadOnlyList<DiagnosticCheckDefinition>> definitions;
}
