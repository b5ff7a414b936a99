public class EntryPair<TKey, TValue>
{
}
