/// <summary>
/// Sealed internal class with no fields or methods declared.
/// </summary>
internal sealed class ColumnMapper
{
}
