/// <summary>
/// Plain data classes with no logic beyond auto-properties describe a presence activity (text,
/// links, timestamps, images, party, secrets, type) and a collection of named profiles, each with
/// executables and settings. SerializedName attributes give the public properties their wire keys,
/// and the XML attributes give the profile types their element names. A new instance has null for
/// every reference-typed property and the zero member for each enum-typed one, since nothing here
/// sets a default.
/// </summary>
[System.Serializable]
[HardwareTarget(Target = HardwareKind.Gpu)]
public class RichPresence
{
	protected internal string ApplicationId;

	protected internal string LargeImageKey;

	protected internal string LargeImageText;

	protected internal string SmallImageKey;

	protected internal string SmallImageText;

	private Timestamps _timestamps;

	private PresenceAssets _assets;

	private PartyInfo _party;

	private Secrets _secrets;

	private ActivityType _type;

	private StatusDisplayType _statusDisplayType;

	[SerializedName("state", Precision = EntrySource.Include)]
	public string State
	{
		get;
		set;
	}

	[SerializedName("state_url", Precision = EntrySource.Include)]
	public string StateUrl
	{
		get;
		set;
	}

	[SerializedName("name", Precision = EntrySource.Include)]
	public string Name
	{
		get;
		set;
	}

	[SerializedName("details", Precision = EntrySource.Include)]
	public string Details
	{
		get;
		set;
	}

	[SerializedName("details_url", Precision = EntrySource.Include)]
	public string DetailsUrl
	{
		get;
		set;
	}

	/// <summary>
	/// Nothing here creates Timestamps, Assets, Party or Secrets objects, so each stays null until
	/// a caller assigns one.
	/// </summary>
	[SerializedName("timestamps", Precision = EntrySource.Include)]
	public Timestamps Timestamps
	{
		get;
		set;
	}

	[SerializedName("assets", Precision = EntrySource.Include)]
	public PresenceAssets Assets
	{
		get;
		set;
	}

	[SerializedName("party", Precision = EntrySource.Include)]
	public PartyInfo Party
	{
		get;
		set;
	}

	[SerializedName("secrets", Precision = EntrySource.Include)]
	public Secrets Secrets
	{
		get;
		set;
	}

	/// <summary>
	/// When unset, Type and StatusDisplayType hold their enums' zero member, and that value is
	/// still written under its key.
	/// </summary>
	[SerializedName("type", Precision = EntrySource.Include)]
	public ActivityType Type
	{
		get;
		set;
	}

	[SerializedName("status_display_type", Precision = EntrySource.Include)]
	public StatusDisplayType StatusDisplayType
	{
		get;
		set;
	}
}

/// <summary>
/// One Profile element: a name, the executables it applies to and a list of settings. Each
/// SerializedName key here is a short code, separate from the XML element name above it.
/// </summary>
[System.Serializable]
[System.Xml.Serialization.XmlRoot("Profile")]
[HardwareTarget]
internal sealed class Profile2
{
	private string _profileName;

	private System.Collections.Generic.List<string> _executables;

	private System.Collections.Generic.List<ProfileSetting> _settings;

	[System.Xml.Serialization.XmlElement("ProfileName")]
	[SerializedName("P")]
	internal string ProfileName
	{
		get;
		set;
	}

	/// <summary>
	/// The XML array is named Executeables, with each entry in a string element; renaming either
	/// name changes which elements are read and written.
	/// </summary>
	[System.Xml.Serialization.XmlArray("Executeables")]
	[System.Xml.Serialization.XmlArrayItem("string")]
	[SerializedName("EX")]
	internal System.Collections.Generic.List<string> Executables
	{
		get;
		set;
	}

	[System.Xml.Serialization.XmlArray("Settings")]
	[System.Xml.Serialization.XmlArrayItem("ProfileSetting")]
	[SerializedName("S")]
	internal System.Collections.Generic.List<ProfileSetting> Settings
	{
		get;
		set;
	}
}

[System.Serializable]
public sealed class Secrets
{
	/// <summary>
	/// Of the four secret values, only Join carries a SerializedName; Match, LegacyName and
	/// Spectate are marked Computed instead.
	/// </summary>
	[Computed]
	public string Match;

	private string _joinSecret;

	private string _spectateSecret;

	[SerializedName("join", Precision = EntrySource.Include)]
	public string Join
	{
		get;
		set;
	}

	/// <summary>
	/// LegacyName is its own auto-property, so assigning it leaves Join unchanged.
	/// </summary>
	[Computed]
	[System.Obsolete("Property name is redundant and replaced with Join.", false)]
	public string LegacyName
	{
		get;
		set;
	}

	[System.Obsolete("Spectating is no longer supported by Discord.", false)]
	[Computed]
	public string Spectate
	{
		get;
		set;
	}
}

[System.Serializable]
[System.Xml.Serialization.XmlRoot("ArrayOfProfile")]
internal sealed class ProfileCollection
{
	private System.Collections.Generic.List<Profile2> _profiles;

	/// <summary>
	/// The element name matches the XmlRoot name that Profile2 declares, so each list entry and a
	/// standalone profile share the Profile name.
	/// </summary>
	[System.Xml.Serialization.XmlElement("Profile")]
	internal System.Collections.Generic.List<Profile2> Profiles
	{
		get;
		set;
	}
}

[System.Serializable]
public sealed class Timestamps
{
	private System.Nullable<System.DateTime> _start;

	private System.Nullable<System.DateTime> _end;

	/// <summary>
	/// Start and End are independent of StartUnix and EndUnix: setting one pair leaves the other
	/// unchanged, and only the Unix pair carries the start and end keys.
	/// </summary>
	[Computed]
	public System.Nullable<System.DateTime> Start
	{
		get;
		set;
	}

	[Computed]
	public System.Nullable<System.DateTime> End
	{
		get;
		set;
	}

	[SerializedName("start", Precision = EntrySource.Include)]
	public System.Nullable<ulong> StartUnix
	{
		get;
		set;
	}

	[SerializedName("end", Precision = EntrySource.Include)]
	public System.Nullable<ulong> EndUnix
	{
		get;
		set;
	}
}

[System.Serializable]
[HardwareTarget]
internal sealed class ProfileSetting
{
	private string _nameInfo;

	private uint _id;

	private string _value;

	private SettingValueType _valueType;

	[System.Xml.Serialization.XmlElement("SettingNameInfo")]
	[SerializedName("SNI")]
	internal string NameInfo
	{
		get;
		set;
	}

	/// <summary>
	/// As a uint, the ID ranges from zero to uint.MaxValue, while Value is kept as text and paired
	/// with a separate ValueType.
	/// </summary>
	[System.Xml.Serialization.XmlElement("SettingID")]
	[SerializedName("SID")]
	internal uint Id
	{
		get;
		set;
	}

	[System.Xml.Serialization.XmlElement("SettingValue")]
	[SerializedName("SV")]
	internal string Value
	{
		get;
		set;
	}

	[System.Xml.Serialization.XmlElement("ValueType")]
	[SerializedName("T")]
	internal SettingValueType ValueType
	{
		get;
		set;
	}
}
