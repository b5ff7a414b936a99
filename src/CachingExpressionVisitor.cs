/*
 * An expression visitor that exposes one shared static object as a sentinel.
 */
using System.Linq.Expressions;

[TargetKind(1)]
[NullableFlags(0)]
internal sealed class CachingExpressionVisitor
    : ExpressionVisitor
{
    internal static readonly object Sentinel;
}
