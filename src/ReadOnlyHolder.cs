/*
 * A HolderBase wrapping one readonly object value, fixed once construction ends.
 */
#nullable enable
internal sealed class ReadOnlyHolder : HolderBase
{
  private readonly object value;
}
