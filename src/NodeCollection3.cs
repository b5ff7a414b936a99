/*
 * Collection node in a config-value tree that keeps its child values in an ordered list and
 * enumerates them.
 */
using System.Collections;
using System.Collections.Generic;
using App.Views;

internal sealed partial class NodeCollection3 : ConfigValue, IEnumerable<ConfigValue>, IEnumerable
{
    /// <summary>
    /// Readonly reference, so the list object is fixed, but its contents can still change.
    /// </summary>
    private readonly List<ConfigValue> items;

    public override ConfigValueKind Type { get; }

    public IEnumerator<ConfigValue> GetEnumerator() => items.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
