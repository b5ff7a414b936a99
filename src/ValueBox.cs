/// <summary>
/// Resolver holding one settable value of its type parameter.
/// </summary>
internal sealed class ValueBox<T0> : Resolver
{
  public T0 Value { get; set; }
}
