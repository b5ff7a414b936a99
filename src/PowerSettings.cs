/*
 * Power and shortcut settings: nullable toggles, two shortcut strings, a list of named power
 * schemes, and the schemes chosen for gaming and game-off.
 */
using System.Collections.Generic;

internal sealed class PowerSettings : CacheHolder
{
	public string OnOffShortcut { get; set; }

	public bool? DisableDWM { get; set; }

	public bool? DisableMouseHooks { get; set; }

	public bool? DisableExplorer { get; set; }

	public string CleanCacheShortcut { get; set; }

	public bool? CleanCacheAtStart { get; set; }

	public bool? SnapTap { get; set; }

	/// <summary>
	/// Get-only, so the list itself cannot be replaced, only its contents changed.
	/// </summary>
	public List<PowerScheme> PowerSchemes { get; }

	public PowerScheme PSGaming { get; set; }

	public PowerScheme PSGameOff { get; set; }

	public sealed class PowerScheme
	{
		public string Name { get; set; }

		public string Guid { get; set; }
	}
}
