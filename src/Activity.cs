/*
 * Holds the fields of one activity record as plain get/set properties. Each property carries a
 * SerializedName giving its wire key, such as "state" or "status_display_type". The text values
 * sit in five protected internal fields, so derived types and code in the same assembly can read
 * or write them without going through the properties. The nested timestamps, assets, party and
 * secrets objects sit in private fields. No setter checks or converts its value, so nulls and
 * strings of any length pass through unchanged.
 */
using System;

[Serializable]
[ResourceAttributeBase(Source = ModelFormat.OptIn)]
public class Activity
{
	/// <summary>
	/// These five text fields back State, StateUrl, Name, Details and DetailsUrl one to one, so
	/// writing a field directly changes what the matching property returns.
	/// </summary>
	protected internal string StateText;
	protected internal string StateUrlText;
	protected internal string NameText;
	protected internal string DetailsText;
	protected internal string DetailsUrlText;
	/// <summary>
	/// The four nested objects start as null until a caller assigns them.
	/// </summary>
	private ActivityTimestamps timestamps;
	private ActivityAssets assets;
	private ActivityParty party;
	private ActivitySecrets secrets;
	private ActivityType type;
	private StatusDisplayType statusDisplay;

	[SerializedName("state", MemberSerialization = AccessLevel.Ignore)]
	public string State { get { return StateText; } set { StateText = value; } }

	[SerializedName("state_url", MemberSerialization = AccessLevel.Ignore)]
	public string StateUrl { get { return StateUrlText; } set { StateUrlText = value; } }

	[SerializedName("name", MemberSerialization = AccessLevel.Ignore)]
	public string Name { get { return NameText; } set { NameText = value; } }

	[SerializedName("details", MemberSerialization = AccessLevel.Ignore)]
	public string Details { get { return DetailsText; } set { DetailsText = value; } }

	[SerializedName("details_url", MemberSerialization = AccessLevel.Ignore)]
	public string DetailsUrl { get { return DetailsUrlText; } set { DetailsUrlText = value; } }

	[SerializedName("timestamps", MemberSerialization = AccessLevel.Ignore)]
	public ActivityTimestamps Timestamps { get { return timestamps; } set { timestamps = value; } }

	[SerializedName("assets", MemberSerialization = AccessLevel.Ignore)]
	public ActivityAssets Assets { get { return assets; } set { assets = value; } }

	[SerializedName("party", MemberSerialization = AccessLevel.Ignore)]
	public ActivityParty Party { get { return party; } set { party = value; } }

	[SerializedName("secrets", MemberSerialization = AccessLevel.Ignore)]
	public ActivitySecrets Secrets { get { return secrets; } set { secrets = value; } }

	[SerializedName("type", MemberSerialization = AccessLevel.Ignore)]
	public ActivityType Type
	{
		get
		{
			return this.type;
		}
		set
		{
			this.type = value;
		}
	}

	[SerializedName("status_display_type", MemberSerialization = AccessLevel.Ignore)]
	public StatusDisplayType StatusDisplay
	{
		get
		{
			return this.statusDisplay;
		}
		set
		{
			this.statusDisplay = value;
		}
	}
}
