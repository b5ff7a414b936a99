/// <summary>
/// Names an exclusion rule and its reason; each rule also privately keeps a CpuModel, an optional
/// limit and four flags.
/// </summary>
internal static class ExclusionRules
{
	private static readonly ExclusionRule[] Rules;

	internal sealed class ExclusionRule
	{
		private readonly CpuModel _cpuModel;
		private readonly int? _limit;
		private readonly bool _flag1;
		private readonly bool _flag2;
		private readonly bool _flag3;
		private readonly bool _flag4;

		public string Name { get; init; }

		public string Reason { get; init; }
	}
}
