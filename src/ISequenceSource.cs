internal interface ISequenceSource<T> : ISequence
{
    IValueProvider<T> GetEnumerator();
}
