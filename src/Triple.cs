/// <summary>
/// Readonly struct that holds three values of independent types plus a one-byte state field.
/// </summary>
internal readonly struct Triple<T0, T1, T2>
{
	private readonly T0 _first;

	private readonly T1 _second;

	private readonly T2 _third;

	private readonly byte _state;
}
