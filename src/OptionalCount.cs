public class OptionalCount
{
}
