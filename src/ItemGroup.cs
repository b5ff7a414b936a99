public class ItemGroup<TItem, TKey>
{
}
