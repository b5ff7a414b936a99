public class ValueToken
{
}
