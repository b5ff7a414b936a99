/*
 * Shape of one community benchmark report entry, with each property bound to its snake_case wire
 * name by SerializedName. It carries scores, rank and percentile, badges, display names, hardware
 * and OS details, dates, revisions and a verification level.
 */
using IxvoZa.Modules.PcBenchmark.Community;
using IxvoZa.Modules.PcBenchmark.Online.Contracts;

internal sealed class ReportCommandSource
{
	/// <summary>
	/// These scores are nullable, so a report that omits one leaves it null, which keeps it apart
	/// from a real score of zero.
	/// </summary>
	[SerializedName("cpu_score")]
	public double? CpuScore { get; set; }

	[SerializedName("gpu_score")]
	public double? GpuScore { get; set; }

	[SerializedName("total_score")]
	public double? TotalScore { get; set; }

	[SerializedName("pro_badge")]
	public bool HasProBadge { get; set; }

	[SerializedName("badges")]
	public CommunityBadge[] Badges { get; set; }

	[SerializedName("contacts_text")]
	public string ContactsText { get; set; }

	[SerializedName("community_revision")]
	public string CommunityRevision { get; set; }

	[SerializedName("measurement_profile_id")]
	public string MeasurementProfileId { get; set; }

	[SerializedName("ranking_policy_revision")]
	public long RankingPolicyRevision { get; set; }

	[SerializedName("generation")]
	public string Generation { get; set; }

	[SerializedName("score_model")]
	public string ScoreModel { get; set; }

	/// <summary>
	/// OriginalScoreModel and OriginalScore are separate fields kept next to ScoreModel and Score.
	/// </summary>
	[SerializedName("original_score_model")]
	public string OriginalScoreModel { get; set; }

	[SerializedName("original_score")]
	public double? OriginalScore { get; set; }

	[SerializedName("os")]
	public PlatformInfo OperatingSystem { get; set; }

	[SerializedName("submission_id")]
	public string SubmissionId { get; set; }

	[SerializedName("report_reference")]
	public string ReportReference { get; set; }

	/// <summary>
	/// Unlike the nullable scores, Rank and Score are plain value types, so an entry that never
	/// sets them holds 0.
	/// </summary>
	[SerializedName("rank")]
	public long Rank { get; set; }

	[SerializedName("score")]
	public double Score { get; set; }

	[SerializedName("pc_score")]
	public double? PcScore { get; set; }

	[SerializedName("performance")]
	public double? Performance { get; set; }

	[SerializedName("core_latency")]
	public double? CoreLatency { get; set; }

	[SerializedName("consistency")]
	public double? Consistency { get; set; }

	/// <summary>
	/// There are three separate naming fields here, a public alias, an anonymous label and a
	/// display name, and this type does not choose between them.
	/// </summary>
	[SerializedName("public_alias")]
	public string PublicAlias { get; set; }

	[SerializedName("anonymous_label")]
	public string AnonymousLabel { get; set; }

	[SerializedName("display_name")]
	public string DisplayName { get; set; }

	[SerializedName("cpu")]
	public string Cpu { get; set; }

	[SerializedName("gpu")]
	public string Gpu { get; set; }

	[SerializedName("ram_tier")]
	public string RamTier { get; set; }

	[SerializedName("ranking_class")]
	public ReleaseChannel RankingClass { get; set; }

	[SerializedName("quality_badge")]
	public string QualityBadge { get; set; }

	[SerializedName("quality")]
	public string Quality { get; set; }

	[SerializedName("percentile")]
	public double? Percentile { get; set; }

	/// <summary>
	/// The coarse date and the full date are both plain strings, and this type does no parsing on
	/// either.
	/// </summary>
	[SerializedName("coarse_date")]
	public string CoarseDate { get; set; }

	[SerializedName("date")]
	public string Date { get; set; }

	[SerializedName("optimization_index")]
	public double? OptimizationIndex { get; set; }

	[SerializedName("hardware")]
	public SystemProfile2 Hardware { get; set; }

	[SerializedName("verification_level")]
	public PcBenchmarkVerificationLevel VerificationLevel { get; set; }
}
