internal sealed class CounterHolder : IValueOperations
{
    private int count;
}
