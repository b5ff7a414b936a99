#nullable disable
[Flag]
internal static class ExpressionHelpers
{
}
