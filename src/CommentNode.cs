/// <summary>
/// XML node type whose private Text property holds an XComment.
/// </summary>
internal sealed class CommentNode : XmlNodeBase
{
	private System.Xml.Linq.XComment Text
	{
		get;
	}
}
