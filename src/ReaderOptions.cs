public class ReaderOptions
{
}
