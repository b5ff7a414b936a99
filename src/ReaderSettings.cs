public class ReaderSettings
{
}
