/// <summary>
/// Holds one leaderboard page response: an allowed flag and the category names, each read from the
/// serialized field named in its attribute.
/// </summary>
internal sealed class LeaderboardPageResult {

    [SerializedName( "allowed" )]
    public bool Allowed { get; set; }

    [SerializedName( "categories" )]
    public string[] Categories { get; set; }

}
