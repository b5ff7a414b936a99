/*
 * One leaderboard ranking result held as serialized data, with each JSON name given by
 * SerializedName.
 */
using App.Views;

internal sealed class RankingEntry
{
    private LeaderboardScopeKind scope;

    private long rank;

    private long position;

    private long totalEligible;

    private double percentile;

    private string representativePolicy;

    /// <summary>
    /// Each property maps to a snake_case key, for example TotalEligible to total_eligible.
    /// </summary>
    [SerializedName("scope")]
    public LeaderboardScopeKind Scope
    {
        get;
        set;
    }

    [SerializedName("rank")]
    public long Rank
    {
        get;
        set;
    }

    [SerializedName("position")]
    public long Position
    {
        get;
        set;
    }

    [SerializedName("total_eligible")]
    public long TotalEligible
    {
        get;
        set;
    }

    /// <summary>
    /// Percentile is stored as given. It is not range-checked or computed from position and total
    /// here.
    /// </summary>
    [SerializedName("percentile")]
    public double Percentile
    {
        get;
        set;
    }

    [SerializedName("representative_policy")]
    public string RepresentativePolicy
    {
        get;
        set;
    }
}
