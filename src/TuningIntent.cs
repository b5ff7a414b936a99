/*
 * Describes one tuning action: ids and fingerprints, board and tool details, the patch list, an
 * optional backup path and hash, plus a stage and outcome fields that stay settable after
 * creation.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;
using System.Text.Json.Nodes;

internal sealed class TuningIntent
{
    public required int SchemaVersion { get; init; }
    public required string IntentId { get; init; }
    public required string PlanFingerprint { get; init; }
    public required string SnapshotHash { get; init; }
    public required string CatalogFingerprint { get; init; }
    public required string ProviderId { get; init; }
    public required HardwareInfo Board { get; set; }
    public required ToolManifestEntry Tool { get; set; }
    public required IReadOnlyList<BinaryPatchEntry> Patches { get; init; }
    public string? BackupPath { get; init; }
    public string? BackupExportHash { get; init; }
    /// <summary>
    /// Both backup values are recomputed on every read by handing BackupPath to Tool, so they
    /// follow any later reassignment of Tool.
    /// </summary>
    public bool BackupIsFullFirmware => Tool.ResultsBackupIsFullFirmware(BackupPath);
    public string BackupScopeNote => Tool.ResultsBackupScopeNote(BackupPath);
    /// <summary>
    /// A new intent starts at ActionStage.Prepared unless the initializer sets another stage.
    /// </summary>
    public ActionStage State { get; set; } = ActionStage.Prepared;
    public DateTime CreatedUtc { get; init; }
    public DateTime? UpdatedUtc { get; set; }
    public string? OutcomeReason { get; set; }
    public ProviderOutcome? ProviderResult { get; set; }
}
