/*
 * A captured state snapshot: schema version, UTC capture time, app version string and a list of
 * probe report sections, under camelCase JSON names.
 */
using System;
using System.Collections.Generic;

internal sealed class CloudState
{
    [SerializedName("schemaVersion")]
    public int SchemaVersion { get; set; }

    [SerializedName("capturedAtUtc")]
    public DateTime CapturedAtUtc { get; set; }

    [SerializedName("ixvoZaVersion")]
    public string IxvoZaVersion { get; set; }

    [SerializedName("sections")]
    public List<ProbeReport> Sections { get; set; }
}
