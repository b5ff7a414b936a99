public interface ReadingSourceItem
{
}
