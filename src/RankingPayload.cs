/*
 * Ranking body: a protocol version, a ReleaseChannel ranking class, a representative policy string
 * and a list of RankingEntry items, each under a snake_case key.
 */
using System.Collections.Generic;

internal sealed class RankingPayload
{
    [SerializedName("protocol_version")]
    public string ProtocolVersion { get; set; }

    [SerializedName("ranking_class")]
    public ReleaseChannel RankingClass { get; set; }

    [SerializedName("representative_policy")]
    public string RepresentativePolicy { get; set; }

    [SerializedName("items")]
    public List<RankingEntry> Items { get; set; }
}
