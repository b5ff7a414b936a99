/*
 * Describes one leaderboard option by name and icon; a null Scope means no scope kind is set.
 */
using App.Views;
using Material.Icons;

internal sealed class LeaderboardView
{
    public string Name { get; init; }

    public MaterialIconKind Icon { get; init; }

    public LeaderboardScopeKind? Scope { get; init; }
}
