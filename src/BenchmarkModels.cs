/// <summary>
/// Plain data records for benchmark results: a version with baseline and loaded device descriptors,
/// a run stage, four JSON-named component scores, and a regression check that compares a baseline
/// and a candidate metric against an allowed drop.
/// </summary>
internal sealed class VersionComparison
{
	public string Version { get; init; }

	public DeviceDescriptor4 Baseline { get; init; }

	public DeviceDescriptor4 Loaded { get; init; }
}

internal sealed class RunState
{
	public RunStage State { get; init; }
}

internal sealed class ComponentScores
{
	[SerializedName("pc")]
	public double PcScore { get; set; }

	[SerializedName("performance")]
	public double PerformanceScore { get; set; }

	[SerializedName("core_latency")]
	public double CoreLatencyScore { get; set; }

	[SerializedName("consistency")]
	public double ConsistencyScore { get; set; }
}

internal sealed class RegressionCheck
{
	public string Stage { get; init; }

	public string WorkloadSignature { get; init; }

	public string Metric { get; init; }

	public double Baseline { get; init; }

	public double Candidate { get; init; }

	/// <summary>
	/// Stored as given; nothing here computes it from Baseline and Candidate.
	/// </summary>
	public double ChangePercent { get; init; }

	public double AllowedDropPercent { get; init; }
}
