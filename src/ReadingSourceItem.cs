public class ReadingSourceItem
{
}
