public class OptionalInt
{
}
