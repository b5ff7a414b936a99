/*
 * Holds one diagnostic result, pairing each property through SerializedName with a snake_case key
 * such as timestamp_utc.
 */
using System.Text.Json;

internal sealed class DiagnosticRecord
{
    [SerializedName("timestamp_utc")]
    public string TimestampUtc { get; set; }

    [SerializedName("duration_ms")]
    public long DurationMs { get; set; }

    [SerializedName("status")]
    public string Status { get; set; }

    [SerializedName("diagnostic_run")]
    public bool DiagnosticRun { get; set; }
}
