/*
 * Immutable record of one processor error event. It holds the raw identifiers and XML, any parse
 * failure, and how the event was correlated to a core and to its Windows and CCD placement.
 * Computed properties classify the record for display.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Management;
using System.Security.Cryptography;

internal sealed class ProcessorErrorRecord
{
    public int EventId { get; init; }
    public long? RecordId { get; init; }
    public DateTime TimestampUtc { get; init; }
    public uint? ApicId { get; init; }
    public uint? ProcessorId { get; init; }
    public string ErrorType { get; init; } = "";
    public string ErrorSource { get; init; } = "";
    public string ParseFailure { get; init; } = "";
    public string RawXml { get; init; } = "";
    public CoreCorrelationKind CoreCorrelation { get; init; }
    public CorrelationSourceKind CorrelationSource { get; init; }
    public CorrelationConfidenceLevel CorrelationConfidence { get; init; }
    public int? NormalizedCoreIndex { get; init; }
    public ushort? WindowsGroup { get; init; }
    public byte? WindowsLogicalProcessor { get; init; }
    public int? CcdIndex { get; init; }
    public int? CoreIndexWithinCcd { get; init; }
    public int? SmuCoreSelector { get; init; }

    /// <summary>
    /// True if either identifier is present or either text is non-blank; ErrorType and ErrorSource
    /// that are only whitespace count as absent.
    /// </summary>
    public bool IsProcessorRelated =>
        ApicId.HasValue || ProcessorId.HasValue ||
        !string.IsNullOrWhiteSpace(ErrorType) ||
        !string.IsNullOrWhiteSpace(ErrorSource);

    /// <summary>
    /// Matching ignores case, so "fatal" yields FAILED and "corrected" yields WARNING; any other
    /// value, including the empty default, yields INFO.
    /// </summary>
    public string Severity =>
        string.Equals(ErrorType, "Fatal", StringComparison.OrdinalIgnoreCase) ? "FAILED" :
        string.Equals(ErrorType, "Corrected", StringComparison.OrdinalIgnoreCase) ? "WARNING" : "INFO";

    /// <summary>
    /// Unrecognized sources, and the empty default, map to UNKNOWN.
    /// </summary>
    public string SourceCategory =>
        string.Equals(ErrorSource, "Cache", StringComparison.OrdinalIgnoreCase) ? "CACHE" :
        string.Equals(ErrorSource, "TLB", StringComparison.OrdinalIgnoreCase) ? "TLB_ENGINE" :
        string.Equals(ErrorSource, "Queue", StringComparison.OrdinalIgnoreCase) ? "INTERNAL_QUEUE" :
        string.Equals(ErrorSource, "UpdateBus", StringComparison.OrdinalIgnoreCase) ? "UPDATE_BUS" : "UNKNOWN";
}
