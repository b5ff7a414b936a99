/// <summary>
/// Sequence contract whose GetEnumerator returns an IValueProvider of the element type.
/// </summary>
internal interface ISequenceSource<T> : ISequence<T>
{
    IValueProvider<T> GetEnumerator();
}
