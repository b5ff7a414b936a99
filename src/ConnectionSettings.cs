/// <summary>
/// Settings record whose fields are all readonly: a name, path, label, item array and description.
/// </summary>
public sealed class ConnectionSettings
{
	private readonly string _name;

	private readonly string _path;

	private readonly string _label;

	private readonly string[] _items;

	private readonly string _description;
}
