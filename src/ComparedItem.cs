internal readonly partial struct ComparedItem : System.IEquatable<ComparedItem>
{
	/// <summary>
	/// Only field of this readonly struct, which implements IEquatable&lt;ComparedItem&gt;.
	/// </summary>
	private readonly string value;

	public string Value
	{
		get;
	}

	public bool Equals(ComparedItem other) => string.Equals(value, other.value, System.StringComparison.Ordinal);
}
