public class EntryBuilder
{
}
