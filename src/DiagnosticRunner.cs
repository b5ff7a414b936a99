/*
 * Static class exposing one shared, read-only default TimeSpan timeout.
 */
using System;

internal static class DiagnosticRunner
{
    internal static readonly TimeSpan DefaultTimeout;
}
