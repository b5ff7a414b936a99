public class ReaderBase
{
}
