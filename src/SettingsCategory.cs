/*
 * Settings category with an id, a title, category paths and MatchRule entries.
 */
using System.Collections.Generic;

public sealed class SettingsCategory
{
	public string Id { get; set; }

	public string Title { get; set; }

	public List<string> CategoryPaths { get; set; }

	public List<MatchRule> CanonicalSettings { get; set; }
}
