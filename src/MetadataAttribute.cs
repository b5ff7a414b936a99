/// <summary>
/// Attribute carrying category and description text plus optional author, version, website and
/// license strings. AllowMultiple lets one target carry several instances, and Inherited = false
/// keeps them off derived types.
/// </summary>
[System.AttributeUsage(System.AttributeTargets.All, Inherited = false, AllowMultiple = true)]
internal sealed class MetadataAttribute : System.Attribute
{
	/// <summary>
	/// Category and description are readonly, so only construction can set them; the other four are
	/// settable as named arguments.
	/// </summary>
	private readonly string category;

	private readonly string description;

	private string author;

	private string version;

	private string website;

	private string license;

	public string Category
	{
		get;
	}

	public string Description
	{
		get;
	}

	public string Author
	{
		get;
		set;
	}

	public string Version
	{
		get;
		set;
	}

	public string Website
	{
		get;
		set;
	}

	public string License
	{
		get;
		set;
	}
}
