/*
 * Read-only report section with a key, title and icon, plus lists of metrics, details and
 * performance details.
 */
using System.Collections.Generic;

internal sealed class ReportSection3
{
	public string Key { get; }

	public string Title { get; }

	public string Icon { get; }

	public IReadOnlyList<SelectableItem> Metrics { get; }

	public IReadOnlyList<LatencyTable> Details { get; }

	public IReadOnlyList<ReportSection2> PerformanceDetails { get; }
}
