/*
 * Records one hardware verification pass: CPU, topology and boot identities, start and end times,
 * an optional failure text and a per-core list of SmuCommandResult. The counts are derived from
 * that list on every read rather than stored, so Cores must be set before any of them is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;

internal sealed class HardwareVerificationReport
{
    public string CpuIdentity { get; init; }

    public string TopologyIdentity { get; init; }

    public string BootIdentity { get; init; }

    public System.DateTime StartedUtc { get; init; }

    public System.DateTime CompletedUtc { get; init; }

    public bool ProtocolKnown { get; }

    public bool ReadOnlySourceQualified { get; }

    public bool ProvenanceUnknown => !ProtocolKnown || !ReadOnlySourceQualified;

    public System.Collections.Generic.IReadOnlyList<SmuCommandResult> Cores { get; init; }

    public string Failure { get; init; }

    public int HardwareWrites => Cores.Count(
        static core => core.HardwareWriteCommitted);

    /// <summary>
    /// Every core counts as attempted except one whose SkipReason is exactly
    /// unreached_after_fatal_core under an ordinal compare; a null reason counts as attempted.
    /// </summary>
    public int CoresAttempted => Cores.Count(static core => !string.Equals(
        core.SkipReason,
        "unreached_after_fatal_core",
        System.StringComparison.Ordinal));

    /// <summary>
    /// A core whose Evidence is null counts neither as succeeded here nor as a transport failure
    /// below.
    /// </summary>
    public int CoresSucceeded => Cores.Count(static core => core.Evidence?.Valid == true);

    public int TransportFailures => Cores.Count(static core =>
        core.Evidence?.Source == FieldEvidenceSource.Unavailable);

    public bool AllZero { get; }

    public bool Uniform { get; }

    public bool Varying { get; }
}
