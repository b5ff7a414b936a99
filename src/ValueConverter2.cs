public class ValueConverter2
{
}
