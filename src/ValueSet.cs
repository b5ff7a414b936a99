/*
 * Describes a list of unsigned values with a count, an optional default index, a stride and a
 * signed flag; only Values is exposed, init-only.
 */
using System.Collections.Generic;



internal sealed class ValueSet
{
    private readonly IReadOnlyList<uint> values;

    private readonly int count;

    private readonly int? defaultIndex;

    private readonly int stride;

    private readonly bool isSigned;

    public IReadOnlyList<uint> Values
    {
        get;

        init;
    }
}
