/*
 * Abstract node of a token tree. Each node knows its parent container and its previous and next
 * siblings, so siblings form a doubly linked chain. Derived types supply copying, content
 * comparison, hashing and JSON writing. It also enumerates nodes, can be cloned and supports
 * dynamic member access.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Dynamic;
using App.Views;

internal abstract partial class ParserOptions : ITokenSequence<ParserOptions>, IEnumerable<ParserOptions>, IEnumerable, IQueueStatus, ICloneable, IDynamicMetaObjectProvider
{
    /// <summary>
    /// One comparer instance shared by all nodes.
    /// </summary>
    private static TokenComparer equalityComparer;
    private SourceFile parent;
    /// <summary>
    /// Forward link to the following sibling; null marks the last node in the chain.
    /// </summary>
    private ParserOptions next;
    /// <summary>
    /// Backward link to the preceding sibling; null marks the first node.
    /// </summary>
    private ParserOptions previous;
    /// <summary>
    /// Typed as object, so it can hold one value or a collection of values.
    /// </summary>
    private object annotations;

    /// <summary>
    /// Ten static readonly scope arrays shared by every node.
    /// </summary>
    private static readonly SearchScope[] scopeSet1;
    private static readonly SearchScope[] scopeSet2;
    private static readonly SearchScope[] scopeSet3;
    private static readonly SearchScope[] scopeSet4;
    private static readonly SearchScope[] scopeSet5;
    private static readonly SearchScope[] scopeSet6;
    private static readonly SearchScope[] scopeSet7;
    private static readonly SearchScope[] scopeSet8;
    private static readonly SearchScope[] scopeSet9;
    private static readonly SearchScope[] scopeSet10;

    /// <summary>
    /// Each derived type returns a new node of its own kind built from the given source.
    /// </summary>
    internal abstract ParserOptions CreateCopy(Placeholder source);

    /// <summary>
    /// Compares content, not reference identity.
    /// </summary>
    internal abstract bool IsSameContent(ParserOptions other);

    public abstract SearchScope Type { get; }

    public abstract bool HasValues { get; }

    /// <summary>
    /// These attributes warn that the writer depends on reflection, which can break under trimming
    /// or ahead-of-time compilation.
    /// </summary>
    [Trimming("Newtonsoft.Json relies on reflection over types that may be removed when trimming.")]
    [Aot("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
    public abstract void WriteTo(ModelBase writer, JsonConverterBase[] converters);

    /// <summary>
    /// Paired with IsSameContent, so nodes with equal content should give equal hashes.
    /// </summary>
    internal abstract int ComputeHash();

    public SourceFile Parent
    {
        [DebuggerStepThrough]
        get { return parent; }
        // Setter is internal, so only code in this assembly can re-parent a node.
        internal set { parent = value; }
    }

    public ParserOptions Next
    {
        get { return next; }
        // Internal setters keep the sibling chain under assembly control, so Next and Previous
        // must be kept consistent with each other.
        internal set { next = value; }
    }

    public ParserOptions Previous
    {
        get { return previous; }
        internal set { previous = value; }
    }

    /// <summary>
    /// A node enumerates its children; this base holds none.
    /// </summary>
    public virtual IEnumerator<ParserOptions> GetEnumerator()
    {
        yield break;
    }

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    /// <summary>
    /// A node keeps no source position, so it reports none.
    /// </summary>
    public bool IsBusy() => false;

    public int GetPendingCount() => 0;

    public int GetCapacity() => 0;

    public object Clone() => CreateCopy(null);

    public DynamicMetaObject GetMetaObject(System.Linq.Expressions.Expression parameter) => new DynamicMetaObject(parameter, BindingRestrictions.Empty, this);

    /// <summary>
    /// Private pair of readonly bounds, set once when created.
    /// </summary>
    private sealed class IndexRange
    {
        internal readonly int Start;
        internal readonly int End;
    }
}
