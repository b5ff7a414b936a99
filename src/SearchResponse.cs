/*
 * Deserializes a paged leaderboard search reply: filter and availability flags with an optional
 * unavailable reason, protocol version, scope, ranking class, representative policy, page index
 * and size, a long total and a RankingEntry under self. Rows can arrive under either items or
 * entries.
 */
using System.Collections.Generic;
using App.Views;

internal partial class SearchResponse
{
    [SerializedName("filtered")]
    public bool IsFiltered { get; set; }

    [SerializedName("protocol_version")]
    public string ProtocolVersion { get; set; }

    [SerializedName("scope")]
    public LeaderboardScopeKind Scope { get; set; }

    [SerializedName("available")]
    public bool IsAvailable { get; set; }

    [SerializedName("unavailable_reason")]
    public UnavailableReasonKind? UnavailableReason { get; set; }

    [SerializedName("ranking_class")]
    public ReleaseChannel RankingClass { get; set; }

    [SerializedName("representative_policy")]
    public string RepresentativePolicy { get; set; }

    [SerializedName("items")]
    public List<ReportCommandSource> Items { get; set; }

    [SerializedName("entries")]
    public List<ReportCommandSource> Entries { get; set; }

    [SerializedName("page")]
    public int PageIndex { get; set; }

    [SerializedName("page_size")]
    public int PageSize { get; set; }

    [SerializedName("total")]
    public long Total { get; set; }

    [SerializedName("self")]
    public RankingEntry Self { get; set; }

    /// <summary>
    /// Prefers Entries, falls back to Items, and gives a new empty list when both are null, so
    /// readers never get null; when both are present, Items is ignored.
    /// </summary>
    [Computed]
    public IReadOnlyList<ReportCommandSource> ReadOnlyItems => Entries ?? Items ?? new List<ReportCommandSource>();

}
