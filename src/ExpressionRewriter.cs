/*
 * Expression-tree visitor carrying one shared, static, read-only Sentinel object.
 */
using System.Linq.Expressions;

internal sealed class ExpressionRewriter : ExpressionVisitor
{
    internal static readonly object Sentinel;
}
