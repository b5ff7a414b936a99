/// <summary>
/// Describes one tweak: its restart and admin needs, whether it can be undone, its recommended,
/// hidden or experimental status, and which form factors and CPU or GPU vendors it supports. Its
/// alias and index are set only during initialization.
/// </summary>
internal sealed class OptimizationProfile
{
private readonly bool requiresRestart;
private readonly bool requiresAdmin;
private readonly bool isReversible;
private readonly bool isRecommended;
private readonly string publicAlias;
private readonly bool isHidden;
private readonly ConfigEntry3 optimizationIndex;
private readonly bool supportsDesktop;
private readonly bool supportsLaptop;
private readonly bool supportsIntel;
private readonly bool supportsAmd;
private readonly bool supportsNvidia;
private readonly bool supportsRadeon;
private readonly bool isExperimental;
public string PublicAlias { get; init; }
public ConfigEntry3 OptimizationIndex { get; init; }
}
