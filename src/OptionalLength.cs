public class OptionalLength
{
}
