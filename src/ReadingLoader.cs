public class ReadingLoader
{
}
