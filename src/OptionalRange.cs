public class OptionalRange
{
}
