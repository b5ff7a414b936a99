/// <summary>
/// Describes one registry tweak read from serialized data. Tweak type, path, key, value format and
/// a list of value descriptors each map to the serialized name in their attribute. IsValid,
/// DisplayName and Selected carry IgnoreOnSend and no serialized name.
/// </summary>
internal sealed class RegistryReader2
{
	private string tweakType;

	private string path;

	private string key;

	private string valueFormat;

	private System.Collections.Generic.List<ValueDescriptor2> values;

	[SerializedName("TweakType")]
	internal string TweakType
	{
		get;
		set;
	}

	[SerializedName("Path")]
	internal string Path
	{
		get;
		set;
	}

	[SerializedName("Key")]
	internal string Key
	{
		get;
		set;
	}

	[SerializedName("ValueFormat")]
	internal string ValueFormat
	{
		get;
		set;
	}

	[SerializedName("Values")]
	internal System.Collections.Generic.List<ValueDescriptor2> Values
	{
		get;
		set;
	}

	[IgnoreOnSend]
	internal bool IsValid
	{
		get;
	}

	[IgnoreOnSend]
	internal string DisplayName
	{
		get;
	}

	[IgnoreOnSend]
	internal string Selected
	{
		get;
		set;
	}
}
