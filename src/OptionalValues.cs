public class OptionalValues
{
}
