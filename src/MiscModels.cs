/*
 * Assorted small models: a page bundle of header, main and install parts, one process's id and
 * activity, a service state string, and a chart series record with a date and values.
 */
using System;
using System.Collections.Generic;

internal sealed class PackageParts : NotifyingModel
{
    public PageTitleViewModel Header { get; }
    public ProcessMonitorViewModel Main { get; }
    public PackageInstall Install { get; }
}

internal sealed class ProcessActivityInfo : ResourceBase2
{
    [SerializedName("pid")]
    public int ProcessId { get; set; }

    [SerializedName("activity")]
    public ButtonsContainer Activity { get; set; }
}

internal sealed class ChartModel
{
    /// <summary>
    /// Keys are single letters, so the serialized form uses C, N, K, D and V rather than the
    /// property names.
    /// </summary>
    [SerializedName("C")]
    public string ChoosenArea { get; set; }

    [SerializedName("N")]
    public string Name { get; set; }

    [SerializedName("K")]
    public int Key { get; set; }

    [SerializedName("D")]
    public DateTime Date { get; set; }

    [SerializedName("V")]
    public List<double> Values { get; set; }
}
