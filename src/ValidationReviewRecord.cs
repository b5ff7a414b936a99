/*
 * Immutable record of one validation review. Its init-only properties tie a review id, a scope
 * hash and a hardware session to SHA-256 digests of each evidence artifact, along with the UTC
 * review time and the field keys the review qualified.
 */
using System;
using System.Collections.Generic;

internal sealed class ValidationReviewRecord
{
    public int SchemaVersion { get; init; }
    public string ScopeHash { get; init; }
    public string ReviewId { get; init; }
    public string CodecTestArtifactSha256 { get; init; }
    public string LicenseEvidenceSha256 { get; init; }
    public string BeforeExportSha256 { get; init; }
    public string ImportScriptSha256 { get; init; }
    public string AfterExportSha256 { get; init; }
    public string PostRebootExportSha256 { get; init; }
    public string CompletedJournalSha256 { get; init; }
    public string HardwareSessionId { get; init; }
    public DateTime ReviewedUtc { get; init; }
    public IReadOnlyList<string> QualifiedFieldKeys { get; init; }
}
