/// <summary>
/// Holds an identifier's type, an alternate id type, the alternate id's value and a text form of
/// that type, each a plain string property. Each property is tied by SerializedName to a key
/// spelled exactly like it, the key alternatedIdTypeString included.
/// </summary>
public sealed class IdentifierRecord
{
	private string type;

	private string alternateIdType;

	private string alternateIdValue;

	private string alternatedIdTypeString;

	[SerializedName("type")]
	public string Type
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

	[SerializedName("alternateIdType")]
	public string AlternateIdType
	{
		get
		{
			return this.alternateIdType;
		}
		set
		{
			this.alternateIdType = value;
		}
	}

	[SerializedName("alternateIdValue")]
	public string AlternateIdValue
	{
		get
		{
			return this.alternateIdValue;
		}
		set
		{
			this.alternateIdValue = value;
		}
	}

	[SerializedName("alternatedIdTypeString")]
	public string AlternatedIdTypeString
	{
		get
		{
			return this.alternatedIdTypeString;
		}
		set
		{
			this.alternatedIdTypeString = value;
		}
	}
}
