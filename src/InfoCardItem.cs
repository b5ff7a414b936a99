/*
 * Describes one card: an id, a title, a value and a detail given as CommandCall values, and a list
 * of sources, all exposed read-only over readonly fields.
 */
using System.Collections.Generic;

internal sealed class InfoCardItem
{
	private readonly string id;

	private readonly CommandCall title;

	private readonly CommandCall value;

	private readonly CommandCall detail;

	private readonly OptionalFlags flags;

	private readonly ThermalLevel level;

	private readonly IReadOnlyList<CommandCall> sources;

	private readonly ConfidenceLevel? confidence;

	private readonly IRecommendationSource? recommendationSource;

	public string Id => id;

	public CommandCall Title => title;

	public CommandCall Value => value;

	public CommandCall Detail => detail;

	/// <summary>
	/// Typed as IReadOnlyList, so the property offers no way to add or remove sources.
	/// </summary>
	public IReadOnlyList<CommandCall> Sources => sources;
}
