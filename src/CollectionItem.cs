/*
 * Abstract base for nodes of a JSON token tree, linked to the siblings before and after them under
 * an optional parent container. Derived node kinds supply their type, whether they hold values,
 * their depth, the descendant check, replacement with settings and writing to a writer. The base
 * holds only the links, the annotations and a shared static comparer. Through its interfaces a
 * node can be enumerated, cloned and used with dynamic binding.
 */
#nullable enable
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Dynamic;
using System.Linq.Expressions;

internal abstract partial class CollectionItem : INodeSequence<CollectionItem>, IEnumerable<CollectionItem>, IEnumerable, IHardwareInfo, ICloneable, IDynamicMetaObjectProvider
{
    /// <summary>
    /// Static, so all nodes share one comparer instance.
    /// </summary>
    private static NodeEqualityComparer? equalityComparer;
    private ObservableNodeList? parent;
    private CollectionItem? next;
    private CollectionItem? previous;
    private object? annotations;
    private static readonly App.Views.TreeNodeKey[] kindSet1;
    private static readonly App.Views.TreeNodeKey[] kindSet2;
    private static readonly App.Views.TreeNodeKey[] kindSet3;
    private static readonly App.Views.TreeNodeKey[] kindSet4;
    private static readonly App.Views.TreeNodeKey[] kindSet5;
    private static readonly App.Views.TreeNodeKey[] kindSet6;
    private static readonly App.Views.TreeNodeKey[] kindSet7;
    private static readonly App.Views.TreeNodeKey[] kindSet8;
    private static readonly App.Views.TreeNodeKey[] kindSet9;
    private static readonly App.Views.TreeNodeKey[] kindSet10;

    internal abstract CollectionItem Replace(ReplaceSettings? settings);

    internal abstract bool IsDescendantOf(CollectionItem node);

    public abstract App.Views.TreeNodeKey Type
    {
        get;
    }

    public abstract bool HasValues
    {
        get;
    }

    [ObsoleteNotice("Newtonsoft.Json relies on reflection over types that may be removed when trimming.")]
    [AotWarning("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
    public abstract void WriteTo(JsonStreamReader writer, ContractBase[] converters);

    internal abstract int GetDepth();

    /// <summary>
    /// All three link setters are internal, so only code in this assembly can relink a node; other
    /// callers can only read the links.
    /// </summary>
    public ObservableNodeList? Parent
    {
        [DebuggerStepThrough]
        get => this.parent;
        internal set => this.parent = value;
    }

    public CollectionItem? Next
    {
        get => this.next;
        internal set => this.next = value;
    }

    public CollectionItem? Previous
    {
        get => this.previous;
        internal set => this.previous = value;
    }

    /// <summary>
    /// The children of this node; a node that holds no list has none.
    /// </summary>
    public virtual IEnumerator<CollectionItem> GetEnumerator()
    {
        yield break;
    }

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    /// <summary>
    /// A node keeps no source position, so it reports none.
    /// </summary>
    public bool IsSupported() => false;

    public int GetCoreCount() => 0;

    public int GetThreadCount() => 0;

    public object Clone() => Replace(null);

    public DynamicMetaObject GetMetaObject(Expression parameter) => new DynamicMetaObject(parameter, BindingRestrictions.Empty, this);

    /// <summary>
    /// start and end are readonly, so a range can't change once it is built.
    /// </summary>
    private sealed class IndexRange
    {
        internal readonly int start;
        internal readonly int end;
    }
}
