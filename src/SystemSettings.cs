/*
 * Holds system options as nullable flags and two shortcut strings, along with power schemes: a
 * list of schemes and the ones for gaming and game-off, each starting as an empty scheme.
 */
using System.Collections.Generic;
using System.Windows;

internal sealed class SystemSettings : TextCache
{
    public bool? DisableDWM { get; set; }
    public bool? DisableMouseHooks { get; set; }
    public bool? DisableExplorer { get; set; }
    public string OnOffShortcut { get; set; }
    public string CleanCacheShortcut { get; set; }
    public bool? CleanCacheAtStart { get; set; }
    public List<PowerScheme> PowerSchemes { get; } = new();
    public PowerScheme PSGaming { get; set; } = new();
    public PowerScheme PSGameOff { get; set; } = new();
    public bool? SnapTap { get; set; }

    public sealed class PowerScheme
    {
        public string Name { get; set; }
        /// <summary>
        /// The scheme identifier is kept as a string.
        /// </summary>
        public string Guid { get; set; }
    }
}
