/*
 * Collection of name-value pairs that reports its type as Object.
 */
using System.Collections;
using System.Collections.Generic;
using App.Views;

internal sealed class DraCollection : ComponentBase, IEnumerable<NameValuePair3>, IEnumerable
{
	private readonly List<NameValuePair3> items = new List<NameValuePair3>();

	public override BsonType Type => BsonType.Object;

	/// <summary>
	/// Enumerates the private list in insertion order; the non-generic form forwards here.
	/// </summary>
	public IEnumerator<NameValuePair3> GetEnumerator() => items.GetEnumerator();

	IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
