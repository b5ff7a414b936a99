/*
 * A configuration value that holds name-value pairs in insertion order, can be enumerated and
 * reports its own value type.
 */
using System.Collections;
using System.Collections.Generic;

internal sealed partial class ItemCollection : ConfigValue, IEnumerable<NameValuePair>, IEnumerable
{
    private readonly List<NameValuePair> items;

    public override App.Views.ConfigValueKind Type { get; }

    public IEnumerator<NameValuePair> GetEnumerator() => items.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
