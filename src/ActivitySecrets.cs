/*
 * Holds the join, spectate and match secret strings; only Join carries a SerializedName key.
 */
using System;

[Serializable]
public sealed class ActivitySecrets
{
    [IgnoreOnSend]
    public string MatchSecret;

    private string join;

    private string spectate;

    [SerializedName("join", MemberSerialization = AccessLevel.Ignore)]
    public string Join { get { return join; } set { join = value; } }

	/// <summary>
	/// LegacyJoin reads and writes through Join, so both names share one stored value.
	/// </summary>
	[Obsolete("Property name is redundant and replaced with Join.")]
	[IgnoreOnSend]
	public string LegacyJoin { get { return Join; } set { Join = value; } }

	[Obsolete("Spectating is no longer supported by Discord.")]
	[IgnoreOnSend]
	public string Spectate { get { return spectate; } set { spectate = value; } }
}
