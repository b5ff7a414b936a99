/// <summary>
/// Pairs description text with a Material.Icons icon kind.
/// </summary>
public sealed class IconItem
{
	private string title;

	private string description;

	private Material.Icons.MaterialIconKind icon;

	public string Description
	{
		get;
		set;
	}

	public Material.Icons.MaterialIconKind Icon
	{
		get;
		set;
	}
}
