/*
 * ContextBase subclass tracking an optional value Type, a count and a read-only list reference of
 * values.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

internal sealed class ValueHolder4 : ContextBase
{
    private Type? valueType;
    private int count;
    private readonly List<object> values;
}
