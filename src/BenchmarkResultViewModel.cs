/*
 * Read-only results for a benchmark view: baseline and loaded latency reports with their rows,
 * PresentMon rows, performance and profile sections, and quality issues.
 */
using System.Collections.Generic;

internal sealed class BenchmarkResultViewModel : ObservableModel
{
	public ScanReport BaselineLatencyPath { get; }

	public ScanReport LoadedLatencyPath { get; }

	public IReadOnlyList<BenchmarkRow> LatencyComparisonRows { get; }

	public IReadOnlyList<BenchmarkRow> LatencyDiagnosticRows { get; }

	/// <summary>
	/// The only settable property; the others can be set only at construction.
	/// </summary>
	public bool IsLoadedLatencySelected { get; set; }

	public IReadOnlyList<PresentMonRow> PresentMonRows { get; }

	public IReadOnlyList<ReportSection2> PerformanceSections { get; }

	public IReadOnlyList<string> QualityIssues { get; }

	public IReadOnlyList<DetailedProfileSection> DetailedProfileSections { get; }
}
