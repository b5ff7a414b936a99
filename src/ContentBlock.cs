/// <summary>
/// Block of content text tagged with a language name and a color string.
/// </summary>
internal sealed class ContentBlock
{
	private string language;

	private string content;

	private string color;

	public string Language
	{
		get;
		set;
	}

	public string Content
	{
		get;
		set;
	}

	public string Color
	{
		get;
		set;
	}
}
