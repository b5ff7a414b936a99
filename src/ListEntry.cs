public class ListEntry
{
}
