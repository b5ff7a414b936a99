/*
 * Equatable flag set stored in one 64-bit value, with a shared empty instance.
 */
using System;
using System.Diagnostics.CodeAnalysis;

[Flag]
internal sealed partial class ReportWriter : IEquatable<ReportWriter>
{
    private readonly ulong value;

    private static readonly ReportWriter empty = new ReportWriter(default);

    public ReportWriter(ulong value)
    {
        this.value = value;
    }

    public bool Equals(ReportWriter other) => other != null && value == other.value;
}
