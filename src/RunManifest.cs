/*
 * Describes one run for serialization: manifest and engine contract versions, run id, mode, start
 * time, finalization state, status, identity policy, hardware snapshot, run quality and a list of
 * artifact fingerprints.
 */
using System;
using System.Collections.Generic;

internal sealed class RunManifest
{
    [SerializedName("manifest_version")]
    public string ManifestVersion { get; set; }

    [SerializedName("engine_contract_version")]
    public string EngineContractVersion { get; set; }

    [SerializedName("run_id")]
    public string RunId { get; set; }

    [SerializedName("mode")]
    public string Mode { get; set; }

    [SerializedName("started_utc")]
    public DateTimeOffset StartedUtc { get; set; }

    /// <summary>
    /// FinalizedUtc is nullable and can stay null while Finalized is false; the two are separate
    /// fields, and nothing here keeps them in step.
    /// </summary>
    [SerializedName("finalized_utc")]
    public DateTimeOffset? FinalizedUtc { get; set; }

    [SerializedName("finalized")]
    public bool Finalized { get; set; }

    [SerializedName("status")]
    public string Status { get; set; }

    [SerializedName("identity")]
    public PolicyDocument Identity { get; set; }

    [SerializedName("hardware")]
    public HardwareSnapshot Hardware { get; set; }

    [SerializedName("diagnostic_run")]
    public bool DiagnosticRun { get; set; }

    [SerializedName("run_quality")]
    public SystemDiagnosticsInfo RunQuality { get; set; }

    [SerializedName("artifacts")]
    public List<FileFingerprint> Artifacts { get; set; }
}
