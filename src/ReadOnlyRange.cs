public class ReadOnlyRange
{
}
