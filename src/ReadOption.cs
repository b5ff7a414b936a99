public class ReadOption
{
}
