/// <summary>
/// Nests a generic holder class so that each element type T0 gets its own static readonly array
/// field.
/// </summary>
internal static class ArrayCache
{
	private static class ArrayHolder<T0>
	{
		public static readonly T0[] Items;
	}
}
