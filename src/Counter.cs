/// <summary>
/// Mutable struct around one int; each copy holds its own value.
/// </summary>
internal struct Counter
{
    private int _value;
}
