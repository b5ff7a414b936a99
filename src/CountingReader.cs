internal sealed class CountingReader : IObjectAccessor
{
	private int _count;
}
