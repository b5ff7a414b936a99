/// <summary>
/// A read-only struct wrapping one string; a default instance holds null.
/// </summary>
internal readonly struct ComparableRecord
{
	public string Value { get; }
}
