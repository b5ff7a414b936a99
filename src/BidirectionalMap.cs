public class BidirectionalMap<TKey, TValue>
{
}
