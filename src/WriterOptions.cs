public class WriterOptions
{
}
