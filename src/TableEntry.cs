public class TableEntry
{
}
